/*
 * Handles the Charts page buttons: a three-click erase that resets the stored score keys in
 * Preferences, a refresh that reloads the 29 lesson scores into the shared App.L1temp to
 * App.L29temp fields, a share action that builds a text summary of those scores, and buttons that
 * swap the application's root page. The L1save to L29save keys are the shared state, and a
 * negative value in them marks a lesson with no score. The erase and refresh handlers clamp
 * negatives to 0 when copying into the App fields, while the share handler keeps the sign so it
 * can tell unplayed lessons apart. Erase and refresh both end by replacing this modal page with a
 * new Charts instance.
 */
using System;
using System.Linq;
using Microcharts;
using Xamarin.Forms;
using Microcharts.Forms;
using SkiaSharp;
using Xamarin.Essentials;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    public partial class Charts : ContentPage
    {
        /// <summary>
        /// Counts erase clicks: 0 before any click, 1 after the first warning and 2 after the
        /// second; a click while it is 2 performs the erase. It belongs to this instance, so every
        /// new Charts page starts again at 0.
        /// </summary>
        private int count0 = 0;

        /// <summary>
        /// Needs three clicks before anything is erased. The first two only change the warning
        /// text, advance count0 and return early, so only a click with count0 at 2 falls through to
        /// the reset. After erasing it sets count0 to 1, but the reload at the end replaces this
        /// page with a new instance whose counter starts at 0.
        /// </summary>
        async void erase1_Clicked(object sender, EventArgs e)
        {
            if(count0==0) {
                // Red is set here and again on the erase; the second click keeps the colour set by
                // the first.
                data1.TextColor = Xamarin.Forms.Color.Red;
                data1.Text = "*B=Before.\nAre you sure you want to erase App data? Click two more times to erase this App's data from this device.\n";
                count0 = 1;
                return;
            }
            if (count0 == 1) {
                data1.Text = "*B=Before.\nAre you sure you want to erase App data? Click one more time to erase this App's data from this device.\n";
                count0 = 2;
                return;
            }
            // Erase branch, reached only when count0 is 2.
            data1.TextColor = Xamarin.Forms.Color.Red;
            data1.Text = "Data erased";
            count0 = 1;

            // Writes -1 to each of the 29 lesson score keys; the share handler treats a negative
            // score as an unplayed lesson, leaving it out of both totals and showing entry 0 of
            // its symbol table for it.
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

            // QuizzesCompleted also gets -1, and the DateTime key is overwritten with a string
            // value.
            Preferences.Set("QuizzesCompleted", -1);
            Preferences.Set("DateTime", "");

            // Reads each key back and clamps negatives to 0, so after the erase every App.L1temp
            // to App.L29temp is 0 rather than -1; code reading these fields sees zero scores, not
            // the unplayed marker. The read default of 0 applies only when a key is absent.
            App.L1temp = Preferences.Get("L1save", 0);
            if (App.L1temp < 0) App.L1temp = 0;
            App.L2temp = Preferences.Get("L2save", 0);
            if (App.L2temp < 0) App.L2temp = 0;
            App.L3temp = Preferences.Get("L3save", 0);
            if (App.L3temp < 0) App.L3temp = 0;
            App.L4temp = Preferences.Get("L4save", 0);
            if (App.L4temp < 0) App.L4temp = 0;
            App.L5temp = Preferences.Get("L5save", 0);
            if (App.L5temp < 0) App.L5temp = 0;
            App.L6temp = Preferences.Get("L6save", 0);
            if (App.L6temp < 0) App.L6temp = 0;
            App.L7temp = Preferences.Get("L7save", 0);
            if (App.L7temp < 0) App.L7temp = 0;
            App.L8temp = Preferences.Get("L8save", 0);
            if (App.L8temp < 0) App.L8temp = 0;
            App.L9temp = Preferences.Get("L9save", 0);
            if (App.L9temp < 0) App.L9temp = 0;
            App.L10temp = Preferences.Get("L10save", 0);
            if (App.L10temp < 0) App.L10temp = 0;
            App.L11temp = Preferences.Get("L11save", 0);
            if (App.L11temp < 0) App.L11temp = 0;
            App.L12temp = Preferences.Get("L12save", 0);
            if (App.L12temp < 0) App.L12temp = 0;
            App.L13temp = Preferences.Get("L13save", 0);
            if (App.L13temp < 0) App.L13temp = 0;
            App.L14temp = Preferences.Get("L14save", 0);
            if (App.L14temp < 0) App.L14temp = 0;
            App.L15temp = Preferences.Get("L15save", 0);
            if (App.L15temp < 0) App.L15temp = 0;
            App.L16temp = Preferences.Get("L16save", 0);
            if (App.L16temp < 0) App.L16temp = 0;
            App.L17temp = Preferences.Get("L17save", 0);
            if (App.L17temp < 0) App.L17temp = 0;
            App.L18temp = Preferences.Get("L18save", 0);
            if (App.L18temp < 0) App.L18temp = 0;
            App.L19temp = Preferences.Get("L19save", 0);
            if (App.L19temp < 0) App.L19temp = 0;
            App.L20temp = Preferences.Get("L20save", 0);
            if (App.L20temp < 0) App.L20temp = 0;
            App.L21temp = Preferences.Get("L21save", 0);
            if (App.L21temp < 0) App.L21temp = 0;
            App.L22temp = Preferences.Get("L22save", 0);
            if (App.L22temp < 0) App.L22temp = 0;
            App.L23temp = Preferences.Get("L23save", 0);
            if (App.L23temp < 0) App.L23temp = 0;
            App.L24temp = Preferences.Get("L24save", 0);
            if (App.L24temp < 0) App.L24temp = 0;
            App.L25temp = Preferences.Get("L25save", 0);
            if (App.L25temp < 0) App.L25temp = 0;
            App.L26temp = Preferences.Get("L26save", 0);
            if (App.L26temp < 0) App.L26temp = 0;
            App.L27temp = Preferences.Get("L27save", 0);
            if (App.L27temp < 0) App.L27temp = 0;
            App.L28temp = Preferences.Get("L28save", 0);
            if (App.L28temp < 0) App.L28temp = 0;
            App.L29temp = Preferences.Get("L29save", 0);
            if (App.L29temp < 0) App.L29temp = 0;

            // Resets the R1 and R2 keys for lessons 0 to 29, one more lesson than the score keys
            // above, and the Lcompleted key, all to 0 rather than -1.
            Preferences.Set("L0R1save", 0);
            Preferences.Set("L1R1save", 0);
            Preferences.Set("L2R1save", 0);
            Preferences.Set("L3R1save", 0);
            Preferences.Set("L4R1save", 0);
            Preferences.Set("L5R1save", 0);
            Preferences.Set("L6R1save", 0);
            Preferences.Set("L7R1save", 0);
            Preferences.Set("L8R1save", 0);
            Preferences.Set("L9R1save", 0);
            Preferences.Set("L10R1save", 0);
            Preferences.Set("L11R1save", 0);
            Preferences.Set("L12R1save", 0);
            Preferences.Set("L13R1save", 0);
            Preferences.Set("L14R1save", 0);
            Preferences.Set("L15R1save", 0);
            Preferences.Set("L16R1save", 0);
            Preferences.Set("L17R1save", 0);
            Preferences.Set("L18R1save", 0);
            Preferences.Set("L19R1save", 0);
            Preferences.Set("L20R1save", 0);
            Preferences.Set("L21R1save", 0);
            Preferences.Set("L22R1save", 0);
            Preferences.Set("L23R1save", 0);
            Preferences.Set("L24R1save", 0);
            Preferences.Set("L25R1save", 0);
            Preferences.Set("L26R1save", 0);
            Preferences.Set("L27R1save", 0);
            Preferences.Set("L28R1save", 0);
            Preferences.Set("L29R1save", 0);
            Preferences.Set("L0R2save", 0);
            Preferences.Set("L1R2save", 0);
            Preferences.Set("L2R2save", 0);
            Preferences.Set("L3R2save", 0);
            Preferences.Set("L4R2save", 0);
            Preferences.Set("L5R2save", 0);
            Preferences.Set("L6R2save", 0);
            Preferences.Set("L7R2save", 0);
            Preferences.Set("L8R2save", 0);
            Preferences.Set("L9R2save", 0);
            Preferences.Set("L10R2save", 0);
            Preferences.Set("L11R2save", 0);
            Preferences.Set("L12R2save", 0);
            Preferences.Set("L13R2save", 0);
            Preferences.Set("L14R2save", 0);
            Preferences.Set("L15R2save", 0);
            Preferences.Set("L16R2save", 0);
            Preferences.Set("L17R2save", 0);
            Preferences.Set("L18R2save", 0);
            Preferences.Set("L19R2save", 0);
            Preferences.Set("L20R2save", 0);
            Preferences.Set("L21R2save", 0);
            Preferences.Set("L22R2save", 0);
            Preferences.Set("L23R2save", 0);
            Preferences.Set("L24R2save", 0);
            Preferences.Set("L25R2save", 0);
            Preferences.Set("L26R2save", 0);
            Preferences.Set("L27R2save", 0);
            Preferences.Set("L28R2save", 0);
            Preferences.Set("L29R2save", 0);
            Preferences.Set("Lcompleted", 0);


            // Replaces this page on the modal stack with a new Charts instance, both steps without
            // animation; the pop is awaited first, so the new page is pushed only after this one
            // has been removed. This relies on the page being the top modal page.
            await Navigation.PopModalAsync(false);
            await Navigation.PushModalAsync(new Charts(), false);  //Reload the New Page.
        }


        /// <summary>
        /// Makes a new NavigationPage rooted at PageThree the application's root page, replacing
        /// the current root and its navigation stack.
        /// </summary>
        void Continue2_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new NavigationPage(new PageThree());
        }

        /// <summary>
        /// Same root swap as Continue2_Clicked, but to MainPage.
        /// </summary>
        void Home_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new NavigationPage(new MainPage());

        }


        /// <summary>
        /// Refresh: copies the 29 stored scores into App.L1temp to App.L29temp with negatives
        /// clamped to 0, the same way the erase path does after resetting, then reloads the page.
        /// Unlike the share handler, unplayed lessons end up as 0 here.
        /// </summary>
        async void Charts_Clicked(object sender, EventArgs e)
        {
            App.L1temp = Preferences.Get("L1save", 0);
            if (App.L1temp < 0) App.L1temp = 0;
            App.L2temp = Preferences.Get("L2save", 0);
            if (App.L2temp < 0) App.L2temp = 0;
            App.L3temp = Preferences.Get("L3save", 0);
            if (App.L3temp < 0) App.L3temp = 0;
            App.L4temp = Preferences.Get("L4save", 0);
            if (App.L4temp < 0) App.L4temp = 0;
            App.L5temp = Preferences.Get("L5save", 0);
            if (App.L5temp < 0) App.L5temp = 0;
            App.L6temp = Preferences.Get("L6save", 0);
            if (App.L6temp < 0) App.L6temp = 0;
            App.L7temp = Preferences.Get("L7save", 0);
            if (App.L7temp < 0) App.L7temp = 0;
            App.L8temp = Preferences.Get("L8save", 0);
            if (App.L8temp < 0) App.L8temp = 0;
            App.L9temp = Preferences.Get("L9save", 0);
            if (App.L9temp < 0) App.L9temp = 0;
            App.L10temp = Preferences.Get("L10save", 0);
            if (App.L10temp < 0) App.L10temp = 0;
            App.L11temp = Preferences.Get("L11save", 0);
            if (App.L11temp < 0) App.L11temp = 0;
            App.L12temp = Preferences.Get("L12save", 0);
            if (App.L12temp < 0) App.L12temp = 0;
            App.L13temp = Preferences.Get("L13save", 0);
            if (App.L13temp < 0) App.L13temp = 0;
            App.L14temp = Preferences.Get("L14save", 0);
            if (App.L14temp < 0) App.L14temp = 0;
            App.L15temp = Preferences.Get("L15save", 0);
            if (App.L15temp < 0) App.L15temp = 0;
            App.L16temp = Preferences.Get("L16save", 0);
            if (App.L16temp < 0) App.L16temp = 0;
            App.L17temp = Preferences.Get("L17save", 0);
            if (App.L17temp < 0) App.L17temp = 0;
            App.L18temp = Preferences.Get("L18save", 0);
            if (App.L18temp < 0) App.L18temp = 0;
            App.L19temp = Preferences.Get("L19save", 0);
            if (App.L19temp < 0) App.L19temp = 0;
            App.L20temp = Preferences.Get("L20save", 0);
            if (App.L20temp < 0) App.L20temp = 0;
            App.L21temp = Preferences.Get("L21save", 0);
            if (App.L21temp < 0) App.L21temp = 0;
            App.L22temp = Preferences.Get("L22save", 0);
            if (App.L22temp < 0) App.L22temp = 0;
            App.L23temp = Preferences.Get("L23save", 0);
            if (App.L23temp < 0) App.L23temp = 0;
            App.L24temp = Preferences.Get("L24save", 0);
            if (App.L24temp < 0) App.L24temp = 0;
            App.L25temp = Preferences.Get("L25save", 0);
            if (App.L25temp < 0) App.L25temp = 0;
            App.L26temp = Preferences.Get("L26save", 0);
            if (App.L26temp < 0) App.L26temp = 0;
            App.L27temp = Preferences.Get("L27save", 0);
            if (App.L27temp < 0) App.L27temp = 0;
            App.L28temp = Preferences.Get("L28save", 0);
            if (App.L28temp < 0) App.L28temp = 0;
            App.L29temp = Preferences.Get("L29save", 0);
            if (App.L29temp < 0) App.L29temp = 0;

            // Forces a full garbage collection before the pop and push that replace the page.
            GC.Collect();
            await Navigation.PopModalAsync(false);
            await Navigation.PushModalAsync(new Charts(), false);
        }


        /// <summary>
        /// Root swap to a new NavigationPage rooted at All_questions.
        /// </summary>
        void Revisit_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new NavigationPage(new All_questions());
        }

        /// <summary>
        /// Builds a plain-text score report and hands it to the platform share sheet through
        /// Xamarin.Essentials Share. Lessons 1 to 14 are scored against App.quest_Easy_tot, 15 to
        /// 20 against App.quest_Medium_tot and 21 to 29 against App.quest_Hard_tot, and any lesson
        /// with a negative stored score is left out of the totals.
        /// </summary>
        async void Button_Clicked(object sender, EventArgs e)
        {
            // Symbol table for the per-lesson rows below: entry 0 is used for an unplayed lesson,
            // and a played lesson with k questions below its group total uses entry 21 - k, so a
            // full score uses the last entry.
            string[] strChar = { "－", "⓴", "⓳", "⓲", "⓱", "⓰", "⓯", "⓮", "⓭", "⓬", "⓫", "➓", "❾", "❽", "⑦", "⑥", "⑤", "④", "3️⃣", "2️⃣", "1️⃣", "0️⃣" };

        // Reads the stored scores without clamping, so a negative value survives and marks the
        // lesson as unplayed in every expression below; the shared App fields are left holding
        // these possibly negative values, unlike after the other handlers.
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



            string sometext;
            int tempa;
            int tempb;
            // tempa is the sum of the non-negative lesson scores. For example, with only lesson 1
            // played and a score of 8, tempa is 8.
            tempa = App.L1temp < 0 ? 0 : App.L1temp; tempa += App.L2temp < 0 ? 0 : App.L2temp; tempa += App.L3temp < 0 ? 0 : App.L3temp;
            tempa += App.L4temp < 0 ? 0 : App.L4temp; tempa += App.L5temp < 0 ? 0 : App.L5temp; tempa += App.L6temp < 0 ? 0 : App.L6temp;
            tempa += App.L7temp < 0 ? 0 : App.L7temp; tempa += App.L8temp < 0 ? 0 : App.L8temp; tempa += App.L9temp < 0 ? 0 : App.L9temp;
            tempa += App.L10temp < 0 ? 0 : App.L10temp; tempa += App.L11temp < 0 ? 0 : App.L11temp; tempa += App.L12temp < 0 ? 0 : App.L12temp;
            tempa += App.L13temp < 0 ? 0 : App.L13temp; tempa += App.L14temp < 0 ? 0 : App.L14temp; tempa += App.L15temp < 0 ? 0 : App.L15temp;
            tempa += App.L16temp < 0 ? 0 : App.L16temp; tempa += App.L17temp < 0 ? 0 : App.L17temp; tempa += App.L18temp < 0 ? 0 : App.L18temp;
            tempa += App.L19temp < 0 ? 0 : App.L19temp; tempa += App.L20temp < 0 ? 0 : App.L20temp; tempa += App.L21temp < 0 ? 0 : App.L21temp;
            tempa += App.L22temp < 0 ? 0 : App.L22temp; tempa += App.L23temp < 0 ? 0 : App.L23temp; tempa += App.L24temp < 0 ? 0 : App.L24temp;
            tempa += App.L25temp < 0 ? 0 : App.L25temp; tempa += App.L26temp < 0 ? 0 : App.L26temp; tempa += App.L27temp < 0 ? 0 : App.L27temp;
            tempa += App.L28temp < 0 ? 0 : App.L28temp; tempa += App.L29temp < 0 ? 0 : App.L29temp;

            // tempb adds the question total of each played lesson's difficulty group, giving the
            // number of questions possible across played lessons; with only lesson 1 played and
            // App.quest_Easy_tot of 10, tempb is 10. A score of 0 still counts the lesson, since
            // only negatives are skipped.
            tempb = App.L1temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L2temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L3temp < 0 ? 0 : App.quest_Easy_tot;
            tempb += App.L4temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L5temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L6temp < 0 ? 0 : App.quest_Easy_tot;
            tempb += App.L7temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L8temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L9temp < 0 ? 0 : App.quest_Easy_tot;
            tempb += App.L10temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L11temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L12temp < 0 ? 0 : App.quest_Easy_tot;
            tempb += App.L13temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L14temp < 0 ? 0 : App.quest_Easy_tot; tempb += App.L15temp < 0 ? 0 : App.quest_Medium_tot;
            tempb += App.L16temp < 0 ? 0 : App.quest_Medium_tot; tempb += App.L17temp < 0 ? 0 : App.quest_Medium_tot; tempb += App.L18temp < 0 ? 0 : App.quest_Medium_tot;
            tempb += App.L19temp < 0 ? 0 : App.quest_Medium_tot; tempb += App.L20temp < 0 ? 0 : App.quest_Medium_tot; tempb += App.L21temp < 0 ? 0 : App.quest_Hard_tot;
            tempb += App.L22temp < 0 ? 0 : App.quest_Hard_tot; tempb += App.L23temp < 0 ? 0 : App.quest_Hard_tot; tempb += App.L24temp < 0 ? 0 : App.quest_Hard_tot;
            tempb += App.L25temp < 0 ? 0 : App.quest_Hard_tot; tempb += App.L26temp < 0 ? 0 : App.quest_Hard_tot; tempb += App.L27temp < 0 ? 0 : App.quest_Hard_tot;
            tempb += App.L28temp < 0 ? 0 : App.quest_Hard_tot; tempb += App.L29temp < 0 ? 0 : App.quest_Hard_tot;

            sometext = "Advance ";

            // Both branches append the version; the only difference is an extra space before the v
            // when tempa equals tempb and exceeds 511.
            if (tempa == tempb && tempa > 511) { sometext = sometext + " v" + App.AppVersion; }
            else {  sometext = sometext + "v" + App.AppVersion; }

            sometext = sometext + " ";

            sometext = sometext + tempa.ToString();
            sometext = sometext + "/";
            sometext = sometext + tempb.ToString() + " correct";
            // The percentage is guarded on tempb, so with no lessons played the text gets just a
            // full stop instead of a NaN percentage from 0 / 0. Math.Round with no mode rounds
            // halves to even: 8 of 10 shows 80, and 1 of 8 (12.5) shows 12.
            if (tempb > 0) { double tempd = (double)tempa / (double)tempb * 100; sometext = sometext + " ("; sometext = sometext + Math.Round(tempd, 0).ToString() + "%). "; }
            else sometext = sometext + ". ";

            // Each mark is appended only on an exact match with 551, tempb for the first and tempa
            // for the second.
            if (tempb == 551) sometext = sometext + " 🎓";
            if (tempa == 551) sometext = sometext + "🎖️";

            sometext = sometext + "Incorrect count:";

            // One row per difficulty group with one symbol per lesson. The index 21 - total +
            // score counts back from the end of strChar by the number of questions not scored,
            // e.g. total 10 and score 8 gives 21 - 10 + 8 = 19, and a full score gives 21. The
            // index stays within 0 to 21 only while the score lies between total - 21 and total.
            sometext = sometext + "\n"; sometext = sometext + "🟨: ";
            sometext = sometext + (App.L1temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L1temp]);
            sometext = sometext + (App.L2temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L2temp]);
            sometext = sometext + (App.L3temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L3temp]);
            sometext = sometext + (App.L4temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L4temp]);
            sometext = sometext + (App.L5temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L5temp]);
            sometext = sometext + (App.L6temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L6temp]);
            sometext = sometext + (App.L7temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L7temp]);
            sometext = sometext + (App.L8temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L8temp]);
            sometext = sometext + (App.L9temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L9temp]);
            sometext = sometext + (App.L10temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L10temp]);
            sometext = sometext + (App.L11temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L11temp]);
            sometext = sometext + (App.L12temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L12temp]);
            sometext = sometext + (App.L13temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L13temp]);
            sometext = sometext + (App.L14temp < 0 ? strChar[0] : strChar[21 - App.quest_Easy_tot + App.L14temp]);
            // Medium row, lessons 15 to 20, indexed with App.quest_Medium_tot.
            sometext = sometext + "\n"; sometext = sometext + "🟩: ";
            sometext = sometext + (App.L15temp < 0 ? strChar[0] : strChar[21 - App.quest_Medium_tot + App.L15temp]);
            sometext = sometext + (App.L16temp < 0 ? strChar[0] : strChar[21 - App.quest_Medium_tot + App.L16temp]);
            sometext = sometext + (App.L17temp < 0 ? strChar[0] : strChar[21 - App.quest_Medium_tot + App.L17temp]);
            sometext = sometext + (App.L18temp < 0 ? strChar[0] : strChar[21 - App.quest_Medium_tot + App.L18temp]);
            sometext = sometext + (App.L19temp < 0 ? strChar[0] : strChar[21 - App.quest_Medium_tot + App.L19temp]);
            sometext = sometext + (App.L20temp < 0 ? strChar[0] : strChar[21 - App.quest_Medium_tot + App.L20temp]);
            // Hard row, lessons 21 to 29, indexed with App.quest_Hard_tot.
            sometext = sometext + "\n"; sometext = sometext + "🟥: ";
            sometext = sometext + (App.L21temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L21temp]);
            sometext = sometext + (App.L22temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L22temp]);
            sometext = sometext + (App.L23temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L23temp]);
            sometext = sometext + (App.L24temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L24temp]);
            sometext = sometext + (App.L25temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L25temp]);
            sometext = sometext + (App.L26temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L26temp]);
            sometext = sometext + (App.L27temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L27temp]);
            sometext = sometext + (App.L28temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L28temp]);
            sometext = sometext + (App.L29temp < 0 ? strChar[0] : strChar[21 - App.quest_Hard_tot + App.L29temp]);





            // Opens the platform share sheet with the report as its text; the handler awaits the
            // request before returning.
            await Share.RequestAsync(new ShareTextRequest
            {
                Subject = "Advance App Scores",
                Text = sometext,
                Title = "Title Advance App Scores",
                Uri = "https://scores.example/"
            });


        }


        /// <summary>
        /// Same destination as Continue2_Clicked: a new NavigationPage rooted at PageThree becomes
        /// the root page.
        /// </summary>
        void Training1_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new NavigationPage(new PageThree());
        }



        /// <summary>
        /// Returning true marks the hardware back press as handled, so the Android back button does
        /// nothing on this page and leaving it goes through the buttons above.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }








    }


}
