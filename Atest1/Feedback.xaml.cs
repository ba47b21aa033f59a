/*
 * Shows a modal page with feedback terms, where the user can share a prefilled feedback message
 * through the system share sheet, open the website in a browser, or close the page with a continue
 * button. The hardware back button is disabled, so the continue handler is the only way to close
 * the page from here.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Feedback : ContentPage
    {
        public Feedback()
        {
            InitializeComponent();

            // Keeps content inside the iOS safe area so notches and the home indicator don't cover
            // it.
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);

            // Only tablets get a fixed 400-unit button width; other idioms keep the width set in
            // markup.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                continue2.WidthRequest = 400;
            }

            // The terms are assigned here, so they replace any text the markup gives this label.
            FeedbackText.Text = "We greatly appreciate your feedback, comments, questions, or suggestions, including ideas for new questions. When you share Feedback with us, you:" +
                                "\n\n(a) Affirm and guarantee you have the right to do so.\n\n(b) Confirm that your Feedback doesn't infringe on the rights of others.\n\n(c)" +
                                " Assure us that your Feedback doesn't contain confidential or proprietary information from any third parties." +
                                "\n\nYou also acknowledge we're not obligated, either expressly or impliedly, to treat your Feedback as confidential. Furthermore, by providing Feedback, you grant us a " +
                                "worldwide, perpetual, irrevocable, royalty-free license to use, reproduce, display, perform, modify, transmit, and distribute your Feedback in any manner." +
                                "\n\nIf you resonate with the mission of the Advance app and Brightpath Labs " +
                                "and wish to support us further, please get in touch. Reach out to us at: support@brightpath.example or visit our website at:" +
                                "\n\n";
        }

        /// <summary>
        /// Pops the top modal page, which is this one when the page was pushed modally.
        /// </summary>
        async void Continue2_Clicked(object sender, EventArgs e)
        {
                await Navigation.PopModalAsync();
        }

        async void Feedback_Clicked(object sender, EventArgs e)
        {

            string body = "Email feedback to support@brightpath.example\n";
            // The receiving app chooses which of Subject, Title, Text and Uri it actually uses.
            await Xamarin.Essentials.Share.RequestAsync(new Xamarin.Essentials.ShareTextRequest
            {
                Subject = "Advance App feedback",
                Title = "Advance App feedback",
                Text = body,
                Uri = "https://brightpath.example"
            });

        }

        async void OnWebLinkTapped(object sender, EventArgs e)
        {
            // Hands the site address to the operating system, which opens it in the default
            // handler, usually the browser.
            await Xamarin.Essentials.Launcher.OpenAsync(new Uri("https://brightpath.example"));
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the page stays open.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

    }
}
