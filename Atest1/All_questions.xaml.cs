/*
 * Runs a page where the user picks a level and a question number to replay, then starts that
 * replay; it also has navigation buttons and a score-sharing action. The picks are kept in the
 * static fields App.RevisitSelectedLevel and App.RevisitSelectedQuestion, both 1-based, so
 * OnAppearing can restore both pickers when the page is shown again. Levels below 15, levels 15 to
 * 20, and levels 21 and up form three tiers. Their question counts come from App.quest_Easy_tot,
 * quest_Medium_tot and quest_Hard_tot, and the same thresholds choose both the question list and
 * the level page that is launched. The chart and share handlers both load 29 per-level values from
 * the Preferences keys L1save to L29save into App.L1temp to App.L29temp.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microcharts.Forms;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class All_questions : ContentPage
    {
        public All_questions()
        {
            // Must run before the next lines, because the named elements such as text5, homes and
            // RevisitButton are only assigned by InitializeComponent.
            InitializeComponent();
            // On iOS this keeps the page content inside the safe area, clear of the notch and
            // status bar; other platforms ignore it.
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);

            // Clears the replay flag whenever this page is built, so replay mode stays off until
            // RevisitButton_Clicked sets it to 1 again.
            App.Revisit1 = 0;
            // Styles the bottom bar labels; the red and green values mark this page's own entries
            // among the navigation items.
            text5.TextColor = Color.Red; text6.Text = "Share"; home.TextColor = Color.Red;
            homes.TextColor = Color.FromHex("#91A1BE"); homes.Text = "Home"; trainings.Text = "Life training"; text7s.Text = "Stats"; text5s.Text = "Revisit Qs"; text6s.Text = "Share scores";
            trainings.TextColor = Color.FromHex("#91A1BE"); text6s.TextColor = Color.Green; text7s.TextColor = Color.FromHex("#91A1BE"); text5s.TextColor = Color.FromHex("#4082CA");
            // On tablets the button is widened to 400 units; phones keep the width set in the
            // XAML.
            if (Device.Idiom == TargetIdiom.Tablet)
            { RevisitButton.WidthRequest = 400;    }//tablet button width 400
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // A stored level of 0 means nothing has been picked yet, so both pickers are left
            // empty.
            if (App.RevisitSelectedLevel > 0)
            {
                // The picker index is 0-based and the stored level is 1-based, so level 16 becomes
                // index 15. If this changes the index, LevelSelection_SelectedIndexChanged runs,
                // stores the same level, rebuilds the list and disables the button.
                LevelSelection.SelectedIndex = App.RevisitSelectedLevel - 1;
                // The question list for the restored tier has to exist before a question index is
                // set, because setting an index on the old or empty list would not select the
                // right entry.
                ResetQuestionsList();
                if (App.RevisitSelectedQuestion > 0)
                {
                    // The restored question must be no higher than the current tier's count, or
                    // the index is past the end of the list just built.
                    QuestionSelection.SelectedIndex = App.RevisitSelectedQuestion - 1;
                    RevisitButton.IsEnabled = true; //revisit button active
                }
            }
        } //OnAppearing

        /////return true if you don't want the back button to not do anything
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the Android hardware back button
            // neither pops nor closes this page.
            return true;
        } //backbutton

        //^questions drop down list
        private void ResetQuestionsList()
        {
            // Builds the entries "Question 1" to "Question N", where N is the question total of
            // the tier the stored level belongs to; a total of 0 gives an empty list.
            var x = new List<string>();
            // The tier is chosen from the top down: level 14 is easy, level 15 is medium, and
            // level 21 or higher is hard. These thresholds must match the ones in
            // RevisitButton_Clicked.
            if (App.RevisitSelectedLevel < 15)
            {
                for (int i = 1; i <= App.quest_Easy_tot; i++)
                {
                    x.Add("Question " + i);
                }
            }
            else if (App.RevisitSelectedLevel < 21)
            {
                for (int i = 1; i <= App.quest_Medium_tot; i++)
                {
                    x.Add("Question " + i);
                }
            }
            else
            {
                for (int i = 1; i <= App.quest_Hard_tot; i++)
                {
                    x.Add("Question " + i);
                }

            }
            QuestionSelection.ItemsSource = x;
            // Clears the selection so an index from the previous list is not carried over.
            // QuestionSelection_SelectedIndexChanged ignores -1, so App.RevisitSelectedQuestion
            // keeps its old value.
            QuestionSelection.SelectedIndex = -1;
        } //resetquestions list

        //^Selected level list picker
        private void LevelSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            int selectedIndex = picker.SelectedIndex;
            // SelectedIndex is -1 when the picker has no selection; that case changes nothing.
            if (selectedIndex != -1)
            {
                // Stored 1-based, so the first entry (index 0) becomes level 1.
                App.RevisitSelectedLevel = selectedIndex + 1;
                ResetQuestionsList(); //show question list
                // Rebuilding the list cleared the question, so the button stays off until a
                // question is picked for the new level.
                RevisitButton.IsEnabled = false; //revisit button off
            }
        } //level selection index changed

        //Selected question picker ^
        private void QuestionSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            int selectedIndex = picker.SelectedIndex;
            if (selectedIndex != -1)
            {
                // Stored 1-based, so "Question 5" at index 4 is saved as 5.
                App.RevisitSelectedQuestion = selectedIndex + 1;
                // The button is enabled only once a question is picked, so the click handler
                // always has a level and a question to use.
                RevisitButton.IsEnabled = true;
            }
        } //question selection index changed

        //Revisit button starts revisit session
        async void RevisitButton_Clicked(object sender, EventArgs e)
        {
            // Disabled first so that repeat taps while the push is being awaited do not open a
            // second level page. In this file it is turned back on only by the question picker
            // handler or by OnAppearing.
            RevisitButton.IsEnabled = false; //revisit button off
            App.CurrentLevel = App.RevisitSelectedLevel;
            // Sets the replay flag to 1, which the level pages can read; the constructor resets it
            // to 0.
            App.Revisit1 = 1;
            App.Back_button = 0;
            // Qcount is 0-based while the stored question is 1-based, so question 3 gives Qcount
            // 2.
            App.Qcount = App.RevisitSelectedQuestion - 1;
            // The same tier thresholds as ResetQuestionsList, checked from the top down. Level 23
            // opens Level13_1, level 18 opens Level7_1 and level 9 opens Level1_1.
            if (App.RevisitSelectedLevel >= 21)
            {
                App.level13 = 0;
                // Each branch resets its tier's counter to 0 just before the push. The false
                // argument pushes the modal page without animation.
                await Navigation.PushModalAsync(new Level13_1(), false);
            }
            else if (App.RevisitSelectedLevel >= 15)
            {
                App.level7 = 0;
                await Navigation.PushModalAsync(new Level7_1(), false);
            }
            else //Easy level for 14 levels
            {
                App.level1 = 0;
                await Navigation.PushModalAsync(new Level1_1(), false);
            }
        } //RevisitButton clicked

        // Event handler ^page access functions: Home page  
        private void Home_Clicked(object sender, EventArgs e)
        {
            // Replacing Application.Current.MainPage drops the current page stack and makes a
            // fresh home page the root.
            Application.Current.MainPage = new NavigationPage(new MainPage());
        } //Changes main page to homepage

        async void Charts_Clicked(object sender, EventArgs e)
        {
            // Each value is read with a default of 0 when its key is missing, and any negative
            // value is raised to 0. Unlike the share handler, this one does not keep negatives;
            // the clamped values stay in the shared App fields when the chart page is created.
            App.L1temp = Xamarin.Essentials.Preferences.Get("L1save", 0); if (App.L1temp < 0) { App.L1temp = 0; }
            App.L2temp = Xamarin.Essentials.Preferences.Get("L2save", 0); if (App.L2temp < 0) { App.L2temp = 0; }
            App.L3temp = Xamarin.Essentials.Preferences.Get("L3save", 0); if (App.L3temp < 0) { App.L3temp = 0; }
            App.L4temp = Xamarin.Essentials.Preferences.Get("L4save", 0); if (App.L4temp < 0) { App.L4temp = 0; }
            App.L5temp = Xamarin.Essentials.Preferences.Get("L5save", 0); if (App.L5temp < 0) { App.L5temp = 0; }
            App.L6temp = Xamarin.Essentials.Preferences.Get("L6save", 0); if (App.L6temp < 0) { App.L6temp = 0; }
            App.L7temp = Xamarin.Essentials.Preferences.Get("L7save", 0); if (App.L7temp < 0) { App.L7temp = 0; }
            App.L8temp = Xamarin.Essentials.Preferences.Get("L8save", 0); if (App.L8temp < 0) { App.L8temp = 0; }
            App.L9temp = Xamarin.Essentials.Preferences.Get("L9save", 0); if (App.L9temp < 0) { App.L9temp = 0; }
            App.L10temp = Xamarin.Essentials.Preferences.Get("L10save", 0); if (App.L10temp < 0) { App.L10temp = 0; }
            App.L11temp = Xamarin.Essentials.Preferences.Get("L11save", 0); if (App.L11temp < 0) { App.L11temp = 0; }
            App.L12temp = Xamarin.Essentials.Preferences.Get("L12save", 0); if (App.L12temp < 0) { App.L12temp = 0; }
            App.L13temp = Xamarin.Essentials.Preferences.Get("L13save", 0); if (App.L13temp < 0) { App.L13temp = 0; }
            App.L14temp = Xamarin.Essentials.Preferences.Get("L14save", 0); if (App.L14temp < 0) { App.L14temp = 0; }
            App.L15temp = Xamarin.Essentials.Preferences.Get("L15save", 0); if (App.L15temp < 0) { App.L15temp = 0; }
            App.L16temp = Xamarin.Essentials.Preferences.Get("L16save", 0); if (App.L16temp < 0) { App.L16temp = 0; }
            App.L17temp = Xamarin.Essentials.Preferences.Get("L17save", 0); if (App.L17temp < 0) { App.L17temp = 0; }
            App.L18temp = Xamarin.Essentials.Preferences.Get("L18save", 0); if (App.L18temp < 0) { App.L18temp = 0; }
            App.L19temp = Xamarin.Essentials.Preferences.Get("L19save", 0); if (App.L19temp < 0) { App.L19temp = 0; }
            App.L20temp = Xamarin.Essentials.Preferences.Get("L20save", 0); if (App.L20temp < 0) { App.L20temp = 0; }
            App.L21temp = Xamarin.Essentials.Preferences.Get("L21save", 0); if (App.L21temp < 0) { App.L21temp = 0; }
            App.L22temp = Xamarin.Essentials.Preferences.Get("L22save", 0); if (App.L22temp < 0) { App.L22temp = 0; }
            App.L23temp = Xamarin.Essentials.Preferences.Get("L23save", 0); if (App.L23temp < 0) { App.L23temp = 0; }
            App.L24temp = Xamarin.Essentials.Preferences.Get("L24save", 0); if (App.L24temp < 0) { App.L24temp = 0; }
            App.L25temp = Xamarin.Essentials.Preferences.Get("L25save", 0); if (App.L25temp < 0) { App.L25temp = 0; }
            App.L26temp = Xamarin.Essentials.Preferences.Get("L26save", 0); if (App.L26temp < 0) { App.L26temp = 0; }
            App.L27temp = Xamarin.Essentials.Preferences.Get("L27save", 0); if (App.L27temp < 0) { App.L27temp = 0; }
            App.L28temp = Xamarin.Essentials.Preferences.Get("L28save", 0); if (App.L28temp < 0) { App.L28temp = 0; }
            App.L29temp = Xamarin.Essentials.Preferences.Get("L29save", 0); if (App.L29temp < 0) { App.L29temp = 0; }
            GC.Collect();

            // The chart page is pushed only after all 29 fields are loaded, with no animation.
            await Navigation.PushModalAsync(new Charts(), false);
        }

        // Event handler ^Revisit  
        private void Revisit_Clicked(object sender, EventArgs e)
        {
            // Rebuilding this page runs the constructor again, which clears App.Revisit1.
            // OnAppearing then restores both pickers from the stored App fields.
            Application.Current.MainPage = new NavigationPage(new All_questions());
        } //Reloads revisit page

        // Event handler ^Share  
        private async void Button_Clicked(object sender, EventArgs e) //share scores
        {
            // The entry at index 21 - k stands for an incorrect count of k, so index 21 means 0
            // and index 1 means 20. Index 0 is reserved for levels whose stored value is negative.
            string[] ICount = { "－", "⓴", "⓳", "⓲", "⓱", "⓰", "⓯", "⓮", "⓭", "⓬", "⓫", "➓", "❾", "❽", "⑦", "⑥", "⑤", "④", "3️⃣", "2️⃣", "1️⃣", "0️⃣" };  //for count of revisited/incorrect answers
            // Raw values are kept here without clamping, because a negative value is how the code
            // below spots a level to leave out of the totals and the rows.
            App.L1temp = Xamarin.Essentials.Preferences.Get("L1save", 0);
            App.L2temp = Xamarin.Essentials.Preferences.Get("L2save", 0);
            App.L3temp = Xamarin.Essentials.Preferences.Get("L3save", 0);
            App.L4temp = Xamarin.Essentials.Preferences.Get("L4save", 0);
            App.L5temp = Xamarin.Essentials.Preferences.Get("L5save", 0);
            App.L6temp = Xamarin.Essentials.Preferences.Get("L6save", 0);
            App.L7temp = Xamarin.Essentials.Preferences.Get("L7save", 0);
            App.L8temp = Xamarin.Essentials.Preferences.Get("L8save", 0);
            App.L9temp = Xamarin.Essentials.Preferences.Get("L9save", 0);
            App.L10temp = Xamarin.Essentials.Preferences.Get("L10save", 0);
            App.L11temp = Xamarin.Essentials.Preferences.Get("L11save", 0);
            App.L12temp = Xamarin.Essentials.Preferences.Get("L12save", 0);
            App.L13temp = Xamarin.Essentials.Preferences.Get("L13save", 0);
            App.L14temp = Xamarin.Essentials.Preferences.Get("L14save", 0); 
            App.L15temp = Xamarin.Essentials.Preferences.Get("L15save", 0); 
            App.L16temp = Xamarin.Essentials.Preferences.Get("L16save", 0);
            App.L17temp = Xamarin.Essentials.Preferences.Get("L17save", 0);
            App.L18temp = Xamarin.Essentials.Preferences.Get("L18save", 0);
            App.L19temp = Xamarin.Essentials.Preferences.Get("L19save", 0);
            App.L20temp = Xamarin.Essentials.Preferences.Get("L20save", 0);
            App.L21temp = Xamarin.Essentials.Preferences.Get("L21save", 0);
            App.L22temp = Xamarin.Essentials.Preferences.Get("L22save", 0);
            App.L23temp = Xamarin.Essentials.Preferences.Get("L23save", 0);
            App.L24temp = Xamarin.Essentials.Preferences.Get("L24save", 0);
            App.L25temp = Xamarin.Essentials.Preferences.Get("L25save", 0);
            App.L26temp = Xamarin.Essentials.Preferences.Get("L26save", 0);
            App.L27temp = Xamarin.Essentials.Preferences.Get("L27save", 0);
            App.L28temp = Xamarin.Essentials.Preferences.Get("L28save", 0);
            App.L29temp = Xamarin.Essentials.Preferences.Get("L29save", 0);

            // Adds up every non-negative stored value; a negative value adds 0.
            int SumRevCount = App.L1temp < 0 ? 0 : App.L1temp;
            SumRevCount += App.L2temp < 0 ? 0 : App.L2temp; SumRevCount += App.L3temp < 0 ? 0 : App.L3temp; SumRevCount += App.L4temp < 0 ? 0 : App.L4temp;
            SumRevCount += App.L5temp < 0 ? 0 : App.L5temp; SumRevCount += App.L6temp < 0 ? 0 : App.L6temp; SumRevCount += App.L7temp < 0 ? 0 : App.L7temp;
            SumRevCount += App.L8temp < 0 ? 0 : App.L8temp; SumRevCount += App.L9temp < 0 ? 0 : App.L9temp; SumRevCount += App.L10temp < 0 ? 0 : App.L10temp;
            SumRevCount += App.L11temp < 0 ? 0 : App.L11temp; SumRevCount += App.L12temp < 0 ? 0 : App.L12temp; SumRevCount += App.L13temp < 0 ? 0 : App.L13temp;
            SumRevCount += App.L14temp < 0 ? 0 : App.L14temp; SumRevCount += App.L15temp < 0 ? 0 : App.L15temp; SumRevCount += App.L16temp < 0 ? 0 : App.L16temp;
            SumRevCount += App.L17temp < 0 ? 0 : App.L17temp; SumRevCount += App.L18temp < 0 ? 0 : App.L18temp; SumRevCount += App.L19temp < 0 ? 0 : App.L19temp;
            SumRevCount += App.L20temp < 0 ? 0 : App.L20temp; SumRevCount += App.L21temp < 0 ? 0 : App.L21temp; SumRevCount += App.L22temp < 0 ? 0 : App.L22temp;
            SumRevCount += App.L23temp < 0 ? 0 : App.L23temp; SumRevCount += App.L24temp < 0 ? 0 : App.L24temp; SumRevCount += App.L25temp < 0 ? 0 : App.L25temp;
            SumRevCount += App.L26temp < 0 ? 0 : App.L26temp; SumRevCount += App.L27temp < 0 ? 0 : App.L27temp; SumRevCount += App.L28temp < 0 ? 0 : App.L28temp;
            SumRevCount += App.L29temp < 0 ? 0 : App.L29temp;
            // Each level with a non-negative value adds its tier's total. Levels 1 to 14 add
            // quest_Easy_tot, levels 15 to 20 add quest_Medium_tot and levels 21 to 29 add
            // quest_Hard_tot, so a level left out adds to neither sum.
            int SumMaxQuest = App.L1temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L2temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L3temp < 0 ? 0 : App.quest_Easy_tot;
            SumMaxQuest += App.L4temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L5temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L6temp < 0 ? 0 : App.quest_Easy_tot;
            SumMaxQuest += App.L7temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L8temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L9temp < 0 ? 0 : App.quest_Easy_tot;
            SumMaxQuest += App.L10temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L11temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L12temp < 0 ? 0 : App.quest_Easy_tot;
            SumMaxQuest += App.L13temp < 0 ? 0 : App.quest_Easy_tot; SumMaxQuest += App.L14temp < 0 ? 0 : App.quest_Easy_tot;
            SumMaxQuest += App.L15temp < 0 ? 0 : App.quest_Medium_tot; SumMaxQuest += App.L16temp < 0 ? 0 : App.quest_Medium_tot; SumMaxQuest += App.L17temp < 0 ? 0 : App.quest_Medium_tot;
            SumMaxQuest += App.L18temp < 0 ? 0 : App.quest_Medium_tot; SumMaxQuest += App.L19temp < 0 ? 0 : App.quest_Medium_tot; SumMaxQuest += App.L20temp < 0 ? 0 : App.quest_Medium_tot;
            SumMaxQuest += App.L21temp < 0 ? 0 : App.quest_Hard_tot; SumMaxQuest += App.L22temp < 0 ? 0 : App.quest_Hard_tot; SumMaxQuest += App.L23temp < 0 ? 0 : App.quest_Hard_tot;
            SumMaxQuest += App.L24temp < 0 ? 0 : App.quest_Hard_tot; SumMaxQuest += App.L25temp < 0 ? 0 : App.quest_Hard_tot; SumMaxQuest += App.L26temp < 0 ? 0 : App.quest_Hard_tot;
            SumMaxQuest += App.L27temp < 0 ? 0 : App.quest_Hard_tot; SumMaxQuest += App.L28temp < 0 ? 0 : App.quest_Hard_tot; SumMaxQuest += App.L29temp < 0 ? 0 : App.quest_Hard_tot;
            string tempScores = "Advance ";
            // Both branches add the version. The only difference is one extra space before it when
            // every counted question is correct and more than 511 are counted.
            if (SumRevCount == SumMaxQuest && SumRevCount>511)
            { tempScores += " v" + App.AppVersion;  }
            else { tempScores += "v" + App.AppVersion; }
            tempScores += " ";
            // Produces text such as "412/500 correct" from the two sums.
            tempScores += SumRevCount.ToString(); tempScores += "/"; tempScores += SumMaxQuest.ToString(); tempScores += " correct";
            // A maximum of 0 means no level is counted, so the percentage is skipped to avoid
            // dividing by zero.
            if (SumMaxQuest > 0)
            {
                // Example: 412 out of 500 gives 0.824, times 100 is 82.4, which rounds to 82.
                // Math.Round with no mode rounds a value exactly halfway to the even number, so
                // 62.5 shows as 62.
                double SumMQ = (double)SumRevCount / (double)SumMaxQuest;
                SumMQ = SumMQ * 100;
                tempScores += " ("; tempScores += Math.Round(SumMQ,0).ToString(); tempScores += "%). ";
            }
            else { tempScores += ". "; }
            // These two marks are independent: one depends only on the counted maximum being 551,
            // the other only on the correct total being 551.
            if (SumMaxQuest == 551)
            { tempScores += " 🎓"; }
            if (SumRevCount == 551)
            { tempScores += "🎖️"; }
            // After the header come three lines, one per tier, each with one symbol per level in
            // level order.
            tempScores += ("Incorrect count:"); tempScores += "\n";
            tempScores += "🟨: ";
            // Index = 21 - total + value, which equals 21 minus the number of incorrect answers.
            // With 20 easy questions and 17 correct, the index is 21 - 20 + 17 = 18, the entry for
            // 3 incorrect. A value above the tier total, or more than 20 incorrect, gives an index
            // outside 0 to 21.
            tempScores += App.L1temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L1temp];
            tempScores += App.L2temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L2temp];
            tempScores += App.L3temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L3temp];
            tempScores += App.L4temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L4temp];
            tempScores += App.L5temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L5temp];
            tempScores += App.L6temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L6temp];
            tempScores += App.L7temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L7temp];
            tempScores += App.L8temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L8temp];
            tempScores += App.L9temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L9temp];
            tempScores += App.L10temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L10temp];
            tempScores += App.L11temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L11temp];
            tempScores += App.L12temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L12temp];
            tempScores += App.L13temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L13temp];
            // Ends the easy row of levels 1 to 14 and starts the medium row.
            tempScores += App.L14temp < 0 ? ICount[0] : ICount[21 - App.quest_Easy_tot + App.L14temp]; tempScores += "\n"; tempScores += "🟩: ";
            tempScores += App.L15temp < 0 ? ICount[0] : ICount[21 - App.quest_Medium_tot + App.L15temp];
            tempScores += App.L16temp < 0 ? ICount[0] : ICount[21 - App.quest_Medium_tot + App.L16temp];
            tempScores += App.L17temp < 0 ? ICount[0] : ICount[21 - App.quest_Medium_tot + App.L17temp];
            tempScores += App.L18temp < 0 ? ICount[0] : ICount[21 - App.quest_Medium_tot + App.L18temp];
            tempScores += App.L19temp < 0 ? ICount[0] : ICount[21 - App.quest_Medium_tot + App.L19temp];
            // Ends the medium row of levels 15 to 20 and starts the hard row of levels 21 to 29.
            tempScores += App.L20temp < 0 ? ICount[0] : ICount[21 - App.quest_Medium_tot + App.L20temp]; tempScores += "\n"; tempScores += "🟥: ";
            tempScores += App.L21temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L21temp];
            tempScores += App.L22temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L22temp];
            tempScores += App.L23temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L23temp];
            tempScores += App.L24temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L24temp];
            tempScores += App.L25temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L25temp];
            tempScores += App.L26temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L26temp];
            tempScores += App.L27temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L27temp];
            tempScores += App.L28temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L28temp];
            tempScores += App.L29temp < 0 ? ICount[0] : ICount[21 - App.quest_Hard_tot + App.L29temp];
            #region new sharing

            // The subject, title, text and link are passed to the platform share sheet. How each
            // field is shown depends on the app the user chooses there.
            var shareRequest = new Xamarin.Essentials.ShareTextRequest
            {
                Subject = "Advance App Scores"
            };

            shareRequest.Title = "Title Advance App Scores";
            shareRequest.Text = tempScores;
            shareRequest.Uri = "https://quizscores.example/";

            // Opens the system share dialog and waits until it closes; nothing else is done with
            // the result.
            await Xamarin.Essentials.Share.RequestAsync(shareRequest);
            #endregion
        } //Share_Clicked

        // Event handler ^Life Training
        private void Training1_Clicked(object sender, EventArgs e)
        {
            // Like Home_Clicked, this replaces the whole root page instead of pushing onto the
            // current stack.
            Application.Current.MainPage = new NavigationPage(new PageThree());
        }
    }
} //Advance
