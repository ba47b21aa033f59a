/*
 * Holds app-wide values as static auto-properties on the Xamarin.Forms Application subclass, so
 * any page can read or write them through the class name without an App instance. There is one
 * copy per process, so a value set in one place is what every later reader sees. Nothing here
 * saves or loads them: each int starts at 0 and each string at null when the process starts.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Atest1
{
	public partial class App : Application
	{
		/// <summary>
		/// Nothing here ties the three difficulty totals to quest_tot, so any sum relation must be
		/// kept by the code that sets them.
		/// </summary>
		public static int quest_tot { get; set; }
		public static int quest_Easy_tot { get; set; }
		public static int quest_Medium_tot { get; set; }
		public static int quest_Hard_tot { get; set; }
		/// <summary>
		/// Twenty-nine separate numbered ints with no array behind them, so code must name each one
		/// and cannot loop over them; a new level needs a new property here.
		/// </summary>
		public static int level1 { get; set; }
		public static int level2 { get; set; }
		public static int level3 { get; set; }
		public static int level4 { get; set; }
		public static int level5 { get; set; }
		public static int level6 { get; set; }
		public static int level7 { get; set; }
		public static int level8 { get; set; }
		public static int level9 { get; set; }
		public static int level10 { get; set; }
		public static int level11 { get; set; }
		public static int level12 { get; set; }
		public static int level13 { get; set; }
		public static int level14 { get; set; }
		public static int level15 { get; set; }
		public static int level16 { get; set; }
		public static int level17 { get; set; }
		public static int level18 { get; set; }
		public static int level19 { get; set; }
		public static int level20 { get; set; }
		public static int level21 { get; set; }
		public static int level22 { get; set; }
		public static int level23 { get; set; }
		public static int level24 { get; set; }
		public static int level25 { get; set; }
		public static int level26 { get; set; }
		public static int level27 { get; set; }
		public static int level28 { get; set; }
		public static int level29 { get; set; }
		/// <summary>
		/// A second set of 29 ints matching level1 to level29 by number; they are separate storage,
		/// so writing one set never changes the other.
		/// </summary>
		public static int L1temp { get; set; }
		public static int L2temp { get; set; }
		public static int L3temp { get; set; }
		public static int L4temp { get; set; }
		public static int L5temp { get; set; }
		public static int L6temp { get; set; }
		public static int L7temp { get; set; }
		public static int L8temp { get; set; }
		public static int L9temp { get; set; }
		public static int L10temp { get; set; }
		public static int L11temp { get; set; }
		public static int L12temp { get; set; }
		public static int L13temp { get; set; }
		public static int L14temp { get; set; }
		public static int L15temp { get; set; }
		public static int L16temp { get; set; }
		public static int L17temp { get; set; }
		public static int L18temp { get; set; }
		public static int L19temp { get; set; }
		public static int L20temp { get; set; }
		public static int L21temp { get; set; }
		public static int L22temp { get; set; }
		public static int L23temp { get; set; }
		public static int L24temp { get; set; }
		public static int L25temp { get; set; }
		public static int L26temp { get; set; }
		public static int L27temp { get; set; }
		public static int L28temp { get; set; }
		public static int L29temp { get; set; }
		/// <summary>
		/// Plain ints with no range check, so any value, negatives included, is accepted.
		/// </summary>
		public static int darklight1 { get; set; }
		public static int Revisit1 { get; set; }
		public static int Back_button { get; set; }
		public static int Question_number { get; set; }
		public static int Qcount { get; set; }
		public static int CurrentLevel { get; set; }
		/// <summary>
		/// These strings start as null, not empty, so code that calls string members on them before
		/// they are set must check for null.
		/// </summary>
		public static string NameUser { get; set; }
		public static string Category1 { get; set; }
		public static string Category2 { get; set; }
		public static string Category3 { get; set; }
		public static string Category4 { get; set; }
		public static string Tapbutton { get; set; }
		public static string AppVersion { get; set; }
		public static string AppVersionDate { get; set; }
		/// <summary>
		/// These also start at 0, so a stored 0 cannot be told apart from one that was never set.
		/// </summary>
		public static int RevisitSelectedLevel { get; set; }
		public static int RevisitSelectedQuestion { get; set; }
	}
}
