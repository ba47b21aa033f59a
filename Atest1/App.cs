/*
 * Builds the application root: it loads the XAML resources, turns on the experimental swipe,
 * indicator and carousel view flags, and opens MainPage inside a NavigationPage.
 */
using Xamarin.Forms;

namespace Atest1
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            Device.SetFlags(new[] { "SwipeView_Experimental", "IndicatorView_Experimental", "CarouselView_Experimental" });
            MainPage = new NavigationPage(new MainPage())
            {

            };

        }

        protected override void OnStart()
        {

        }

        protected override void OnSleep()
        {

        }

        protected override void OnResume()
        {

        }

    }
}
