/*
 * Displays a start page with a button labelled from App.Tapbutton, widened on tablets, that opens
 * PageTwo modally; the back button cannot leave it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageOne : ContentPage
    {
        public PageOne()
        {
            InitializeComponent();

            // Keeps content inside the iOS safe area.
            On<iOS>().SetUseSafeArea(true);

            advance1.Text = App.Tapbutton;

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                advance1.WidthRequest = 400;
            }
        }

        async void Continue2_Clicked(object sender, EventArgs e)
        {
            // Passing false pushes without animation.
            await Navigation.PushModalAsync(new PageTwo(), false);
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the page stays.
        /// </summary>
        protected override bool OnBackButtonPressed() => true;
    }
}
