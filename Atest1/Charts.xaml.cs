/*
 * Builds a statistics page with three bar charts, one bar per numbered level. The first chart
 * shows percentages, each taken from one of App's per-level counters and divided by the Easy,
 * Medium or Hard total for that level's group. The second and third charts read whole numbers
 * stored in Preferences under keys ending in R1save and R2save, and each adds an extra first bar
 * labelled B. Field initializers fill all three entry arrays when the page is constructed. The
 * constructor then sets the caption labels and wraps each array in a BarChart whose colours depend
 * on App.darklight1. Nothing here rebuilds the charts afterwards, so a page keeps showing the
 * values present when it was created.
 */
using System.Linq;
using Microcharts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
namespace Atest1
{
    public partial class Charts : ContentPage
    {

        /// <summary>
        /// Bars for levels 1 to 29 on a 0 to 100 scale, each worth 100 times the level's App
        /// counter divided by its group total. Levels 1–14 use quest_Easy_tot, 15–20
        /// quest_Medium_tot and 21–29 quest_Hard_tot, and each group has one colour of its own. The
        /// float cast applies only to the finished quotient, so App's field types decide whether
        /// the division is whole-number. For example, a counter of 7 with a total of 14 gives 700 /
        /// 14 = 50. A zero group total makes the division throw or yield a non-finite value,
        /// depending on those types.
        /// </summary>
        private readonly ChartEntry[] entries = new[]
      {new ChartEntry((float) ((100*App.L1temp)/App.quest_Easy_tot)) { Label = "1", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
          new ChartEntry((float) ((100*App.L2temp)/App.quest_Easy_tot)) { Label = "2", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
           new ChartEntry((float) ((100*App.L3temp)/App.quest_Easy_tot)) { Label = "3", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
            new ChartEntry((float) ((100*App.L4temp)/App.quest_Easy_tot)) { Label = "4", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
             new ChartEntry((float) ((100*App.L5temp)/App.quest_Easy_tot)) { Label = "5", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) ((100*App.L6temp)/App.quest_Easy_tot)) { Label = "6", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
             new ChartEntry((float) ((100*App.L7temp)/App.quest_Easy_tot)) { Label = "7", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) ((100*App.L8temp)/App.quest_Easy_tot)) { Label = "8", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) ((100*App.L9temp)/App.quest_Easy_tot)) { Label = "9", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) ((100*App.L10temp)/App.quest_Easy_tot)) { Label = "10", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
             new ChartEntry((float) ((100*App.L11temp)/App.quest_Easy_tot)) { Label = "11", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) ((100*App.L12temp)/App.quest_Easy_tot)) { Label = "12", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
                new ChartEntry((float) ((100*App.L13temp)/App.quest_Easy_tot)) { Label = "13", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) ((100*App.L14temp)/App.quest_Easy_tot)) { Label = "14", ValueLabel = " ", Color = SKColor.Parse("#EBB712"), ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) ((100*App.L15temp)/App.quest_Medium_tot)) { Label = "15", ValueLabel = " ", Color =SKColor.Parse("#50C207"), ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) ((100*App.L16temp)/App.quest_Medium_tot)) { Label = "16", ValueLabel = " ", Color = SKColor.Parse("#50C207"), ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) ((100*App.L17temp)/App.quest_Medium_tot)) { Label = "17", ValueLabel = " ", Color = SKColor.Parse("#50C207"), ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) ((100*App.L18temp)/App.quest_Medium_tot)) { Label = "18", ValueLabel = " ", Color =SKColor.Parse("#50C207"), ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) ((100*App.L19temp)/App.quest_Medium_tot)) { Label = "19", ValueLabel = " ", Color = SKColor.Parse("#50C207"), ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) ((100*App.L20temp)/App.quest_Medium_tot)) { Label = "20", ValueLabel = " ", Color =   SKColor.Parse("#50C207"), ValueLabelColor =  SKColor.Parse("#50C207")},

              new ChartEntry((float) ((100*App.L21temp)/App.quest_Hard_tot)) { Label = "21", ValueLabel = " ", Color = SKColor.Parse("#DE2303"), ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) ((100*App.L22temp)/App.quest_Hard_tot)) { Label = "22", ValueLabel = " ", Color = SKColor.Parse("#DE2303"), ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) ((100*App.L23temp)/App.quest_Hard_tot)) { Label = "23", ValueLabel = " ", Color = SKColor.Parse("#DE2303"), ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) ((100*App.L24temp)/App.quest_Hard_tot)) { Label = "24", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),  ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) ((100*App.L25temp)/App.quest_Hard_tot)) { Label = "25", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),  ValueLabelColor = SKColor.Parse("#DE2303")},
               new ChartEntry((float) ((100*App.L26temp)/App.quest_Hard_tot)) { Label ="26", ValueLabel = " ", Color =  SKColor.Parse("#DE2303"), ValueLabelColor =  SKColor.Parse("#DE2303")},
              new ChartEntry((float) ((100*App.L27temp)/App.quest_Hard_tot)) { Label = "27", ValueLabel = " ", Color =  SKColor.Parse("#DE2303"), ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) ((100*App.L28temp)/App.quest_Hard_tot)){ Label = "28", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),  ValueLabelColor = SKColor.Parse("#DE2303")},
               new ChartEntry((float) ((100*App.L29temp)/App.quest_Hard_tot)) { Label = "29", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),  ValueLabelColor = SKColor.Parse("#DE2303")},
        };

        /// <summary>
        /// Bars from the values saved under L0R1save to L29R1save. The int default 0 selects the
        /// integer overload of Preferences.Get, so a key that was never saved gives a bar of height
        /// 0. The first bar, labelled B, reads the L0 key and has a grey of its own. The remaining
        /// bars follow the same level groups and colours as the percentage chart. Every bar's value
        /// label is a single space rather than the number. The key strings have to match the keys
        /// the values were saved under, or the bars stay at 0.
        /// </summary>
        private readonly ChartEntry[] entries2 = new[]
      {
          new ChartEntry((float) Preferences.Get("L0R1save", 0)) { Label = "B", ValueLabel = " ", Color = SKColor.Parse("868484"),ValueLabelColor = SKColor.Parse("#868484")},
        new ChartEntry((float) Preferences.Get("L1R1save", 0)) { Label = "1", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
          new ChartEntry((float) Preferences.Get("L2R1save", 0)) { Label = "2", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
           new ChartEntry((float) Preferences.Get("L3R1save", 0)) { Label = "3", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
            new ChartEntry((float) Preferences.Get("L4R1save", 0)) { Label = "4", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
             new ChartEntry((float) Preferences.Get("L5R1save", 0)) { Label = "5", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) Preferences.Get("L6R1save", 0)) { Label = "6", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
             new ChartEntry((float) Preferences.Get("L7R1save", 0)) { Label = "7", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) Preferences.Get("L8R1save", 0)) { Label = "8", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) Preferences.Get("L9R1save", 0)) { Label = "9", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) Preferences.Get("L10R1save", 0)) { Label = "10", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
             new ChartEntry((float) Preferences.Get("L11R1save", 0)) { Label = "11", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) Preferences.Get("L12R1save", 0)) { Label = "12", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
                new ChartEntry((float) Preferences.Get("L13R1save", 0)) { Label = "13", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) Preferences.Get("L14R1save", 0)) { Label = "14", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
              new ChartEntry((float) Preferences.Get("L15R1save", 0)) { Label = "15", ValueLabel = " ", Color =SKColor.Parse("50C207"),ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) Preferences.Get("L16R1save", 0)) { Label = "16", ValueLabel = " ", Color = SKColor.Parse("50C207"),ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) Preferences.Get("L17R1save", 0)) { Label = "17", ValueLabel = " ", Color = SKColor.Parse("50C207"),ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) Preferences.Get("L18R1save", 0)) { Label = "18", ValueLabel = " ", Color =SKColor.Parse("50C207"),ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) Preferences.Get("L19R1save", 0)) { Label = "19", ValueLabel = " ", Color =SKColor.Parse("50C207"),ValueLabelColor = SKColor.Parse("#50C207")},
              new ChartEntry((float) Preferences.Get("L20R1save", 0)) { Label = "20", ValueLabel = " ", Color =SKColor.Parse("50C207"),ValueLabelColor = SKColor.Parse("#50C207")},

              new ChartEntry((float) Preferences.Get("L21R1save", 0)) { Label = "21", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) Preferences.Get("L22R1save", 0)) { Label = "22", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) Preferences.Get("L23R1save", 0)) { Label = "23", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) Preferences.Get("L24R1save", 0)) { Label = "24", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) Preferences.Get("L25R1save", 0)) { Label = "25", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
               new ChartEntry((float) Preferences.Get("L26R1save", 0)) { Label ="26", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) Preferences.Get("L27R1save", 0)) { Label = "27", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
              new ChartEntry((float) Preferences.Get("L28R1save", 0)) { Label = "28", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
               new ChartEntry((float) Preferences.Get("L29R1save", 0)) { Label = "29", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303")},
        };

        /// <summary>
        /// Same layout as entries2 but reading the R2save keys, so the third chart lines up bar for
        /// bar with the second. Index 0 is the B bar, and index n is level n for n from 1 to 29.
        /// </summary>
        private readonly ChartEntry[] entries3 = new[]
     {
          new ChartEntry((float) Preferences.Get("L0R2save", 0)) { Label = "B", ValueLabel = " ", Color = SKColor.Parse("868484"),ValueLabelColor  = SKColor.Parse("#868484")},

        new ChartEntry((float) Preferences.Get("L1R2save", 0)) { Label = "1", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor  = SKColor.Parse("#EBB712") },
          new ChartEntry((float) Preferences.Get("L2R2save", 0)) { Label = "2", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor  = SKColor.Parse("#EBB712") },
           new ChartEntry((float) Preferences.Get("L3R2save", 0)) { Label = "3", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
            new ChartEntry((float) Preferences.Get("L4R2save", 0)) { Label = "4", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712")},
             new ChartEntry((float) Preferences.Get("L5R2save", 0)) { Label = "5", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
              new ChartEntry((float) Preferences.Get("L6R2save", 0)) { Label = "6", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
             new ChartEntry((float) Preferences.Get("L7R2save", 0)) { Label = "7", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
              new ChartEntry((float) Preferences.Get("L8R2save", 0)) { Label = "8", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor= SKColor.Parse("#EBB712") },
              new ChartEntry((float) Preferences.Get("L9R2save", 0)) { Label = "9", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
              new ChartEntry((float) Preferences.Get("L10R2save", 0)) { Label = "10", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
             new ChartEntry((float) Preferences.Get("L11R2save", 0)) { Label = "11", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
              new ChartEntry((float) Preferences.Get("L12R2save", 0)) { Label = "12", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
                new ChartEntry((float) Preferences.Get("L13R2save", 0)) { Label = "13", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },
              new ChartEntry((float) Preferences.Get("L14R2save", 0)) { Label = "14", ValueLabel = " ", Color = SKColor.Parse("#EBB712"),ValueLabelColor = SKColor.Parse("#EBB712") },

              new ChartEntry((float) Preferences.Get("L15R2save", 0)) { Label = "15", ValueLabel = " ", Color =    SKColor.Parse("#50C207"),ValueLabelColor = SKColor.Parse("#50C207") },
              new ChartEntry((float) Preferences.Get("L16R2save", 0)) { Label = "16", ValueLabel = " ", Color =    SKColor.Parse("#50C207"),ValueLabelColor = SKColor.Parse("#50C207") },
              new ChartEntry((float) Preferences.Get("L17R2save", 0)) { Label = "17", ValueLabel = " ", Color =    SKColor.Parse("#50C207"),ValueLabelColor = SKColor.Parse("#50C207") },
              new ChartEntry((float) Preferences.Get("L18R2save", 0)) { Label = "18", ValueLabel = " ", Color =    SKColor.Parse("#50C207"),ValueLabelColor = SKColor.Parse("#50C207") },
              new ChartEntry((float) Preferences.Get("L19R2save", 0)) { Label = "19", ValueLabel = " ", Color =    SKColor.Parse("#50C207"),ValueLabelColor = SKColor.Parse("#50C207") },
              new ChartEntry((float) Preferences.Get("L20R2save", 0)) { Label = "20", ValueLabel = " ", Color =    SKColor.Parse("#50C207"),ValueLabelColor = SKColor.Parse("#50C207") },

              new ChartEntry((float) Preferences.Get("L21R2save", 0)) { Label = "21", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
              new ChartEntry((float) Preferences.Get("L22R2save", 0)) { Label = "22", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
              new ChartEntry((float) Preferences.Get("L23R2save", 0)) { Label = "23", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
              new ChartEntry((float) Preferences.Get("L24R2save", 0)) { Label = "24", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
              new ChartEntry((float) Preferences.Get("L25R2save", 0)) { Label = "25", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
               new ChartEntry((float) Preferences.Get("L26R2save", 0)) { Label ="26", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
              new ChartEntry((float) Preferences.Get("L27R2save", 0)) { Label = "27", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
              new ChartEntry((float) Preferences.Get("L28R2save", 0)) { Label = "28", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
               new ChartEntry((float) Preferences.Get("L29R2save", 0)) { Label = "29", ValueLabel = " ", Color = SKColor.Parse("#DE2303"),ValueLabelColor = SKColor.Parse("#DE2303") },
        };

        /// <summary>
        /// C# runs every field initializer before this body, so all three entry arrays are already
        /// filled from App and Preferences when the charts below are built.
        /// </summary>
        public Charts()
        {

            // Creates the elements declared in the page's XAML. Every named element used below,
            // such as text6, home and chartViewBar, is unset until this returns, so this call has
            // to stay first.
            InitializeComponent();
            // Tells the iOS renderer to lay the page out inside the device's safe area. Other
            // platforms do not read this setting.
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);

            // Captions and colours for the labels placed in the XAML. These values are fixed and
            // do not depend on the darklight1 flag that picks the chart style further down.
            text6.Text = "Share";
            // home and homes are separate elements: home is only recoloured to red, while homes
            // receives the Home caption and the shared #91A1BE colour.
            home.TextColor = Color.Red;
            homes.TextColor = Color.FromHex("#91A1BE");
            homes.Text = "Home";
            trainings.Text = "Life training";
            text7s.Text = "Stats";
            text5s.Text = "Revisit Qs";
            text6s.Text = "Share scores";
            trainings.TextColor = Color.FromHex("#91A1BE");
            // Share scores is the only caption given a named colour; the others are set from hex
            // strings.
            text6s.TextColor = Color.Green;
            // Stats is the only caption in #4082CA. Home, Life training and Revisit Qs all share
            // #91A1BE.
            text7s.TextColor = Color.FromHex("#4082CA");
            text5s.TextColor = Color.FromHex("#91A1BE");

            // Only a darklight1 value of exactly 1 selects the light style. Any other value,
            // including 0, gives the dark background #121212 with #DDDDDD labels.
            if (App.darklight1 != 1)
            {
                // MinValue 0 and MaxValue 100 fix the axis to the percentage range. A value of 50
                // therefore fills half the bar height regardless of what the other bars hold.
                // Labels are drawn horizontally and value labels vertically.
                chartViewBar.Chart = new BarChart { Entries = entries, BackgroundColor = SKColor.Parse("#121212"), LabelOrientation = Orientation.Horizontal, ValueLabelOrientation = Orientation.Vertical, LabelTextSize = 19, MaxValue = 100, MinValue = 0, Margin = 16, LabelColor = SKColor.Parse("#DDDDDD") };
            }
            else
            {
                // Light variant with the same settings except for a white background and #101010
                // labels. Any change to text size, margin or range must be made in both branches,
                // or the two themes will differ.
                chartViewBar.Chart = new BarChart
                {
                    Entries = entries,
                    BackgroundColor = SKColor.Parse("#FFFFFF"),
                    LabelOrientation = Orientation.Horizontal,
                    ValueLabelOrientation = Orientation.Vertical,
                    //from  dark:
                    LabelTextSize = 19,
                    MaxValue = 100,
                    MinValue = 0,
                    Margin = 16,
                    LabelColor = SKColor.Parse("#101010")
                };

            }





            // The darklight1 test is repeated for each chart, so all three charts get the same
            // theme as long as the flag keeps its value during this constructor.
            if (App.darklight1 != 1)
            {
                // MaxValue 7 sets the top of the scale for the stored values. A saved 7 fills the
                // bar, and a saved 3 reaches 3/7 of the height, about 43 percent.
                chartViewBar2.Chart = new BarChart { Entries = entries2, BackgroundColor = SKColor.Parse("#121212"), LabelOrientation = Orientation.Horizontal, ValueLabelOrientation = Orientation.Vertical, LabelTextSize = 19, MaxValue = 7, MinValue = 0, Margin = 16, LabelColor = SKColor.Parse("#DDDDDD") };
            }
            else
            {
                // Light variant of the second chart. Its 0 to 7 range has to stay in step with the
                // dark branch.
                chartViewBar2.Chart = new BarChart
                {
                    Entries = entries2,
                    BackgroundColor = SKColor.Parse("#FFFFFF"),
                    LabelOrientation = Orientation.Horizontal,
                    ValueLabelOrientation = Orientation.Vertical,
                    //from  dark:
                    LabelTextSize = 19,
                    MaxValue = 7,
                    MinValue = 0,
                    Margin = 16,
                    LabelColor = SKColor.Parse("#101010")
                };

            }


            // The third chart is built like the second, from entries3 and with the same 0 to 7
            // range. Keeping the scales equal is what allows an R1 bar to be compared directly
            // with the R2 bar at the same index.
            if (App.darklight1 != 1)
            {
                // Dark variant for the R2 values, using the same background, label colour and
                // layout settings as the dark version of the first two charts.
                chartViewBar3.Chart = new BarChart { Entries = entries3, BackgroundColor = SKColor.Parse("#121212"), LabelOrientation = Orientation.Horizontal, ValueLabelOrientation = Orientation.Vertical, LabelTextSize = 19, MaxValue = 7, MinValue = 0, Margin = 16, LabelColor = SKColor.Parse("#DDDDDD") };

            }
            else
            {
                // Light variant for the R2 values. The constructor ends after this and never
                // rebuilds the charts, so a later change to darklight1 or to the stored values
                // appears only on a newly constructed page.
                chartViewBar3.Chart = new BarChart
                {
                    Entries = entries3,
                    BackgroundColor = SKColor.Parse("#FFFFFF"),
                    LabelOrientation = Orientation.Horizontal,
                    ValueLabelOrientation = Orientation.Vertical,
                    //from  dark:
                    LabelTextSize = 19,
                    MaxValue = 7,
                    MinValue = 0,
                    Margin = 16,
                    LabelColor = SKColor.Parse("#101010")
                };

            }







        }
    }
}
