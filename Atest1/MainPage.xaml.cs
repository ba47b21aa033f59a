/*
 * Drives the home screen. The constructor fills in labels and colours, loads question counts and
 * category prompts into static App fields, and applies the saved light or dark theme. The theme
 * toggle writes the choice back to the DarkLightsave preference, so the next MainPage that is
 * built starts in the same theme, including the one the Home button rebuilds. Each level's score
 * is stored in a preference from L1save to L29save. The charts handler copies these into
 * App.L1temp to App.L29temp for the Charts page, and the share handler turns them into a text
 * summary. The other buttons either push a modal page or replace Application.Current.MainPage
 * outright.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Atest1
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Set from App.darklight1 at the start of each theme tap. True means the app was in light
        /// mode (value 1), so the tap switches to dark.
        /// </summary>
        private bool theme_clicked;
        /// <summary>
        /// False each time the constructor begins, so the set-up block below runs for every new
        /// MainPage. A readonly field can still be assigned inside its constructor.
        /// </summary>
        readonly private bool Initial2 = false;
        public MainPage()
        {
            if (Initial2 == false)
            {
                // Must come first, because it creates the named XAML elements (them1, image1,
                // homes and the rest) that the following lines assign.
                InitializeComponent();
                // Hides the bar of the NavigationPage that App and Home_Clicked wrap around this
                // page.
                NavigationPage.SetHasNavigationBar(this, false);
                // On iOS, keeps the content inside the safe-area insets. This has no effect on
                // other platforms.
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
                Initial2 = true;
                // A default for light mode; the saved-theme checks below overwrite it.
                them1.Text = "Switch to dark mode";
                // Loads an image embedded in this assembly. The resource id is built from the
                // namespace, folder and file name, so renaming any of these breaks the lookup.
                image1.Source = ImageSource.FromResource("Atest1.Images.MonumentValley3_crop281.jpg", typeof(MainPage).GetTypeInfo().Assembly);
                info1.Text = "ⓘ";
                text6.Text = "Share";
                home.TextColor = Color.Red;
                homes.TextColor = Color.FromHex("#4082CA");
                // Static values read elsewhere; the share summary appends AppVersion after the
                // word Advance.
                App.AppVersion = "1.1";
                App.AppVersionDate = "7/13/2024";
                homes.Text = "Home";
                trainings.Text = "Life training";
                text7s.Text = "Stats";
                text5s.Text = "Revisit Qs";
                text6s.Text = "Share scores";
                trainings.TextColor = Color.FromHex("#91A1BE");
                text6s.TextColor = Color.Green;
                text7s.TextColor = Color.FromHex("#91A1BE");
                text5s.TextColor = Color.FromHex("#91A1BE");

                

            }

            // Theme code saved by Them1_Clicked: 1 means light, 2 means dark, and 0 (the default
            // when nothing is saved) also selects dark. Any other value matches none of the
            // branches below, so the current theme and label stay as they are.
            App.darklight1 = Preferences.Get("DarkLightsave", 0);
            // Question totals for each difficulty band, used by the share summary as each level's
            // denominator. With 19 in every band, 29 levels give a maximum of 551.
            App.quest_tot = 12;
            App.quest_Easy_tot = 19;
            App.quest_Medium_tot = 19;
            App.quest_Hard_tot = 19;

            // Each prompt ends with a newline.
            App.Category1 = "Which information sources can you trust, and why?\n";
            App.Category2 = "How does your brain influence decisions?\n";
            App.Category3 = "What makes information more trustworthy?\n";
            App.Category4 = "Who exhibits bias and why?\n";
            App.Tapbutton = "Tap to advance";
            continue1.Text = "Intro & Guide";

            if (
               App.darklight1 == 0
                )
            {
                Application.Current.UserAppTheme = OSAppTheme.Dark;
                them1.Text = "Switch to light mode";


            }

            if (
                App.darklight1 == 1
                )
            {
                Application.Current.UserAppTheme = OSAppTheme.Light;
                them1.Text = "Switch to dark mode";

            }
            if (
              App.darklight1 == 2
              )
            {
                Application.Current.UserAppTheme = OSAppTheme.Dark;
                them1.Text = "Switch to light mode";

            }
            // Widens the intro button on tablets only.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                continue1.WidthRequest = 400;
            }
            

        }
      
        /// <summary>
        /// Clears this page's references to the image and two buttons, then pushes PageOne modally
        /// without animation. These fields stay null on this page instance afterwards.
        /// </summary>
        async void Continue1_Clicked(object sender, EventArgs e)
        {
            image1 = null;
            skip1 = null;
            continue1 = null;
            await Navigation.PushModalAsync(new PageOne(), false);
        }

        /// <summary>
        /// Replaces the whole root with a new NavigationPage on PageThree instead of pushing, so no
        /// back stack leads to this page.
        /// </summary>
        void Skip1_Clicked(object sender, EventArgs e)
        {
            image1 = null;
            Application.Current.MainPage = new NavigationPage(new PageThree()) { };
        }

        /// <summary>
        /// Toggles the theme. A stored 1 (light) switches to dark and saves 2. A stored 0 or 2
        /// (dark) switches to light and saves 1.
        /// </summary>
        async void Them1_Clicked(object sender, EventArgs e)
        {
            if (App.darklight1 == 1)
            {
                theme_clicked = true;
            }
            else
            {
                theme_clicked = false;
            }
            // The theme is applied on the UI thread and awaited, so darklight1 is updated before
            // the label and preference step below reads it.
            await Device.InvokeOnMainThreadAsync(() =>
            {

                if (theme_clicked == false)
                {
                    Application.Current.UserAppTheme = OSAppTheme.Light;
                    theme_clicked = true;
                    App.darklight1 = 1;
                }
                else
                {
                    Application.Current.UserAppTheme = OSAppTheme.Dark;
                    theme_clicked = false;
                    App.darklight1 = 2;
                }

            }
            );

           
            // The label follows the new darklight1, and the value is saved so later MainPage
            // constructors and later launches reapply the same theme.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (App.darklight1 == 1)
                {
                    them1.Text = "Switch to dark mode";

                }
                else
                {
                    them1.Text = "Switch to light mode";
                }

                Preferences.Set("DarkLightsave", App.darklight1);

            });

            

        }
        /// <summary>
        /// Installs a fresh MainPage as the root, which reruns the constructor and rereads the
        /// saved theme.
        /// </summary>
        void Home_Clicked(object sender, EventArgs e)

        
        {
            Application.Current.MainPage = new NavigationPage(new MainPage()) { };
        }

       /// <summary>
       /// Copies the 29 saved level scores into the static App fields that the Charts page reads. A
       /// missing key reads as 0, and negative stored values, which the share summary treats as
       /// levels to leave out, are raised to 0.
       /// </summary>
       async void Charts_Clicked(object sender, EventArgs e)
        {
            App.L1temp = Preferences.Get("L1save", 0);
            if (App.L1temp < 0)
            {
                App.L1temp = 0;
            }
            App.L2temp = Preferences.Get("L2save", 0);
            if (App.L2temp < 0)
            {
                App.L2temp = 0;
            }
            App.L3temp = Preferences.Get("L3save", 0);
            if (App.L3temp < 0)
            {
                App.L3temp = 0;
            }

            App.L4temp = Preferences.Get("L4save", 0);
            if (App.L4temp < 0)
            {
                App.L4temp = 0;
            }
            App.L5temp = Preferences.Get("L5save", 0);
            if (App.L5temp < 0)
            {
                App.L5temp = 0;
            }
            App.L6temp = Preferences.Get("L6save", 0);
            if (App.L6temp < 0)
            {
                App.L6temp = 0;
            }

            App.L7temp = Preferences.Get("L7save", 0);
            if (App.L7temp < 0)
            {
                App.L7temp = 0;
            }
            App.L8temp = Preferences.Get("L8save", 0);
            if (App.L8temp < 0)
            {
                App.L8temp = 0;
            }
            App.L9temp = Preferences.Get("L9save", 0);
            if (App.L9temp < 0)
            {
                App.L9temp = 0;
            }

            App.L10temp = Preferences.Get("L10save", 0);
            if (App.L10temp < 0)
            {
                App.L10temp = 0;
            }
            App.L11temp = Preferences.Get("L11save", 0);
            if (App.L11temp < 0)
            {
                App.L11temp = 0;
            }
            App.L12temp = Preferences.Get("L12save", 0);
            if (App.L12temp < 0)
            {
                App.L12temp = 0;
            }

            App.L13temp = Preferences.Get("L13save", 0);
            if (App.L13temp < 0)
            {
                App.L13temp = 0;
            }
            App.L14temp = Preferences.Get("L14save", 0);
            if (App.L14temp < 0)
            {
                App.L14temp = 0;
            }
            App.L15temp = Preferences.Get("L15save", 0);
            if (App.L15temp < 0)
            {
                App.L15temp = 0;
            }

            App.L16temp = Preferences.Get("L16save", 0);
            if (App.L16temp < 0)
            {
                App.L16temp = 0;
            }
            App.L17temp = Preferences.Get("L17save", 0);
            if (App.L17temp < 0)
            {
                App.L17temp = 0;
            }
            App.L18temp = Preferences.Get("L18save", 0);
            if (App.L18temp < 0)
            {
                App.L18temp = 0;
            }

            App.L19temp = Preferences.Get("L19save", 0);
            if (App.L19temp < 0)
            {
                App.L19temp = 0;
            }
            App.L20temp = Preferences.Get("L20save", 0);
            if (App.L20temp < 0)
            {
                App.L20temp = 0;
            }
            App.L21temp = Preferences.Get("L21save", 0);
            if (App.L21temp < 0)
            {
                App.L21temp = 0;
            }

            App.L22temp = Preferences.Get("L22save", 0);
            if (App.L22temp < 0)
            {
                App.L22temp = 0;
            }
            App.L23temp = Preferences.Get("L23save", 0);
            if (App.L23temp < 0)
            {
                App.L23temp = 0;
            }
            App.L24temp = Preferences.Get("L24save", 0);
            if (App.L24temp < 0)
            {
                App.L24temp = 0;
            }

            App.L25temp = Preferences.Get("L25save", 0);
            if (App.L25temp < 0)
            {
                App.L25temp = 0;
            }
            App.L26temp = Preferences.Get("L26save", 0);
            if (App.L26temp < 0)
            {
                App.L26temp = 0;
            }
            App.L27temp = Preferences.Get("L27save", 0);
            if (App.L27temp < 0)
            {
                App.L27temp = 0;
            }

            App.L28temp = Preferences.Get("L28save", 0);
            if (App.L28temp < 0)
            {
                App.L28temp = 0;
            }
            App.L29temp = Preferences.Get("L29save", 0);
            if (App.L29temp < 0)
            {
                App.L29temp = 0;
            }

            // Forces a full garbage collection before the Charts page is built and pushed.
            GC.Collect();
            await Navigation.PushModalAsync(new Charts(), false);
        }
        void Revisit_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new NavigationPage(new All_questions()) { };
        }
        /// <summary>
        /// Opens the platform share sheet with a score summary. Scores are reread without clamping,
        /// because a negative value marks a level that is left out of both totals and shown as
        /// text[0].
        /// </summary>
        async void Button_Clicked(object sender, EventArgs e)
        {


          
            // Index 0 stands for a level with a negative score. A level score L picks index 21
            // minus its band total plus L. With totals of 19, L = 0 picks index 2 and L = 19 picks
            // index 21, the last entry. Any index outside 0 to 21 throws IndexOutOfRangeException.
            string[] text = { "－", "⓴", "⓳", "⓲", "⓱", "⓰", "⓯", "⓮", "⓭", "⓬", "⓫", "➓", "❾", "❽", "⑦", "⑥", "⑤", "④", "3️⃣", "2️⃣", "1️⃣", "0️⃣" };
            App.L1temp = Preferences.Get("L1save", 0);
            App.L2temp = Preferences.Get("L2save", 0);
            App.L3temp = Preferences.Get("L3save", 0);

            App.L4temp = Preferences.Get("L4save", 0);
            App.L5temp = Preferences.Get("L5save", 0);
            App.L6temp = Preferences.Get("L6save", 0);

            App.L7temp = Preferences.Get("L7save", 0);
            App.L8temp = Preferences.Get("L8save", 0);
            App.L9temp = Preferences.Get("L9save", 0);

            App.L10temp = Preferences.Get("L10save", 0);
            App.L11temp = Preferences.Get("L11save", 0);
            App.L12temp = Preferences.Get("L12save", 0);

            App.L13temp = Preferences.Get("L13save", 0);
            App.L14temp = Preferences.Get("L14save", 0);
            App.L15temp = Preferences.Get("L15save", 0);

            App.L16temp = Preferences.Get("L16save", 0);
            App.L17temp = Preferences.Get("L17save", 0);
            App.L18temp = Preferences.Get("L18save", 0);

            App.L19temp = Preferences.Get("L19save", 0);
            App.L20temp = Preferences.Get("L20save", 0);
            App.L21temp = Preferences.Get("L21save", 0);

            App.L22temp = Preferences.Get("L22save", 0);
            App.L23temp = Preferences.Get("L23save", 0);
            App.L24temp = Preferences.Get("L24save", 0);

            App.L25temp = Preferences.Get("L25save", 0);
            App.L26temp = Preferences.Get("L26save", 0);
            App.L27temp = Preferences.Get("L27save", 0);

            App.L28temp = Preferences.Get("L28save", 0);
            App.L29temp = Preferences.Get("L29save", 0);
            String text1;

            // The sum of all non-negative level scores; each negative score adds 0.
            int tot = ((App.L1temp < 0) ? 0 : App.L1temp) + ((App.L2temp < 0) ? 0 : App.L2temp) + ((App.L3temp < 0) ? 0 : App.L3temp) +
             ((App.L4temp < 0) ? 0 : App.L4temp) + ((App.L5temp < 0) ? 0 : App.L5temp) + ((App.L6temp < 0) ? 0 : App.L6temp) +
              ((App.L7temp < 0) ? 0 : App.L7temp) + ((App.L8temp < 0) ? 0 : App.L8temp) + ((App.L9temp < 0) ? 0 : App.L9temp) +
             ((App.L10temp < 0) ? 0 : App.L10temp) + ((App.L11temp < 0) ? 0 : App.L11temp) + ((App.L12temp < 0) ? 0 : App.L12temp) +
             ((App.L13temp < 0) ? 0 : App.L13temp) + ((App.L14temp < 0) ? 0 : App.L14temp) + ((App.L15temp < 0) ? 0 : App.L15temp) +
             ((App.L16temp < 0) ? 0 : App.L16temp) + ((App.L17temp < 0) ? 0 : App.L17temp) + ((App.L18temp < 0) ? 0 : App.L18temp) +
             ((App.L19temp < 0) ? 0 : App.L19temp) + ((App.L20temp < 0) ? 0 : App.L20temp) + ((App.L21temp < 0) ? 0 : App.L21temp) +
             ((App.L22temp < 0) ? 0 : App.L22temp) + ((App.L23temp < 0) ? 0 : App.L23temp) + ((App.L24temp < 0) ? 0 : App.L24temp) +
             ((App.L25temp < 0) ? 0 : App.L25temp) + ((App.L26temp < 0) ? 0 : App.L26temp) + ((App.L27temp < 0) ? 0 : App.L27temp) +
             ((App.L28temp < 0) ? 0 : App.L28temp) + ((App.L29temp < 0) ? 0 : App.L29temp);


            // The maximum possible score. Each level with a non-negative score adds its band
            // total: levels 1 to 14 easy, 15 to 20 medium, 21 to 29 hard. For example, 20 counted
            // levels at 19 each give 380.
            int tottot = ((App.L1temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L2temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L3temp < 0) ? 0 : App.quest_Easy_tot) +
            ((App.L4temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L5temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L6temp < 0) ? 0 : App.quest_Easy_tot) +
             ((App.L7temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L8temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L9temp < 0) ? 0 : App.quest_Easy_tot) +
            ((App.L10temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L11temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L12temp < 0) ? 0 : App.quest_Easy_tot) +
            ((App.L13temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L14temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L15temp < 0) ? 0 : App.quest_Medium_tot) +
            ((App.L16temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L17temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L18temp < 0) ? 0 : App.quest_Medium_tot) +
            ((App.L19temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L20temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L21temp < 0) ? 0 : App.quest_Hard_tot) +
            ((App.L22temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L23temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L24temp < 0) ? 0 : App.quest_Hard_tot) +
            ((App.L25temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L26temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L27temp < 0) ? 0 : App.quest_Hard_tot) +
            ((App.L28temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L29temp < 0) ? 0 : App.quest_Hard_tot);

            text1 = "Advance ";

            // Both branches append the version. The only difference is an extra space when every
            // counted question is correct and the score is above 511.
            if (tot == tottot && tot > 511)
            {
                text1 = text1 + " v" + App.AppVersion;
            }
            else
            {
                text1 = text1 + "v" + App.AppVersion;
            }

            text1 = text1 + " ";
            text1 = text1 + tot.ToString();
            text1 = text1 + "/";

            text1 = text1 + tottot.ToString();
            text1 = text1 + " correct";
            // Avoids dividing by zero when every level is negative and tottot is 0. For example,
            // 95 of 152 is exactly 62.5, which Math.Round's default round-to-even rule shows as
            // 62. Likewise, 380 of 551 is about 68.97, shown as 69.
            if (tottot > 0)
            {
                double totp = ((double)tot / (double)tottot) * 100;
                text1 = text1 + " (";
                text1 = text1 + Math.Round(totp, 0).ToString();
                text1 = text1 + "%). ";
            }
            else
            {
                text1 = text1 + ". ";
            }
            // 551 is 29 levels times 19. So the first mark appears only when every level counts,
            // and the second only when every question is correct.
            if (tottot == 551)
            {
                text1 = text1 + " 🎓";
            }

            if (tot == 551)
            {
                text1 = text1 + "🎖️";
            }
          
            // One glyph per level follows, in three rows in level order: 14 easy, 6 medium and 9
            // hard.
            text1 = text1 + "Incorrect count:";
            text1 = text1 + "\n";
            text1 = text1 + "🟨: ";

            
            // The easy band uses quest_Easy_tot in the index, so changing that total shifts which
            // entry each score picks.
            text1 = text1 + ((App.L1temp < 0) ? text[0] : text[21-App.quest_Easy_tot + App.L1temp]) +
            ((App.L2temp < 0) ? text[0] : text[21-App.quest_Easy_tot + App.L2temp]) + ((App.L3temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L3temp]);

            text1 = text1 +
           ((App.L4temp < 0) ? text[0] : text[21-App.quest_Easy_tot + App.L4temp]) + ((App.L5temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L5temp])
           + ((App.L6temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L6temp])
           + ((App.L7temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L7temp])
           + ((App.L8temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L8temp])
           + ((App.L9temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L9temp]);

            text1 = text1 +
           ((App.L10temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L10temp])
           +
           ((App.L11temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L11temp])
           +
           ((App.L12temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L12temp])
           +
           ((App.L13temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L13temp])
           +
            ((App.L14temp < 0) ? text[0] : text[21 - App.quest_Easy_tot + App.L14temp]);

            
            text1 += "\n";
            text1 = text1 + "🟩: ";
            // Medium levels 15 to 20 are offset by quest_Medium_tot.
            text1 = text1 + ((App.L15temp < 0) ? text[0] : text[21 - App.quest_Medium_tot + App.L15temp]) +
            ((App.L16temp < 0) ? text[0] : text[21 - App.quest_Medium_tot + App.L16temp]) +
            ((App.L17temp < 0) ? text[0] : text[21 - App.quest_Medium_tot + App.L17temp]) +
            ((App.L18temp < 0) ? text[0] : text[21 - App.quest_Medium_tot + App.L18temp]) +
            ((App.L19temp < 0) ? text[0] : text[21 - App.quest_Medium_tot + App.L19temp]) +
             ((App.L20temp < 0) ? text[0] : text[21 - App.quest_Medium_tot + App.L20temp]);

            
            text1 += "\n";
            text1 = text1 + "🟥: ";
            // Hard levels 21 to 29 are offset by quest_Hard_tot.
            text1 = text1 + ((App.L21temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L21temp]) +
            ((App.L22temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L22temp]) +
            ((App.L23temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L23temp]) +
                ((App.L24temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L24temp]) +
                ((App.L25temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L25temp]) +
                ((App.L26temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L26temp]) +
                ((App.L27temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L27temp]) +
                ((App.L28temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L28temp]) +
                ((App.L29temp < 0) ? text[0] : text[21 - App.quest_Hard_tot + App.L29temp]);
            // The summary goes in Text. Subject and Title are offered to share targets that
            // support them.
            ShareTextRequest ss1 = new ShareTextRequest();

            ss1.Subject = "Advance App Scores";
            ss1.Title = "Title Advance App Scores";
            



            ss1.Text = text1;
            ss1.Uri = "https://scores-app.example/";

            await Share.RequestAsync(ss1);
        }
        /// <summary>
        /// Shows the info page modally without animation, leaving this page underneath.
        /// </summary>
        async void Info1_Clicked(object sender, EventArgs e)
        {

            await Navigation.PushModalAsync(new Info(), false);
        }

        /// <summary>
        /// Same as Skip1_Clicked: replaces the root with PageThree, leaving no back stack.
        /// </summary>
        void Training1_Clicked(object sender, EventArgs e)
        {

            Application.Current.MainPage = new NavigationPage(new PageThree()) { };

        }

        /// <summary>
        /// Returning true consumes the hardware back button, so pressing it on this page neither
        /// pops it nor closes the app.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

    }
}
