/*
 * Modal page that shows a fixed disclaimer and license text. On tablets it widens the continue
 * button, and tapping that button pops the page off the modal stack.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Legal : ContentPage
    {
        public Legal()
        {
            InitializeComponent();
            this.On<iOS>().SetUseSafeArea(true);
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                continue2.WidthRequest = 400;
            }

            LegalText.Text =
                "Disclaimer: Our goal is to teach users about information and misinformation, help spot stress, and improve decision-making. But we can't promise less stress or better life, health, and money choices. Use this free app knowing its limits and at your own risk (see Terms of Service).\n\n" +
                "The Advance app is licensed under the Creative Commons Attribution-NonCommercial-ShareAlike 4.0 International License (CC BY-NC-SA 4.0).";
        }

        async void continue2_Clicked(System.Object sender, System.EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
        /// <summary>
        /// Returning true consumes the hardware back press, so the page can only be left through
        /// continue2.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
