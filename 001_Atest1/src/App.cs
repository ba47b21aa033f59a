using Xamarin.Forms;

namespace Atest1
{
    public partial class App : Application
    {
        public static int darklight1;
        public static string Category1;
        public static string Category2;
        public static string Category3;
        public static string Category4;
        public static string Tapbutton;
        public static string AppVersion;
        public static string AppVersionDate;
        public static int quest_tot;
        public static int quest_Easy_tot;
        public static int quest_Medium_tot;
        public static int quest_Hard_tot;
        public static int L1temp, L2temp, L3temp, L4temp, L5temp, L6temp, L7temp, L8temp, L9temp, L10temp, L11temp, L12temp, L13temp, L14temp, L15temp, L16temp, L17temp, L18temp, L19temp, L20temp, L21temp, L22temp, L23temp, L24temp, L25temp, L26temp, L27temp, L28temp, L29temp;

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
