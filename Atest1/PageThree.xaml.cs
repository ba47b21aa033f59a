/*
 * Drives the quiz-selection page of a Xamarin.Forms app. The constructor sets fixed texts and
 * loads 29 per-quiz saved scores from Xamarin.Essentials Preferences into App's static fields,
 * with -1 meaning not completed and 0 or more meaning a stored score. It then shows each score and
 * styles each button as completed, as next available, or leaves the markup style. The constructor
 * also records a one-time completion timestamp once every quiz has a score. The click handlers
 * check the preceding level's saved score, reset shared App counters, set App.CurrentLevel, null
 * this page's named control fields through NullComplete and push a modal quiz page.
 */
using System;
using Xamarin.Forms;
using Microcharts;
using System.Linq;
using Xamarin.Forms.Xaml;
using Entry = Microcharts.ChartEntry;
using SkiaSharp;
using Xamarin.Essentials;

using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Atest1
{
    public partial class PageThree : ContentPage
    {
        /// <summary>
        /// Read once when the page instance is created. Preferences.Get returns the default 0 when
        /// Lcompleted has never been written, and this class only reads that key, so on a fresh
        /// install this is 0 and the reset block in the constructor runs.
        /// </summary>
        public int levelCompl = Preferences.Get("Lcompleted", 0);
        /// <summary>
        /// Builds all page state in one pass: texts, the save reset, the load into App, the
        /// completion banner, button styling, then tablet margins. The styling blocks read
        /// App.levelN, so they must run after the load step.
        /// </summary>
        public PageThree()
        {
            // Must run first: it creates the XAML-named controls such as text1, level1, level1Sc
            // and MainGrid, and every later assignment here would throw NullReferenceException
            // without them.
            InitializeComponent();

            // The iOS platform-specific API is reached through a Page reference. Enabling the safe
            // area pads content away from screen regions iOS reserves, such as the status bar, and
            // takes effect only when running on iOS.
            Xamarin.Forms.Page page = this;
            page.On<iOS>().SetUseSafeArea(true);

            // These texts are set in code, so any Text given to these controls in markup is
            // overwritten when the page is built.
            text1.Text = "Advance";
            text2.Text = "Train your brain for truth";
            text3.Text = "Select a quiz to Advance as knowledge is power";
            text4.Text = "This App is free and contains no ads.";
            text6.Text = "Share";
            // Only colors are set for home; its Text is not assigned here and comes from the
            // markup.
            home.TextColor = Color.Red;
            homes.TextColor = Color.FromHex("#91A1BE");
            homes.Text = "Home";
            trainings.Text = "Life training";
            text7s.Text = "Stats";
            text5s.Text = "Revisit Qs";
            text6s.Text = "Share scores";
            trainings.TextColor = Color.FromHex("#4082CA");
            text6s.TextColor = Color.Green;
            text7s.TextColor = Color.FromHex("#91A1BE");
            text5s.TextColor = Color.FromHex("#91A1BE");

            easy1.Text = "Easy";
            medium1.Text = "Medium";
            hard1.Text = "Hard";

            // Reset step: when levelCompl is 0, including when Lcompleted was never stored, every
            // key from L1save to L29save is written as -1, the value this class treats as not
            // completed. Earlier scores are replaced too, so this repeats on every construction
            // while Lcompleted reads 0.
            if (levelCompl == 0)
            {
                Preferences.Set("L1save", -1);
                Preferences.Set("L2save", -1);
                Preferences.Set("L3save", -1);
                Preferences.Set("L4save", -1);
                Preferences.Set("L5save", -1);
                Preferences.Set("L6save", -1);
                Preferences.Set("L7save", -1);
                Preferences.Set("L8save", -1);
                Preferences.Set("L9save", -1);
                Preferences.Set("L10save", -1);
                Preferences.Set("L11save", -1);
                Preferences.Set("L12save", -1);
                Preferences.Set("L13save", -1);
                Preferences.Set("L14save", -1);
                Preferences.Set("L15save", -1);
                Preferences.Set("L16save", -1);
                Preferences.Set("L17save", -1);
                Preferences.Set("L18save", -1);
                Preferences.Set("L19save", -1);
                Preferences.Set("L20save", -1);
                Preferences.Set("L21save", -1);
                Preferences.Set("L22save", -1);
                Preferences.Set("L23save", -1);
                Preferences.Set("L24save", -1);
                Preferences.Set("L25save", -1);
                Preferences.Set("L26save", -1);
                Preferences.Set("L27save", -1);
                Preferences.Set("L28save", -1);
                Preferences.Set("L29save", -1);
            }
            

            // Copies the 29 saves into App's static fields, which the styling below and the
            // handlers read. The default 0 applies only to a key that was never written; after the
            // reset every key exists, so an untaken quiz loads as -1, not 0.
            App.level1 = Preferences.Get("L1save", 0);
            App.level2 = Preferences.Get("L2save", 0);
            App.level3 = Preferences.Get("L3save", 0);
            App.level4 = Preferences.Get("L4save", 0);
            App.level5 = Preferences.Get("L5save", 0);
            App.level6 = Preferences.Get("L6save", 0);
            App.level7 = Preferences.Get("L7save", 0);
            App.level8 = Preferences.Get("L8save", 0);
            App.level9 = Preferences.Get("L9save", 0);
            App.level10 = Preferences.Get("L10save", 0);
            App.level11 = Preferences.Get("L11save", 0);
            App.level12 = Preferences.Get("L12save", 0);
            App.level13 = Preferences.Get("L13save", 0);
            App.level14 = Preferences.Get("L14save", 0);

            App.level15 = Preferences.Get("L15save", 0);
            App.level16 = Preferences.Get("L16save", 0);
            App.level17 = Preferences.Get("L17save", 0);
            App.level18 = Preferences.Get("L18save", 0);
            App.level19 = Preferences.Get("L19save", 0);
            App.level20 = Preferences.Get("L20save", 0);
            App.level21 = Preferences.Get("L21save", 0);
            App.level22 = Preferences.Get("L22save", 0);
            App.level23 = Preferences.Get("L23save", 0);
            App.level24 = Preferences.Get("L24save", 0);
            App.level25 = Preferences.Get("L25save", 0);
            App.level26 = Preferences.Get("L26save", 0);
            App.level27 = Preferences.Get("L27save", 0);
            App.level28 = Preferences.Get("L28save", 0);
            App.level29 = Preferences.Get("L29save", 0);

            // Completion is checked against Preferences directly, not against the App copies.
            // Example: with L1save to L28save at 5 and L29save at -1, the loop reaches i = 29,
            // sets the flag false and stops. A key that does not exist reads as 0 and counts as
            // completed.
            bool allQuizzesCompleted = true;

            for (int i = 1; i <= 29; i++)
            {
                // The interpolated key, e.g. "L7save" for i = 7, matches the literal keys written
                // and read above.
                if (Preferences.Get($"L{i}save", 0) <= -1)
                {
                    allQuizzesCompleted = false;
                    break; // Exit loop early if any quiz is not completed
                }
            }
            // QuizzesCompleted works as a once-only latch. While it is 0 or missing, the first
            // construction that finds every quiz done stores 1 and a timestamp. Later
            // constructions skip the block, so the saved date stays that of the first full
            // completion even after retries.
            if (Preferences.Get("QuizzesCompleted", 0) <= 0)
            {
                if (allQuizzesCompleted == true)
                {
                    //save conditions for once, when first completing
                    Preferences.Set("QuizzesCompleted", 1);
                    // DateTime.Now gives device local time. The pattern is two-digit month and
                    // day, a four-digit year, then a 12-hour clock with AM or PM. It is stored as
                    // a string and shown exactly as saved.
                    string dateTime = DateTime.Now.ToString("MM/dd/yyyy hh:mm tt");
                    Preferences.Set("DateTime", dateTime);
                }
            }
            // Kept apart from the latch so the banner appears on every visit once all quizzes are
            // done, not only on the visit that recorded the date.
            if (allQuizzesCompleted == true)
            {
                // The fallback text is shown if the DateTime key has never been written.
                var DateLastComplete = Preferences.Get("DateTime", "No Date Recorded");
                text3.Text = "Congratulations on completing all quizzes 🎓 on " + DateLastComplete + "! Retry any time to improve.\n";
                text3.TextColor = Color.ForestGreen;
            }


            //only show scores if level is completed
            if (App.level1 > -1)
            {
                // The label reads score/total. For example, App.level1 = 7 and App.quest_Easy_tot
                // = 10 give "7/10". "D" formats a plain integer. A saved 0 still counts as
                // completed because the test is > -1.
                level1Sc.Text = App.level1.ToString("D");
                level1Sc.Text += "/";
                level1Sc.Text += App.quest_Easy_tot.ToString("D");
                // Styles are looked up by key in the application resource dictionary and cast to
                // Style. A key not present there makes the lookup throw KeyNotFoundException
                // during construction.
                level1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
                
            }
            else
            {
                // Level 1 is never left unstyled: with no score it gets the next style, so it is
                // always either completed or next.
                level1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
                
            }
            // Pattern for each later level: a scored level shows its score and the completed
            // style. An unscored level whose predecessor is scored gets the next style. Otherwise
            // no Style is assigned and the button keeps its markup look. Example: level1 = 8,
            // level2 = -1, level3 = -1 styles button 2 as next and leaves button 3 untouched.
            if (App.level2 > -1)
            {
                level2Sc.Text = App.level2.ToString("D");
                level2Sc.Text += "/";
                level2Sc.Text += App.quest_Easy_tot.ToString("D");
                level2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
                
            }
            //only move to next level if previous completed
            else if (App.level1 > -1)
            {
                level2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }
            if (App.level3 > -1)
            {
                level3Sc.Text = App.level3.ToString("D");
                level3Sc.Text += "/";
                level3Sc.Text += App.quest_Easy_tot.ToString("D");
                level3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
                
            }
            //only move to next level if previous completed
            else if (App.level2 > -1)
            {
                level3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }
            if (App.level4 > -1)
            {
                level4Sc.Text = App.level4.ToString("D");
                level4Sc.Text += "/";
                level4Sc.Text += App.quest_Easy_tot.ToString("D");
                level4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
                
            }
            //only move to next level if previous completed
            else if (App.level3 > -1)
            {
                level4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }
            if (App.level5 > -1)
            {
                level5Sc.Text = App.level5.ToString("D");
                level5Sc.Text += "/";
                level5Sc.Text += App.quest_Easy_tot.ToString("D");
                level5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
                
            }
            //only move to next level if previous completed
            else if (App.level4 > -1)
            {
                level5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }
            if (App.level6 > -1)
            {
                level6Sc.Text = App.level6.ToString("D");
                level6Sc.Text += "/";
                level6Sc.Text += App.quest_Easy_tot.ToString("D");
                level6.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
                
            }
            //only move t next level if previous completed
            else if (App.level5 > -1)
            {
                level6.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }

            // From level 7 the denominator becomes App.quest_Medium_tot, used for levels 7 to 12,
            // while the buttons keep the SEasybutton pair of styles.
            if (App.level7 > -1)
            {
                level7Sc.Text = App.level7.ToString("D");
                level7Sc.Text += "/";
                level7Sc.Text += App.quest_Medium_tot.ToString("D");
                level7.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            else if (App.level6 > -1)
            {
                level7.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }
            if (App.level8 > -1)
            {
                level8Sc.Text = App.level8.ToString("D");
                level8Sc.Text += "/";
                level8Sc.Text += App.quest_Medium_tot.ToString("D");
                level8.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            //only move to next level if previous completed
            else if (App.level7 > -1)
            {
                level8.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }
            if (App.level9 > -1)
            {
                level9Sc.Text = App.level9.ToString("D");
                level9Sc.Text += "/";
                level9Sc.Text += App.quest_Medium_tot.ToString("D");
                level9.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            //only move to next level if previous completed
            else if (App.level8 > -1)
            {
                level9.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }

            if (App.level10 > -1)
            {
                level10Sc.Text = App.level10.ToString("D");
                level10Sc.Text += "/";
                level10Sc.Text += App.quest_Medium_tot.ToString("D");
                level10.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            //only move to next level if previous completed
            else if (App.level9 > -1)
            {
                level10.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }

            if (App.level11 > -1)
            {
                level11Sc.Text = App.level11.ToString("D");
                level11Sc.Text += "/";
                level11Sc.Text += App.quest_Medium_tot.ToString("D");
                level11.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            //only move to next level if previous completed
            else if (App.level10 > -1)
            {
                level11.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }

            if (App.level12 > -1)
            {
                level12Sc.Text = App.level12.ToString("D");
                level12Sc.Text += "/";
                level12Sc.Text += App.quest_Medium_tot.ToString("D");
                level12.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            //only move to next level if previous completed
            else if (App.level11 > -1)
            {
                level12.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }

            // Levels 13 to 29 divide by App.quest_Hard_tot. Levels 13 and 14 still use the
            // SEasybutton styles.
            if (App.level13 > -1)
            {
                level13Sc.Text = App.level13.ToString("D");
                level13Sc.Text += "/";
                level13Sc.Text += App.quest_Hard_tot.ToString("D");
                level13.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            //only move to next level if previous completed
            else if (App.level12 > -1)
            {
                level13.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }

            if (App.level14 > -1)
            {
                level14Sc.Text = App.level14.ToString("D");
                level14Sc.Text += "/";
                level14Sc.Text += App.quest_Hard_tot.ToString("D");
                level14.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybutton"];
            }
            //only move to next level if previous completed
            else if (App.level13 > -1)
            {
                level14.Style = (Style)Xamarin.Forms.Application.Current.Resources["SEasybuttonNext"];
            }

            // Levels 15 to 20 use the SMediumbutton styles and form their own chain. Level 15
            // becomes next once level 1 has a score, not level 14, so this run opens alongside
            // levels 2 to 14.
            if (App.level15 > -1)
            {
                level15Sc.Text = App.level15.ToString("D");
                level15Sc.Text += "/";
                level15Sc.Text += App.quest_Hard_tot.ToString("D");
                level15.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbutton"];
            }
            //only move to next level if previous completed
            else if (App.level1 > -1)
            {
                level15.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbuttonNext"];
            }

            if (App.level16 > -1)
            {
                level16Sc.Text = App.level16.ToString("D");
                level16Sc.Text += "/";
                level16Sc.Text += App.quest_Hard_tot.ToString("D");
                level16.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbutton"];
            }
            //only move to next level if previous completed
            else if (App.level15 > -1)
            {
                // Within the 15 to 20 run, each button follows its predecessor as in the first
                // run.
                level16.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbuttonNext"];
            }

            if (App.level17 > -1)
            {
                level17Sc.Text = App.level17.ToString("D");
                level17Sc.Text += "/";
                level17Sc.Text += App.quest_Hard_tot.ToString("D");
                level17.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbutton"];
            }
            //only move to next level if previous completed
            else if (App.level16 > -1)
            {
                level17.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbuttonNext"];
            }

            if (App.level18 > -1)
            {
                level18Sc.Text = App.level18.ToString("D");
                level18Sc.Text += "/";
                level18Sc.Text += App.quest_Hard_tot.ToString("D");
                level18.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbutton"];
            }
            //only move to next level if previous completed
            else if (App.level17 > -1)
            {
                level18.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbuttonNext"];
            }

            if (App.level19 > -1)
            {
                level19Sc.Text = App.level19.ToString("D");
                level19Sc.Text += "/";
                level19Sc.Text += App.quest_Hard_tot.ToString("D");
                level19.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbutton"];
            }
            //only move to next level if previous completed
            else if (App.level18 > -1)
            {
                level19.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbuttonNext"];
            }

            if (App.level20 > -1)
            {
                level20Sc.Text = App.level20.ToString("D");
                level20Sc.Text += "/";
                level20Sc.Text += App.quest_Hard_tot.ToString("D");
                level20.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbutton"];
            }
            //only move to next level if previous completed
            else if (App.level19 > -1)
            {
                level20.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMediumbuttonNext"];
            }

            // Levels 21 to 29 use the SHardbutton styles. Level 21 becomes next once level 15 has
            // a score, and levels 22 to 29 then chain one after another.
            if (App.level21 > -1)
            {
                level21Sc.Text = App.level21.ToString("D");
                level21Sc.Text += "/";
                level21Sc.Text += App.quest_Hard_tot.ToString("D");
                level21.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level15 > -1)
            {
                level21.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level22 > -1)
            {
                level22Sc.Text = App.level22.ToString("D");
                level22Sc.Text += "/";
                level22Sc.Text += App.quest_Hard_tot.ToString("D");
                level22.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level21 > -1)
            {
                level22.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level23 > -1)
            {
                level23Sc.Text = App.level23.ToString("D");
                level23Sc.Text += "/";
                level23Sc.Text += App.quest_Hard_tot.ToString("D");
                level23.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level22 > -1)
            {
                level23.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level24 > -1)
            {
                level24Sc.Text = App.level24.ToString("D");
                level24Sc.Text += "/";
                level24Sc.Text += App.quest_Hard_tot.ToString("D");
                level24.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level23 > -1)
            {
                level24.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level25 > -1)
            {
                level25Sc.Text = App.level25.ToString("D");
                level25Sc.Text += "/";
                level25Sc.Text += App.quest_Hard_tot.ToString("D");
                level25.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level24 > -1)
            {
                level25.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level26 > -1)
            {
                level26Sc.Text = App.level26.ToString("D");
                level26Sc.Text += "/";
                level26Sc.Text += App.quest_Hard_tot.ToString("D");
                level26.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level25 > -1)
            {
                level26.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level27 > -1)
            {
                level27Sc.Text = App.level27.ToString("D");
                level27Sc.Text += "/";
                level27Sc.Text += App.quest_Hard_tot.ToString("D");
                level27.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level26 > -1)
            {
                level27.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level28 > -1)
            {
                level28Sc.Text = App.level28.ToString("D");
                level28Sc.Text += "/";
                level28Sc.Text += App.quest_Hard_tot.ToString("D");
                level28.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level27 > -1)
            {
                level28.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }

            if (App.level29 > -1)
            {
                level29Sc.Text = App.level29.ToString("D");
                level29Sc.Text += "/";
                level29Sc.Text += App.quest_Hard_tot.ToString("D");
                level29.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbutton"];
            }
            //only move to next level if previous completed
            else if (App.level28 > -1)
            {
                level29.Style = (Style)Xamarin.Forms.Application.Current.Resources["SHardbuttonNext"];
            }
            // Device.Idiom does not change while the app runs, so this tablet-only spacing is
            // decided once per construction. Only direct children of MainGrid that are Buttons are
            // touched; buttons nested in other layouts keep their margins. Thickness(25, 2) means
            // 25 left and right and 2 top and bottom.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                //modify margins
                //first generically modify all buttons in grid
                foreach (Button button in MainGrid.Children.OfType<Button>())
                {
                    // Set the horizontal margin to 25 and the vertical margin to 2
                    button.Margin = new Thickness(25, 2);
                }
                //next apply specific tweaks to some special buttons
                home.Margin = new Thickness(50, 3);
                // These wider 50/3 margins come after the loop, so for any of these controls that
                // are Buttons in MainGrid they override the generic 25/2.
                text5.Margin = new Thickness(50, 3);
                text6.Margin = new Thickness(50, 3);
                text7.Margin = new Thickness(50, 3);

            }
        }
        /// <summary>
        /// Sets this page's named control fields to null, dropping the page object's references to
        /// those controls; only the fields change, not the controls in the visual tree. Any later
        /// code on this instance that reads one of these fields would throw NullReferenceException,
        /// so the handlers call it just before pushing another page.
        /// </summary>
        public void NullComplete()
        {
            level1 = null; level2 = null;
            level3 = null; level4 = null; level5 = null; level6 = null;
            level7 = null; level8 = null; level9 = null; level10 = null;
            level11 = null; level12 = null; level13 = null; level14 = null;
            level15 = null; level16 = null; level17 = null; level18 = null;

            level1Sc = null; level2Sc = null;
            level3Sc = null; level4Sc = null; level5Sc = null; level6Sc = null;
            level7Sc = null; level8Sc = null; level9Sc = null; level10Sc = null;
            level11Sc = null; level12Sc = null; level13Sc = null; level14Sc = null;
            level15Sc = null; level16Sc = null; level17Sc = null; level18Sc = null;
            home = null;
            easy1 = null; medium1 = null; hard1 = null;
            text1 = null; text2 = null; text3 = null; text6 = null; text4 = null; text7 = null;
            text5 = null; text6 = null;

        }
        /// <summary>
        /// Differs from the other handlers because it has no unlock check and picks a page by its
        /// own save. A negative L1save, -1 after the reset, opens Rate1; a score of 0 or more opens
        /// Level1_1. App.CurrentLevel is set before either page is created.
        /// </summary>
        async void Level1_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L1save", 0);
            App.CurrentLevel = 1;
            // Shared App state is reset to 0 before the next page is constructed.
            App.Back_button = 0;
            if (Qsave < 0)
            {
                App.Qcount = 0;
                // After this call the named control fields are null, so nothing past this point
                // touches them.
                NullComplete();
                // The push is modal and unanimated. The await ends once the page has been pushed,
                // not when that page is closed, so the line after the if/else runs straight away.
                await Navigation.PushModalAsync(new Rate1(), false);
            }
            else
            {
                App.Qcount = 0;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
            }
            // Only the in-memory App.level1 changes here; the stored L1save is untouched, so the
            // next PageThree construction reloads the saved value.
            App.level1 = 0;
        }
        /// <summary>
        /// Unlock gate: level 2 starts only when L1save is 0 or more. With -1 the tap does nothing
        /// beyond resetting Back_button, with no navigation and no change to CurrentLevel or
        /// Qcount.
        /// </summary>
        async void Level2_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L1save", 0);
            App.Back_button = 0;
            if (Qsave > -1 )
            {
                App.Qcount = 0;
                // Unlike Level1_Clicked, CurrentLevel is set only inside the gate, so a rejected
                // tap keeps the previous value.
                App.CurrentLevel = 2;
                NullComplete();
                // From level 2 on, every handler pushes the same Level1_1 page type;
                // App.CurrentLevel is the only value the handlers set differently.
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
        }
        /// <summary>
        /// Same shape as Level2_Clicked, gated on the save of the level before it: Level3 reads
        /// L2save, Level4 reads L3save, and so on.
        /// </summary>
        async void Level3_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L2save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 3;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
        /// <summary>
        /// Starts level 4 only when L3save is 0 or more.
        /// </summary>
        async void Level4_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L3save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 4;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
        /// <summary>
        /// Starts level 5 only when L4save is 0 or more.
        /// </summary>
        async void Level5_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L4save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 5;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
        /// <summary>
        /// Starts level 6 only when L5save is 0 or more; level 6 is the last scored against
        /// quest_Easy_tot on this page.
        /// </summary>
        async void Level6_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L5save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 6;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
        /// <summary>
        /// Starts level 7 only when L6save is 0 or more; this page scores level 7 against
        /// quest_Medium_tot.
        /// </summary>
        async void Level7_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L6save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 7;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
        /// <summary>
        /// Starts level 8 only when L7save is 0 or more.
        /// </summary>
        async void Level8_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L7save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 8;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
        /// <summary>
        /// Starts level 9 only when L8save is 0 or more.
        /// </summary>
        async void Level9_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L8save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 9;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
        /// <summary>
        /// Last handler here: starts level 10 once L9save is 0 or more, setting CurrentLevel to 10
        /// before Level1_1 is created.
        /// </summary>
        async void Level10_Clicked(object sender, EventArgs e)
        {
            var Qsave = Preferences.Get("L9save", 0);
            App.Back_button = 0;
            if (Qsave > -1)
            {
                App.Qcount = 0;
                App.CurrentLevel = 10;
                NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
            }
            App.level1 = 0;
        }
    }
}
