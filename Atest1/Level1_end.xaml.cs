/*
 * Shows the end-of-quiz screen. It picks the finished quiz's score and question total from App's
 * shared counters by difficulty band, saves the score on the device under a per-quiz key, and
 * fills in a per-quiz picture, thank-you note, result line and graded congratulation. It also
 * advances a shared "Lcompleted" progress counter in Preferences. Two rows of seven buttons
 * collect optional 1–7 self-ratings. Each tap highlights the row up to the chosen button and saves
 * the value at once, under a key built from App.CurrentLevel and the row, so nothing waits for the
 * continue button, which replaces the whole page stack with PageThree.
 */
using System;
using System.Reflection;
using Microcharts;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Atest1
{
	public partial class Level1_end : ContentPage
	{
		/// <summary>
		/// Set to true by any tap in the first rating row.
		/// </summary>
		bool answered1 = false;
		/// <summary>
		/// Set to true by any tap in the second rating row.
		/// </summary>
		bool answered2 = false;
		/// <summary>
		/// Last value chosen in the first row, from 1 to 7; the same number is what gets written to
		/// Preferences.
		/// </summary>
		int B1answer;
		/// <summary>
		/// Last value chosen in the second row, from 1 to 7.
		/// </summary>
		int B2answer;

		/// <summary>
		/// All work happens here, reading App.CurrentLevel and the score counters once, so the page
		/// must be built after the quiz has updated them; nothing on the page refreshes them later.
		/// </summary>
		public Level1_end()
		{
			// Must run first, because it creates the named controls (text0, B1_1, image1 and so
			// on) that every later line sets.
			InitializeComponent();
			// Keeps the layout inside the iOS safe area so the notch and home-indicator regions
			// don't cover content.
			On<iOS>().SetUseSafeArea(true);

			// Easy counters as the starting values; they only survive the band checks below when
			// CurrentLevel is above 29, since every lower value, including 0 or negatives, lands
			// in the first band.
			int score = App.level1;
			int scoreTotal = App.quest_Easy_tot;

			text0.Text = "Advance Quiz";

			text1.Text = "Next, please complete the (optional) self-feedback to see if this app improved your ability to handle information that's true, false, or biased.\n";
			text2.Text = "-Rate the stress you currently feel from (mis)information:\n";
			text3.Text = "-Rate how well you can currently handle information that's true, false, or biased.\n";
			text4.Text = "Your rating entries are only stored on this device and are not shared with anyone.\n";

			text5.Text = "Low stress";
			text6.Text = "High stress";

			text7.Text = "Medium stress";

			text8.Text = "Not improved";
			text9.Text = "Much improved";
			text10.Text = "Fairly improved";

			disclaimer.Text = "Disclaimer: Our goal is to teach users about information and misinformation, help spot stress, and improve decision-making. But we can't promise less stress or better life, health, and money choices. Use this free app knowing its limits and at your own risk (see Terms of Service).";

			// Each caption matches the rating value its handler stores, so the numbers the user
			// sees are the numbers saved.
			B1_1.Text = "1";
			B1_2.Text = "2";
			B1_3.Text = "3";
			B1_4.Text = "4";
			B1_5.Text = "5";
			B1_6.Text = "6";
			B1_7.Text = "7";

			B2_1.Text = "1";
			B2_2.Text = "2";
			B2_3.Text = "3";
			B2_4.Text = "4";
			B2_5.Text = "5";
			B2_6.Text = "6";
			B2_7.Text = "7";

			continue1.Text = "Tap to continue";

			// Quizzes 1–14 use level1 with the easy total, 15–20 level7 with the medium total, and
			// 21–29 level13 with the hard total. Each band shares one counter, so whatever App
			// last left in it is what gets shown and saved.
			if (App.CurrentLevel <= 14)
			{
				score = App.level1;
				scoreTotal = App.quest_Easy_tot;
			}
			else if (App.CurrentLevel <= 20)
			{
				score = App.level7;
				scoreTotal = App.quest_Medium_tot;
			}
			else if (App.CurrentLevel <= 29)
			{
				score = App.level13;
				scoreTotal = App.quest_Hard_tot;
			}
			// The cast comes before the division, so 7 of 10 gives 0.7 rather than integer 0; 13
			// of 15 gives about 0.867.
			double percentage = (double)score / scoreTotal;

			// Each quiz number stores its score under its own key, e.g. quiz 3 under "L3save",
			// overwriting any earlier attempt, and sets its own image and note. A number outside
			// 1–29 saves nothing and leaves image1 and thanks as the XAML set them.
			if (App.CurrentLevel == 1)
			{
				Preferences.Set("L1save", score);
				// Images are embedded resources looked up by full resource name in the assembly
				// that holds this page, so each string must match the embedded file's name
				// exactly.
				image1.Source = ImageSource.FromResource("Atest1.Images.1_grand_canyon2.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We appreciate your dedication to improving yourself and the world by protecting freedom from misinformation.\n";
			}
			else if (App.CurrentLevel == 2)
			{
				Preferences.Set("L2save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.2_Iceland_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We value you learning about knowledge to help yourself and society.\n";
			}
			else if (App.CurrentLevel == 3)
			{
				Preferences.Set("L3save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Badger_CA_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thank you for taking the time to learn how to find better information to improve your life.\n";
			}
			else if (App.CurrentLevel == 4)
			{
				Preferences.Set("L4save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.BlackSandBeach_Viequez_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We appreciate you investing in yourself to learn about information reliability.\n";
			}
			else if (App.CurrentLevel == 5)
			{
				Preferences.Set("L5save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.BryceCanyon_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thank you for choosing to improve yourself and help society by learning more.\n";
			}
			else if (App.CurrentLevel == 6)
			{
				Preferences.Set("L6save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.ClevelandArboratum_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Your effort to understand and counter misinformation is highly commendable. Thanks for engaging!\n";
			}
			else if (App.CurrentLevel == 7)
			{
				Preferences.Set("L7save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Fiji_night2.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We appreciate your effort to learn the skills needed to deal with misinformation.\n";
			}
			else if (App.CurrentLevel == 8)
			{
				Preferences.Set("L8save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Iceland_blue_lagoon_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thank you for helping to create a smarter community by learning with us.\n";
			}
			else if (App.CurrentLevel == 9)
			{
				Preferences.Set("L9save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Italy_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We applaud your effort to equip yourself with reliable information and help raise awareness in society.\n";
			}
			else if (App.CurrentLevel == 10)
			{
				Preferences.Set("L10save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Lake_Kaweah_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Your dedication to learning about the importance of accurate information is inspiring. Thank you for participating!\n";
			}
			else if (App.CurrentLevel == 11)
			{
				Preferences.Set("L11save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Limburg_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thanks for taking steps to become a beacon of truth in a sea of misinformation. Your effort makes a difference!\n";
			}
			else if (App.CurrentLevel == 12)
			{
				Preferences.Set("L12save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.MonumentValley_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We are thankful for your commitment to understanding accurate information. This helps both you and those around you.\n";
			}
			else if (App.CurrentLevel == 13)
			{
				Preferences.Set("L13save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.NiagaraWaterfall_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "By taking our quiz, you're not only helping yourself but also promoting a culture of honesty and trust. Thank you!\n";
			}
			else if (App.CurrentLevel == 14)
			{
				Preferences.Set("L14save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.SomersetPA_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thank you for learning to sort through misinformation and find reliable sources and facts. We appreciate you being part of this learning experience!\n";
			}
			else if (App.CurrentLevel == 15)
			{
				Preferences.Set("L15save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Fiji2022_2.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Your effort to understand reliable information is impressive. Thank you for participating!\n";
			}
			else if (App.CurrentLevel == 16)
			{
				Preferences.Set("L16save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Whistler_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thank you for joining our community of learners who are dedicated to promoting truth and fighting misinformation.\n";
			}
			else if (App.CurrentLevel == 17)
			{
				Preferences.Set("L17save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.WeepingRock_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We admire your dedication to learning and finding the truth. Thank you for your time and effort!\n";
			}
			else if (App.CurrentLevel == 18)
			{
				Preferences.Set("L18save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.ThreeRivers_CA_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "By completing this quiz, you've taken a big step towards becoming a more informed and responsible citizen. We appreciate your dedication!\n";
			}
			else if (App.CurrentLevel == 19)
			{
				Preferences.Set("L19save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.arboratum_2017_552crop_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Completing this quiz can help in becoming an informed and responsible citizen. Your dedication is impressive!\n";
			}
			else if (App.CurrentLevel == 20)
			{
				Preferences.Set("L20save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Bryce_canyon_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "By finishing this quiz, you have taken an important step toward becoming a more informed and responsible citizen. Thank you for your dedication!\n";
			}
			else if (App.CurrentLevel == 21)
			{
				Preferences.Set("L21save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Bryce_canyon2_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We appreciate your effort to improve your ability to find reliable sources of information. This helps both you and your friends.\n";
			}
			else if (App.CurrentLevel == 22)
			{
				Preferences.Set("L22save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Grand_Canyon_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Your effort to improve your skills in finding accurate information is appreciated. It helps you and those around you learn more!\n";
			}
			else if (App.CurrentLevel == 23)
			{
				Preferences.Set("L23save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.BryceCanyon3_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thank you for your dedication to improving how you find accurate information. This helps both you and those you talk to.\n";
			}
			else if (App.CurrentLevel == 24)
			{
				Preferences.Set("L24save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Limburg2_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "The effort you've put into learning the value of reliable information is commendable. Thank you for being a part of this!\n";
			}
			else if (App.CurrentLevel == 25)
			{
				Preferences.Set("L25save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Grand_Canyon2_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We greatly value your effort to learn and help both yourself and society.\n";
			}
			else if (App.CurrentLevel == 26)
			{
				Preferences.Set("L26save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Monument_Valley2_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We appreciate your commitment to gaining knowledge that helps both your personal growth and society.\n";
			}
			else if (App.CurrentLevel == 27)
			{
				Preferences.Set("L27save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Natl_park_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We appreciate your efforts in learning about reliable sources and information that can help both you and others around you.\n";
			}
			else if (App.CurrentLevel == 28)
			{
				Preferences.Set("L28save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Whistler2_crop_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "We value your commitment to learning about human biases and knowledge in general. We appreciate your dedication!\n";
			}
			else if (App.CurrentLevel == 29)
			{
				Preferences.Set("L29save", score);
				image1.Source = ImageSource.FromResource("Atest1.Images.Natl_Park2_sm.jpg", typeof(Level1_end).GetTypeInfo().Assembly);
				thanks.Text = "Thank you for completing this last quiz! We hope you feel less stressed and can thrive in your health, finances, and relationships. Help protect freedom from misinformation by embracing reliable facts and sources that bring us together.\n";
			}

			//update overall learning history for all of the games regardless of winning or losing

			int curLevel_saved = Preferences.Get("Lcompleted", 0);
			// Progress only moves forward in steps of 6. A first visit turns 0 into 6, the next
			// turns 6 into 12, and 12 or any other stored value is written back unchanged. The 6
			// check must come before the 0 check; in the other order a first visit would jump
			// straight from 0 to 12.
			if (curLevel_saved == 6)
			{
				curLevel_saved += 6;
			}
			if (curLevel_saved == 0)
			{
				curLevel_saved += 6; //mark demo completed
			}
			Preferences.Set("Lcompleted", curLevel_saved);
			// Built piece by piece; quiz 16 with 9 of 12 correct reads "In quiz 16, you answered 9
			// out of 12 questions correctly." Above 29, only the opening words appear.
			levelResult.Text = "In quiz ";
			// "D" prints the plain decimal integer, with a minus sign if negative.
			levelResult.Text += App.CurrentLevel.ToString("D");
			levelResult.Text += ", you answered ";
			// Uses the same bands and counters as the score selection above, so the text matches
			// the saved score.
			if (App.CurrentLevel <= 14)
			{
				levelResult.Text += App.level1.ToString("D");
				levelResult.Text += " out of ";
				levelResult.Text += App.quest_Easy_tot.ToString("D");
				levelResult.Text += " questions correctly.\n";
			}
			else if (App.CurrentLevel <= 20)
			{
				levelResult.Text += App.level7.ToString("D");
				levelResult.Text += " out of ";
				levelResult.Text += App.quest_Medium_tot.ToString("D");
				levelResult.Text += " questions correctly.\n";
			}
			else if (App.CurrentLevel <= 29)
			{
				levelResult.Text += App.level13.ToString("D");
				levelResult.Text += " out of ";
				levelResult.Text += App.quest_Hard_tot.ToString("D");
				levelResult.Text += " questions correctly.\n";
			}




			// The checks run top to bottom, the first match wins, and the thresholds are strict.
			// The one-wrong test comes before the percentages, so both 9 of 10 and 1 of 2 get
			// "Excellent work". 17 of 20 is exactly 0.85, so it misses the first band and gets
			// "Well done". Exactly half, e.g. 5 of 10, falls through to the final else.
			if (percentage == 1)
			{
				congrats.Text = "Outstanding, you had all questions correct.\n";
			}
			else if (scoreTotal - score == 1)
			{
				congrats.Text = "Excellent work! You only got one question wrong.\n";
			}
			else if (percentage > 0.85)
			{
				congrats.Text = "Congratulations, you had almost all questions correct.\n";
			}
			else if (percentage > 0.80)
			{
				congrats.Text = "Well done, you had most questions correct.\n";
			}
			else if (percentage > 0.70)
			{
				congrats.Text = "Good job, you had over 70% of the questions correct.\n";
			}
			else if (percentage > 0.60)
			{
				congrats.Text = "Nice job, you had substantially more than half of the questions correct.\n";
			}
			else if (percentage > 0.50)
			{
				congrats.Text = "Solid job, you had more than half of the questions correct.\n";
			}
			else if (percentage == 0)
			{
				congrats.Text = "Sorry, you had all questions wrong but we hope you will have learned something. Perhaps repeat this quiz or choose the next one.\n";
			}
			else
			{
				congrats.Text = "Good start but there is room for improvement.\n";
			}

			// Only the desktop idiom widens the continue button; on other devices it keeps its
			// XAML width.
			if (Device.Idiom == TargetIdiom.Desktop)
			{//Desktop, Phone, Tablet, TV, or Watch
				continue1.WidthRequest = 400;
			}
		}

		/// <summary>
		/// Does by hand what Rate(1, 1) does: only the first button gets a border, and the rating
		/// goes to "L{n}R1save". Unlike Rate, it writes nothing when CurrentLevel is outside 1–29.
		/// </summary>
		void B1_1_Clicked(object sender, EventArgs e)
		{
			// The flag ends up true either way; the check only skips writing it again.
			if (!answered1) answered1 = true;
			B1_1.BorderWidth = 3; B1_2.BorderWidth = 0; B1_3.BorderWidth = 0; B1_4.BorderWidth = 0;
			B1_5.BorderWidth = 0; B1_6.BorderWidth = 0; B1_7.BorderWidth = 0;
			B1answer = 1;

			if (App.CurrentLevel == 1)
				Preferences.Set("L1R1save", B1answer);
			else if (App.CurrentLevel == 2)
				Preferences.Set("L2R1save", B1answer);
			else if (App.CurrentLevel == 3)
				Preferences.Set("L3R1save", B1answer);
			else if (App.CurrentLevel == 4)
				Preferences.Set("L4R1save", B1answer);
			else if (App.CurrentLevel == 5)
				Preferences.Set("L5R1save", B1answer);
			else if (App.CurrentLevel == 6)
				Preferences.Set("L6R1save", B1answer);
			else if (App.CurrentLevel == 7)
				Preferences.Set("L7R1save", B1answer);
			else if (App.CurrentLevel == 8)
				Preferences.Set("L8R1save", B1answer);
			else if (App.CurrentLevel == 9)
				Preferences.Set("L9R1save", B1answer);
			else if (App.CurrentLevel == 10)
				Preferences.Set("L10R1save", B1answer);
			else if (App.CurrentLevel == 11)
				Preferences.Set("L11R1save", B1answer);
			else if (App.CurrentLevel == 12)
				Preferences.Set("L12R1save", B1answer);
			else if (App.CurrentLevel == 13)
				Preferences.Set("L13R1save", B1answer);
			else if (App.CurrentLevel == 14)
				Preferences.Set("L14R1save", B1answer);
			else if (App.CurrentLevel == 15)
				Preferences.Set("L15R1save", B1answer);
			else if (App.CurrentLevel == 16)
				Preferences.Set("L16R1save", B1answer);
			else if (App.CurrentLevel == 17)
				Preferences.Set("L17R1save", B1answer);
			else if (App.CurrentLevel == 18)
				Preferences.Set("L18R1save", B1answer);
			else if (App.CurrentLevel == 19)
				Preferences.Set("L19R1save", B1answer);
			else if (App.CurrentLevel == 20)
				Preferences.Set("L20R1save", B1answer);
			else if (App.CurrentLevel == 21)
				Preferences.Set("L21R1save", B1answer);
			else if (App.CurrentLevel == 22)
				Preferences.Set("L22R1save", B1answer);
			else if (App.CurrentLevel == 23)
				Preferences.Set("L23R1save", B1answer);
			else if (App.CurrentLevel == 24)
				Preferences.Set("L24R1save", B1answer);
			else if (App.CurrentLevel == 25)
				Preferences.Set("L25R1save", B1answer);
			else if (App.CurrentLevel == 26)
				Preferences.Set("L26R1save", B1answer);
			else if (App.CurrentLevel == 27)
				Preferences.Set("L27R1save", B1answer);
			else if (App.CurrentLevel == 28)
				Preferences.Set("L28R1save", B1answer);
			else if (App.CurrentLevel == 29)
				Preferences.Set("L29R1save", B1answer);
		}

		/// <summary>
		/// Each handler records that its row was answered, keeps the value in the row's field and
		/// hands it to Rate, which highlights the buttons and saves the value.
		/// </summary>
		void B1_2_Clicked(object sender, EventArgs e) { answered1 = true; B1answer = 2; Rate(1, B1answer); }
		void B1_3_Clicked(object sender, EventArgs e) { answered1 = true; B1answer = 3; Rate(1, B1answer); }
		void B1_4_Clicked(object sender, EventArgs e) { answered1 = true; B1answer = 4; Rate(1, B1answer); }
		void B1_5_Clicked(object sender, EventArgs e) { answered1 = true; B1answer = 5; Rate(1, B1answer); }
		void B1_6_Clicked(object sender, EventArgs e) { answered1 = true; B1answer = 6; Rate(1, B1answer); }
		void B1_7_Clicked(object sender, EventArgs e) { answered1 = true; B1answer = 7; Rate(1, B1answer); }
		void B2_1_Clicked(object sender, EventArgs e) { answered2 = true; B2answer = 1; Rate(2, B2answer); }
		void B2_2_Clicked(object sender, EventArgs e) { answered2 = true; B2answer = 2; Rate(2, B2answer); }
		void B2_3_Clicked(object sender, EventArgs e) { answered2 = true; B2answer = 3; Rate(2, B2answer); }
		void B2_4_Clicked(object sender, EventArgs e) { answered2 = true; B2answer = 4; Rate(2, B2answer); }
		void B2_5_Clicked(object sender, EventArgs e) { answered2 = true; B2answer = 5; Rate(2, B2answer); }
		void B2_6_Clicked(object sender, EventArgs e) { answered2 = true; B2answer = 6; Rate(2, B2answer); }
		void B2_7_Clicked(object sender, EventArgs e) { answered2 = true; B2answer = 7; Rate(2, B2answer); }

		/// <summary>
		/// Shows the rating as a filled bar and saves it right away. Any row other than 1 uses the
		/// second row's buttons, but the saved key still uses the row number passed in.
		/// </summary>
		void Rate(int row, int value)
		{
			Button[] buttons = row == 1 ? new[] { B1_1, B1_2, B1_3, B1_4, B1_5, B1_6, B1_7 } : new[] { B2_1, B2_2, B2_3, B2_4, B2_5, B2_6, B2_7 };
			// Buttons before the chosen one also get a border: value 4 borders the first four and
			// clears the last three, so tapping a lower value later shrinks the bar.
			for (int i = 0; i < buttons.Length; i++)
				buttons[i].BorderWidth = i < value ? 3 : 0;
			// Key example: quiz 12, row 2 gives "L12R2save"; a later tap in the same row
			// overwrites it.
			Preferences.Set($"L{App.CurrentLevel}R{row}save", value);
		}

		/// <summary>
		/// Ratings are saved on each tap, so continuing without rating leaves those keys as they
		/// were.
		/// </summary>
		void Continue1_Clicked(object sender, EventArgs e)
		{
			// Replacing MainPage drops this page and its navigation stack, so back navigation
			// cannot return here.
			Application.Current.MainPage = new NavigationPage(new PageThree());
		}
	}
}
