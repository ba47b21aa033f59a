/*
 * Drives the app through the AppTest base, which gives each test a fresh preferences file, taps by
 * name, and the visible page with its text description and printed output. The tests check the
 * home, intro, info and quiz-list pages. They cover the theme switch kept across a restart, quiz
 * labels following theme resources, intro navigation, and info subpages with their return buttons.
 * External share and open actions are seen as printed lines, and Back leaves these pages in place.
 */
using System.Reflection;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Atest1.Tests
{
    public class HomeInfoTests : AppTest
    {
        /// <summary>
        /// Reads a field by name from the visible page, private ones included, so a test can reach
        /// controls the page does not expose; an unknown name makes GetField return null and the
        /// call throw.
        /// </summary>
        T Field<T>(string name) =>
            (T)Visible.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Visible);

        static Color Resource(string key) => (Color)Application.Current.Resources[key];

        /// <summary>
        /// A fresh app starts Dark, so one tap gives Light and two taps return to Dark, matching
        /// each row's button text and background.
        /// </summary>
        [Theory]
        [InlineData(1, OSAppTheme.Light, "Switch to dark mode", "#FFFFFF")]
        [InlineData(2, OSAppTheme.Dark, "Switch to light mode", "#121212")]
        public void The_theme_switch_is_kept_across_a_restart(int taps, OSAppTheme theme, string button, string background)
        {
            Start();
            Assert.Equal(OSAppTheme.Dark, Application.Current.RequestedTheme);
            for (var i = 0; i < taps; i++)
                Tap("them1");

            // A second Start builds a new App while the same preferences file remains, so the
            // theme can only survive through preferences.
            Start();

            Assert.Equal(theme, Application.Current.RequestedTheme);
            Assert.Contains($"[them1] {button}", Shown);
            Assert.Equal(Color.FromHex(background), Visible.BackgroundColor);
        }

        [Theory]
        [InlineData("level1")]
        [InlineData("level15")]
        [InlineData("level21")]
        public void A_quiz_result_label_follows_the_theme(string quiz)
        {
            // These are written before Start so the new App reads them from the fresh preferences
            // file.
            Preferences.Set("Lcompleted", 1);
            Preferences.Set("L1save", 10);
            Preferences.Set("L15save", 10);
            Start();
            Tap("skip1");
            Tap(quiz);
            var result = Field<Label>("result");

            // The same label must change colour when UserAppTheme changes, without the page being
            // rebuilt.
            Assert.Equal(Resource("DBkgColorLabel"), result.BackgroundColor);
            Application.Current.UserAppTheme = OSAppTheme.Light;
            Assert.Equal(Resource("LBkgColorLabel"), result.BackgroundColor);
        }

        [Fact]
        public void The_intro_leads_through_two_pages_to_the_quiz_list()
        {
            Start();
            Tap("continue1");
            Assert.IsType<PageOne>(Visible);
            Assert.Contains("Outsmart info manipulation", Shown);

            Tap("Tap to advance");
            Assert.IsType<PageTwo>(Visible);
            // Carriage returns are stripped so the newline-joined expectation also matches text
            // with CRLF line ends.
            Assert.Contains("Easy\nTrue or False\nMedium\nSelect one of 5 possible answers\nHard\n", Shown.Replace("\r", ""));
            for (var i = 1; i <= 4; i++)
            {
                // Each categoryN label must show the static App.CategoryN value and use the very
                // SCategoryN style object from the resources.
                var category = Field<Label>("category" + i);
                Assert.Equal(typeof(App).GetProperty("Category" + i).GetValue(null), category.Text);
                Assert.Same(Application.Current.Resources["SCategory" + i], category.Style);
            }

            Tap("Tap to advance");
            Assert.IsType<PageThree>(Visible);
        }

        [Fact]
        public void Skip_intro_opens_the_quiz_list()
        {
            Start();
            Tap("skip1");

            Assert.IsType<PageThree>(Visible);
            Assert.Contains("[level1] 1 {SEasybuttonNext}", Shown);
        }

        [Fact]
        public void Info_shows_the_version_opens_the_licence_and_returns_home()
        {
            Start();
            Tap("info1");
            Assert.Contains("The Advance app (v1.1, 7/13/2024) is licensed under the ", Shown);

            Tap("Creative Commons Attribution-NonCommercial-ShareAlike 4.0 International License (CC BY-NC-SA 4.0)");
            // The link is not really opened; the host prints an "[open]" line with the address, so
            // the test reads the printed output.
            Assert.Contains("[open] https://creativecommons.org/licenses/by-nc-sa/4.0/", Printed);

            Tap("Tap to return");
            Assert.IsType<MainPage>(Visible);
        }

        [Theory]
        [InlineData("Reasons to use", typeof(Benefits), "AMAZING POTENTIAL BENEFITS")]
        [InlineData("Legal", typeof(Legal), "CC BY-NC-SA 4.0")]
        [InlineData("Privacy", typeof(Privacy), "Privacy policy")]
        [InlineData("Feedback", typeof(Feedback), "We greatly appreciate your feedback")]
        [InlineData("About", typeof(About), "Designed by experienced biomedical knowledge experts")]
        public void An_info_button_opens_its_page_and_returns_to_info(string button, System.Type page, string text)
        {
            Start();
            Tap("info1");
            Tap(button);
            Assert.IsType(page, Visible);
            Assert.Contains(text, Shown);

            Tap("Tap to return");
            Assert.IsType<Info>(Visible);
        }

        [Fact]
        public void Feedback_shares_its_message_and_opens_the_website()
        {
            Start();
            Tap("info1");
            Tap("feedback");

            Tap("Email feedback");
            Tap("https://brightpath.example");

            // The \\n is a backslash followed by n, so the printed share line holds those two
            // characters, not a line break.
            Assert.Contains("[share] Advance App feedback: Email feedback to support@brightpath.example\\n https://brightpath.example", Printed);
            Assert.Contains("[open] https://brightpath.example", Printed);
        }

        [Theory]
        [InlineData("info1")]
        [InlineData("info1 benefits")]
        [InlineData("info1 legal")]
        [InlineData("info1 privacy")]
        [InlineData("info1 feedback")]
        [InlineData("info1 about")]
        [InlineData("continue1")]
        [InlineData("continue1 advance1")]
        [InlineData("skip1")]
        public void Back_does_nothing_on_info_intro_and_list_pages(string taps)
        {
            Start();
            // Each data row is a space-separated tap path; for example, "info1 legal" ends on the
            // Legal page.
            foreach (var name in taps.Split(' '))
                Tap(name);
            var page = Visible;

            // Back reports the press as handled, yet the same page object stays visible.
            Assert.True(Back());
            Assert.Same(page, Visible);
        }
    }
}
