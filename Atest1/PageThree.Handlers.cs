/*
 * Handles the buttons on a level-select page. Each level button checks a saved value in
 * Xamarin.Essentials Preferences. If the level opens, it sets shared static App fields (question
 * counter and current level) and then pushes one of three question pages as a modal. Other buttons
 * do one of three things: copy the per-level values stored under keys "L1save" to "L29save" into
 * App.L1temp to App.L29temp before showing a chart page; build a shareable score summary from the
 * same values; or replace the app's root page. Every App field a handler uses is written before
 * the next page is constructed.
 */
using System;



using Xamarin.Forms;
using Xamarin.Forms.Xaml;




namespace Atest1
{
	public partial class PageThree : ContentPage
	{




		/// <summary>
		/// Opens level 11 by setting shared App state and pushing Level1_1 modally. Nothing happens
		/// beyond resetting flags when the saved value it checks is negative.
		/// </summary>
		async void Level11_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L10save", 0);
			App.Back_button = 0;
			// Preferences.Get returns the default 0 when the key was never written, so an unsaved
			// key counts as open. Only a stored negative value keeps the level closed. Back_button
			// is cleared above on both paths.
			if (temp_check > -1)
			{
				// Qcount and CurrentLevel are written before Level1_1 is constructed, so that page
				// starts at question zero of level 11. NullComplete also runs before the push.
				App.Qcount = 0;
				App.CurrentLevel = 11;
				NullComplete();

				await Navigation.PushModalAsync(new Level1_1(), false);
				// This runs after the push task completes. The same reset below runs on both
				// paths, so level1 ends at 0 even when the level stays closed.
				App.level1 = 0;
			}
			App.level1 = 0;
		}
		/// <summary>
		/// Same steps as Level11_Clicked, gated on "L11save" with CurrentLevel 12. Levels 11 to 14
		/// all reuse Level1_1, and that page can tell them apart only through App.CurrentLevel.
		/// </summary>
		async void Level12_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L11save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 12;
				NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
			}
			App.level1 = 0;
		}
		async void Level13_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L12save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 13;
				NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
			}
			App.level1 = 0;
		}
		async void Level14_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L13save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 14;
				NullComplete();
                await Navigation.PushModalAsync(new Level1_1(), false);
                App.level1 = 0;
			}
			App.level1 = 0;
		}
		/// <summary>
		/// Levels 15 to 20 push Level7_1 and reset App.level7 instead of level1. This handler is
		/// gated on "L1save" rather than on the key of the level numbered just before it.
		/// </summary>
		async void Level15_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L1save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 15;
				NullComplete();
                await Navigation.PushModalAsync(new Level7_1(), false);
                App.level7 = 0;
			}
			App.level7 = 0;
		}
		/// <summary>
		/// Gated on "L15save"; otherwise identical to Level15_Clicked, with CurrentLevel 16.
		/// </summary>
		async void Level16_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L15save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 16;
				NullComplete();
                await Navigation.PushModalAsync(new Level7_1(), false);
                App.level7 = 0;
			}
			App.level7 = 0;
		}
		async void Level17_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L16save", 0);
			App.Back_button = 0;
            if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 17;
				NullComplete();
                await Navigation.PushModalAsync(new Level7_1(), false);
                App.level7 = 0;
			}
			App.level7 = 0;
		}
		async void Level18_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L17save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 18;
				NullComplete();
                await Navigation.PushModalAsync(new Level7_1(), false);
                App.level7 = 0;
			}
			App.level7 = 0;
		}
		async void Level19_Clicked(object sender, EventArgs e)
		{
            int temp_check = Xamarin.Essentials.Preferences.Get("L18save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 19;
				NullComplete();
                await Navigation.PushModalAsync(new Level7_1(), false);
                App.level7 = 0;
			}
			App.level7 = 0;
		}
		async void Level20_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L19save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 20;
				NullComplete();
                await Navigation.PushModalAsync(new Level7_1(), false);
                App.level7 = 0;
			}
			App.level7 = 0;
		}
		/// <summary>
		/// Levels 21 to 29 push Level13_1 and reset App.level13. This handler is gated on
		/// "L15save", the same key Level16_Clicked reads.
		/// </summary>
		async void Level21_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L15save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 21;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		/// <summary>
		/// Gated on "L21save", with CurrentLevel 22. From here to level 29, each handler reads the
		/// key numbered one below its own level.
		/// </summary>
		async void Level22_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L21save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 22;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		async void Level23_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L22save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 23;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		async void Level24_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L23save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 24;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		async void Level25_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L24save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 25;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		async void Level26_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L25save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 26;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		async void Level27_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L26save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 27;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		async void Level28_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L27save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 28;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}
		/// <summary>
		/// Last gated level. CurrentLevel 29 is the highest value any handler in this class
		/// assigns.
		/// </summary>
		async void Level29_Clicked(object sender, EventArgs e)
		{
			int temp_check = Xamarin.Essentials.Preferences.Get("L28save", 0);
			App.Back_button = 0;
			if (temp_check > -1)
			{
				App.Qcount = 0;
				App.CurrentLevel = 29;
				NullComplete();
                await Navigation.PushModalAsync(new Level13_1(), false);
                App.level13 = 0;
			}
			App.level13 = 0;
		}



		/// <summary>
		/// Assigning MainPage replaces the whole navigation stack, so this page and anything pushed
		/// on it are dropped rather than popped. A new MainPage instance is built on every press.
		/// </summary>
		void Home_Clicked(object sender, EventArgs e)
		{
			Application.Current.MainPage = new NavigationPage(new MainPage());
		}



		/// <summary>
		/// Copies each saved per-level value into its App.LNtemp field before Charts is
		/// constructed. A missing key reads as 0.
		/// </summary>
		async void Charts_Clicked(object sender, EventArgs e)
		{
			App.L1temp = Xamarin.Essentials.Preferences.Get("L1save", 0);
			// Negatives are raised to 0 here; for example, a stored -1 leaves L1temp at 0. After
			// this method, all 29 fields hold non-negative numbers.
			if (App.L1temp < 0)
			{
				App.L1temp = 0;
			}
			App.L2temp = Xamarin.Essentials.Preferences.Get("L2save", 0);
			if (App.L2temp < 0)
			{
				App.L2temp = 0;
			}
			App.L3temp = Xamarin.Essentials.Preferences.Get("L3save", 0);
			if (App.L3temp < 0)
			{
				App.L3temp = 0;
			}
			App.L4temp = Xamarin.Essentials.Preferences.Get("L4save", 0);
			if (App.L4temp < 0)
			{
				App.L4temp = 0;
			}
			App.L5temp = Xamarin.Essentials.Preferences.Get("L5save", 0);
			if (App.L5temp < 0)
			{
				App.L5temp = 0;
			}
			App.L6temp = Xamarin.Essentials.Preferences.Get("L6save", 0);
			if (App.L6temp < 0)
			{
				App.L6temp = 0;
			}
			App.L7temp = Xamarin.Essentials.Preferences.Get("L7save", 0);
			if (App.L7temp < 0)
			{
				App.L7temp = 0;
			}
			App.L8temp = Xamarin.Essentials.Preferences.Get("L8save", 0);
			if (App.L8temp < 0)
			{
				App.L8temp = 0;
			}
			App.L9temp = Xamarin.Essentials.Preferences.Get("L9save", 0);
			if (App.L9temp < 0)
			{
				App.L9temp = 0;
			}
			App.L10temp = Xamarin.Essentials.Preferences.Get("L10save", 0);
			if (App.L10temp < 0)
			{
				App.L10temp = 0;
			}
			App.L11temp = Xamarin.Essentials.Preferences.Get("L11save", 0);
			if (App.L11temp < 0)
			{
				App.L11temp = 0;
			}
			App.L12temp = Xamarin.Essentials.Preferences.Get("L12save", 0);
			if (App.L12temp < 0)
			{
				App.L12temp = 0;
			}
			App.L13temp = Xamarin.Essentials.Preferences.Get("L13save", 0);
			if (App.L13temp < 0)
			{
				App.L13temp = 0;
			}
			App.L14temp = Xamarin.Essentials.Preferences.Get("L14save", 0);
			if (App.L14temp < 0)
			{
				App.L14temp = 0;
			}
			App.L15temp = Xamarin.Essentials.Preferences.Get("L15save", 0);
			if (App.L15temp < 0)
			{
				App.L15temp = 0;
			}
			App.L16temp = Xamarin.Essentials.Preferences.Get("L16save", 0);
			if (App.L16temp < 0)
			{
				App.L16temp = 0;
			}
			App.L17temp = Xamarin.Essentials.Preferences.Get("L17save", 0);
			if (App.L17temp < 0)
			{
				App.L17temp = 0;
			}
			App.L18temp = Xamarin.Essentials.Preferences.Get("L18save", 0);
			if (App.L18temp < 0)
			{
				App.L18temp = 0;
			}
			App.L19temp = Xamarin.Essentials.Preferences.Get("L19save", 0);
			if (App.L19temp < 0)
			{
				App.L19temp = 0;
			}
			App.L20temp = Xamarin.Essentials.Preferences.Get("L20save", 0);
			if (App.L20temp < 0)
			{
				App.L20temp = 0;
			}
			App.L21temp = Xamarin.Essentials.Preferences.Get("L21save", 0);
			if (App.L21temp < 0)
			{
				App.L21temp = 0;
			}
			App.L22temp = Xamarin.Essentials.Preferences.Get("L22save", 0);
			if (App.L22temp < 0)
			{
				App.L22temp = 0;
			}
			App.L23temp = Xamarin.Essentials.Preferences.Get("L23save", 0);
			if (App.L23temp < 0)
			{
				App.L23temp = 0;
			}
			App.L24temp = Xamarin.Essentials.Preferences.Get("L24save", 0);
			if (App.L24temp < 0)
			{
				App.L24temp = 0;
			}
			App.L25temp = Xamarin.Essentials.Preferences.Get("L25save", 0);
			if (App.L25temp < 0)
			{
				App.L25temp = 0;
			}
			App.L26temp = Xamarin.Essentials.Preferences.Get("L26save", 0);
			if (App.L26temp < 0)
			{
				App.L26temp = 0;
			}
			App.L27temp = Xamarin.Essentials.Preferences.Get("L27save", 0);
			if (App.L27temp < 0)
			{
				App.L27temp = 0;
			}
			App.L28temp = Xamarin.Essentials.Preferences.Get("L28save", 0);
			if (App.L28temp < 0)
			{
				App.L28temp = 0;
			}
			App.L29temp = Xamarin.Essentials.Preferences.Get("L29save", 0);
			if (App.L29temp < 0)
			{
				App.L29temp = 0;
			}
			// A full garbage collection is forced just before the chart page is created and pushed
			// without animation.
			GC.Collect();
			await Navigation.PushModalAsync(new Charts(), false);
		}



		/// <summary>
		/// NullComplete runs while this page is still the root. Only then is the root swapped for a
		/// new All_questions inside a fresh NavigationPage.
		/// </summary>
		void Revisit_Clicked(object sender, EventArgs e)
		{
			NullComplete();
			Application.Current.MainPage = new NavigationPage(new All_questions());
		}



		/// <summary>
		/// Builds a plain-text score summary and hands it to the platform share sheet. Unlike
		/// Charts_Clicked, negatives are left in the App fields, because the summary uses them to
		/// mark levels.
		/// </summary>
		async void Button_Clicked(object sender, EventArgs e)
		{
			// Index 0 marks a level whose saved value is negative. For i from 1 to 21, the entry
			// shows the number 21 - i: index 21 shows 0, index 20 shows 1, and index 1 shows 20.
			string[] stringnumbers = { "－", "⓴", "⓳", "⓲", "⓱", "⓰", "⓯", "⓮", "⓭", "⓬", "⓫", "➓", "❾", "❽", "⑦", "⑥", "⑤", "④", "3️⃣", "2️⃣", "1️⃣", "0️⃣" };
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
			string thisapp;
			// Foverall sums the saved scores, counting negatives as 0. Foverall2 adds the matching
			// tier total only for levels whose saved value is not negative, so such a level adds
			// nothing to either sum. Levels 1 to 14 use quest_Easy_tot, 15 to 20 use
			// quest_Medium_tot, and 21 to 29 use quest_Hard_tot.
			int Foverall = ((App.L1temp < 0) ? 0 : App.L1temp) + ((App.L2temp < 0) ? 0 : App.L2temp) + ((App.L3temp < 0) ? 0 : App.L3temp) + ((App.L4temp < 0) ? 0 : App.L4temp) + ((App.L5temp < 0) ? 0 : App.L5temp) + ((App.L6temp < 0) ? 0 : App.L6temp) + ((App.L7temp < 0) ? 0 : App.L7temp) + ((App.L8temp < 0) ? 0 : App.L8temp) + ((App.L9temp < 0) ? 0 : App.L9temp) + ((App.L10temp < 0) ? 0 : App.L10temp) + ((App.L11temp < 0) ? 0 : App.L11temp) + ((App.L12temp < 0) ? 0 : App.L12temp) + ((App.L13temp < 0) ? 0 : App.L13temp) + ((App.L14temp < 0) ? 0 : App.L14temp) + ((App.L15temp < 0) ? 0 : App.L15temp) + ((App.L16temp < 0) ? 0 : App.L16temp) + ((App.L17temp < 0) ? 0 : App.L17temp) + ((App.L18temp < 0) ? 0 : App.L18temp) + ((App.L19temp < 0) ? 0 : App.L19temp) + ((App.L20temp < 0) ? 0 : App.L20temp) + ((App.L21temp < 0) ? 0 : App.L21temp) + ((App.L22temp < 0) ? 0 : App.L22temp) + ((App.L23temp < 0) ? 0 : App.L23temp) + ((App.L24temp < 0) ? 0 : App.L24temp) + ((App.L25temp < 0) ? 0 : App.L25temp) + ((App.L26temp < 0) ? 0 : App.L26temp) + ((App.L27temp < 0) ? 0 : App.L27temp) + ((App.L28temp < 0) ? 0 : App.L28temp) + ((App.L29temp < 0) ? 0 : App.L29temp);
			int Foverall2 = ((App.L1temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L2temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L3temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L4temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L5temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L6temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L7temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L8temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L9temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L10temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L11temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L12temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L13temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L14temp < 0) ? 0 : App.quest_Easy_tot) + ((App.L15temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L16temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L17temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L18temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L19temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L20temp < 0) ? 0 : App.quest_Medium_tot) + ((App.L21temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L22temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L23temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L24temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L25temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L26temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L27temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L28temp < 0) ? 0 : App.quest_Hard_tot) + ((App.L29temp < 0) ? 0 : App.quest_Hard_tot);


			thisapp = "Advance ";
			// The two branches differ only in the space before "v". The extra space appears only
			// when the score equals the counted total and exceeds 511.
			if (Foverall == Foverall2 && Foverall > 511)
            {
				thisapp = thisapp + " v" + App.AppVersion;
			}
			else
            {
				thisapp = thisapp + "v" + App.AppVersion;
			}
			thisapp = thisapp + " ";
			thisapp = thisapp + Foverall.ToString();
			thisapp = thisapp + "/";
			thisapp = thisapp + Foverall2.ToString();
			thisapp = thisapp + " correct";
			// This check keeps the division from running when no level counts. With a hypothetical
			// 45 of 60 correct, 45 / 60 * 100 = 75 and the text reads "(75%). ". Math.Round with
			// no mode rounds halves to even, so 62.5 shows as 62.
			if (Foverall2 > 0)
			{
				double tempinv = (double)Foverall / (double)Foverall2 * 100;
				thisapp = thisapp + " (";
				thisapp = thisapp + Math.Round(tempinv, 0).ToString();
				thisapp = thisapp + "%). ";
			}
			else
			{
				thisapp = thisapp + ". ";
            }
			
			// Each badge depends only on an exact value: one is added when the counted total is
			// 551, the other when the score is 551. Both can appear together.
			if (Foverall2 == 551)
            {
				thisapp = thisapp + " 🎓";
			}
			if (Foverall == 551)
            {
				thisapp = thisapp + "🎖️";
			}
			
			// The label follows straight after "). " or the badges. The rows below each begin on
			// their own line.
			thisapp = thisapp + "Incorrect count:";
			thisapp = thisapp + "\n";
			thisapp = thisapp + "🟨: ";
			// Each glyph shows a level's total minus its score, because index 21 - total + score
			// selects the entry showing total - score. With a hypothetical total of 10 and a score
			// of 7, the index is 18, which shows 3. The index stays inside the array only while
			// total - score is between 0 and 20.
			thisapp = thisapp + ((App.L1temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L1temp]);
			thisapp = thisapp + ((App.L2temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L2temp]);
			thisapp = thisapp + ((App.L3temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L3temp]);
			thisapp = thisapp + ((App.L4temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L4temp]);
			thisapp = thisapp + ((App.L5temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L5temp]);
			thisapp = thisapp + ((App.L6temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L6temp]);
			thisapp = thisapp + ((App.L7temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L7temp]);
			thisapp = thisapp + ((App.L8temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L8temp]);
			thisapp = thisapp + ((App.L9temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L9temp]);
			thisapp = thisapp + ((App.L10temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L10temp]);
			thisapp = thisapp + ((App.L11temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L11temp]);
			thisapp = thisapp + ((App.L12temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L12temp]);
			thisapp = thisapp + ((App.L13temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L13temp]);
			thisapp = thisapp + ((App.L14temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Easy_tot + App.L14temp]);
			thisapp = thisapp + "\n";
			// Same lookup for the six levels 15 to 20, measured against quest_Medium_tot.
			thisapp = thisapp + "🟩: ";
			thisapp = thisapp + ((App.L15temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Medium_tot + App.L15temp]);
			thisapp = thisapp + ((App.L16temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Medium_tot + App.L16temp]);
			thisapp = thisapp + ((App.L17temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Medium_tot + App.L17temp]);
			thisapp = thisapp + ((App.L18temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Medium_tot + App.L18temp]);
			thisapp = thisapp + ((App.L19temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Medium_tot + App.L19temp]);
			thisapp = thisapp + ((App.L20temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Medium_tot + App.L20temp]);
			thisapp = thisapp + "\n";
			// Same lookup for the nine levels 21 to 29, measured against quest_Hard_tot. The
			// summary ends with this row and has no trailing newline.
			thisapp = thisapp + "🟥: ";
			thisapp = thisapp + ((App.L21temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L21temp]);
			thisapp = thisapp + ((App.L22temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L22temp]);
			thisapp = thisapp + ((App.L23temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L23temp]);
			thisapp = thisapp + ((App.L24temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L24temp]);
			thisapp = thisapp + ((App.L25temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L25temp]);
			thisapp = thisapp + ((App.L26temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L26temp]);
			thisapp = thisapp + ((App.L27temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L27temp]);
			thisapp = thisapp + ((App.L28temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L28temp]);
			thisapp = thisapp + ((App.L29temp < 0) ? stringnumbers[0] : stringnumbers[21 - App.quest_Hard_tot + App.L29temp]);

			// Subject, Title, Text and Uri all travel in one request to Share.RequestAsync. How
			// each is shown is up to the share sheet and the app the user picks. The await resumes
			// when the share request returns.
			var messages = new Xamarin.Essentials.ShareTextRequest
			{
				Subject = "Advance App Scores"
			};
			messages.Title = "Title Advance App Scores";
			messages.Text = thisapp;
			messages.Uri = "https://quizscores.example/" ;
			await Xamarin.Essentials.Share.RequestAsync(messages);
		}


		/// <summary>
		/// Rebuilds this page as a new root inside a fresh NavigationPage, discarding the current
		/// stack. All level buttons and their handlers are recreated from scratch.
		/// </summary>
		void Training1_Clicked(object sender, EventArgs e)
		{
			Application.Current.MainPage = new NavigationPage(new PageThree());

		}


		/// <summary>
		/// Returning true tells Xamarin.Forms the back press was handled, so the hardware back
		/// button does nothing on this page. Leaving it goes only through the buttons handled
		/// above.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			return true;
		}

	}
}
