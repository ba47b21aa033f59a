/*
 * Shows a modal information page: the constructor enables iOS safe-area insets, resizes controls
 * on tablets and fills version text from App. Tap handlers open two external links, push further
 * modal pages without animation, or pop this page, and the hardware back button is ignored.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Info : ContentPage
    {
        public Info()
        {
            InitializeComponent();

            On<iOS>().SetUseSafeArea(true);

            // Phones keep the XAML sizes; only tablets get a 400-unit button and 50-unit side
            // margins.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                continue2.WidthRequest = 400;
                legal.Margin = new Thickness(50, 10);
                privacy.Margin = new Thickness(50, 10);
                feedback.Margin = new Thickness(50, 10);
                about.Margin = new Thickness(50, 10);
            }

            // The text ends with a space so it runs straight into whatever text follows it.
            Appinfo.Text = "The Advance app (v" + App.AppVersion + ", " + App.AppVersionDate + ") is licensed under the ";
            text1.Text = "\nSample" + " " + "Foundation";
        }

        async void OnLinkTapped(object sender, EventArgs e)
        {
            await Launcher.OpenAsync(new Uri("https://creativecommons.org/licenses/by-nc-sa/4.0/"));
        }

        async void OnWebLinkTapped(object sender, EventArgs e)
        {
            await Launcher.OpenAsync(new Uri("https://sample-foundation.example"));
        }
        async void continue2_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
        async void benefits_Clicked(object sender, EventArgs e)
        {
            // Each page pushed here stacks above this modal, so popping it returns here.
            await Navigation.PushModalAsync(new Benefits(), false);
        }
        async void legal_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new Legal(), false);
        }
        async void privacy_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new Privacy(), false);
        }
        async void feedback_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new Feedback(), false);
        }
        async void about_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new About(), false);
        }
        /// <summary>
        /// Returning true marks the press as handled, so back never dismisses this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
