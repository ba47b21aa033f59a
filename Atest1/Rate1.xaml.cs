/*
 * Shows two optional 1-to-7 self-rating scales and saves each choice on the device as soon as it
 * is tapped. Every button handler sets border width 3 on its own button and all lower-numbered
 * buttons of the same scale and 0 on the rest, so the scale fills like a bar. It then stores the
 * number in a field and writes it to Xamarin.Essentials Preferences, under "L0R1save" for the
 * first scale and "L0R2save" for the second. The continue handler resets the shared
 * App.Back_button, drops this class's references to its controls and opens Level1_1 modally. The
 * hardware back button is swallowed, so continuing is the only way forward shown here.
 */
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;


namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Rate1 : ContentPage
    {
        #region Member Variables

        /// <summary>
        /// Each flag turns true on the first tap anywhere on its scale and is never set back to
        /// false on this page.
        /// </summary>
        private bool answered1 = false;
        private bool answered2 = false;
        /// <summary>
        /// Hold the last tapped value, 1 to 7, for each scale; they stay at the int default of 0
        /// until a button on that scale is tapped.
        /// </summary>
        int B1answer;
        int B2answer;

        #endregion

        public Rate1()
        {
            InitializeComponent();

            // Keeps the page's content inside the iOS safe area, clear of the notch and status
            // bar; other platforms ignore this call.
            this.On<iOS>().SetUseSafeArea(true);

            // The image is an embedded resource in the assembly that contains Rate1, so the string
            // must match its manifest resource name exactly.
            image1.Source = ImageSource.FromResource("Atest1.Images.Monument_Valley2_sm.jpg",
                typeof(Rate1).GetTypeInfo().Assembly);

            text0.Text = "We appreciate your commitment to protecting freedom by learning about misinformation.\n";
            text1.Text = "First, please complete the (optional) self-feedback.\n";
            text2.Text = "-Rate the stress you currently feel from (mis)information:\n";
            text3.Text = "-Rate how well you can currently handle information that's true, false, or biased.\n";
            text4.Text = "Your rating entries are only stored on this device and are not shared with anyone.\n";
            // Labels 5 to 7 caption the ends and middle of the first (stress) scale, and labels 8
            // to 10 do the same for the second scale.
            text5.Text = "Low stress";
            text6.Text = "High stress";
            text7.Text = "Medium stress";
            text8.Text = "Very low";
            text9.Text = "Very high";
            text10.Text = "Average";

            disclaimer.Text = "Disclaimer: Our goal is to teach users about information and misinformation, help spot stress, and improve decision-making. But we can't promise less stress or better life, health, and money choices. Use this free app knowing its limits and at your own risk (see Terms of Service).";

            continue1.Text = "Tap to continue";

            // Each button's label is the number its handler saves, so B1_n shows and stores n.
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

        }

        /// <summary>
        /// Every B1 handler follows the same three steps: mark the scale as answered, redraw the
        /// bar, then save the value.
        /// </summary>
        private void B1_1_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            // Bar rule: buttons 1 through n get width 3 and those above n get 0. For example,
            // tapping 5 outlines 1 to 5, and a later tap on 2 shrinks the outline to 1 and 2.
            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 0;
            B1_3.BorderWidth = 0;
            B1_4.BorderWidth = 0;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 1;
            // Runs on every tap, so the stored value is always the latest choice and overwrites
            // any earlier one, including one from a previous visit. If no button is tapped,
            // whatever was stored before is left unchanged.
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_2_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 0;
            B1_4.BorderWidth = 0;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 2;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_3_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 0;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 3;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_4_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 4;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_5_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 3;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 5;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_6_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 3;
            B1_6.BorderWidth = 3;
            B1_7.BorderWidth = 0;

            B1answer = 6;
            Preferences.Set("L0R1save", B1answer);
        }
        /// <summary>
        /// The top value, so all seven buttons end up outlined.
        /// </summary>
        private void B1_7_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }
                
            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 3;
            B1_6.BorderWidth = 3;
            B1_7.BorderWidth = 3;

            B1answer = 7;
            Preferences.Set("L0R1save", B1answer);
        }

        /// <summary>
        /// The second scale mirrors the first one exactly, using answered2, B2answer and the key
        /// "L0R2save".
        /// </summary>
        private void B2_1_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 0;
            B2_3.BorderWidth = 0;
            B2_4.BorderWidth = 0;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 1;
            // Kept under its own key, so the two scales never overwrite each other's saved rating.
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_2_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 0;
            B2_4.BorderWidth = 0;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 2;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_3_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 0;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 3;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_4_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 4;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_5_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 3;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 5;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_6_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 3;
            B2_6.BorderWidth = 3;
            B2_7.BorderWidth = 0;

            B2answer = 6;
            Preferences.Set("L0R2save", B2answer);
        }
        /// <summary>
        /// Top value of the second scale: all seven B2 buttons get width 3 before 7 is saved.
        /// </summary>
        private void B2_7_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }
                
            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 3;
            B2_6.BorderWidth = 3;
            B2_7.BorderWidth = 3;

            B2answer = 7;
            Preferences.Set("L0R2save", B2answer);
        }

        /// <summary>
        /// Nothing is saved here, because each rating was already written when its button was
        /// tapped.
        /// </summary>
        private async void continue1_Clicked(object sender, EventArgs e)
        {
            // App.Back_button is a shared static value, and it is set to 0 before Level1_1 is
            // opened.
            App.Back_button = 0;
            // Setting these fields to null clears only this class's references. The controls
            // themselves stay in the page's layout tree, and the rating handlers above would
            // dereference null if they ran on this instance afterwards.
            image1 = null;

            B1_1 = null;
            B1_2 = null;
            B1_3 = null;
            B1_4 = null;
            B1_5 = null;
            B1_6 = null;
            B1_7 = null;
            B2_1 = null;
            B2_2 = null;
            B2_3 = null;
            B2_4 = null;
            B2_5 = null;
            B2_6 = null;
            B2_7 = null;

            text1 = null;
            text2 = null;
            text3 = null;
            text4 = null;
            text5 = null;
            text6 = null;
            text7 = null;
            text8 = null;
            text9 = null;
            text10 = null;
            // text0 and disclaimer are not in this list, so their fields keep their references.
            continue1 = null;
            // The new page is pushed onto the modal stack above this one, with no transition
            // animation because the second argument is false. This page stays underneath it.
            await Navigation.PushModalAsync(new Level1_1(), false);
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the hardware back button does not pop
        /// this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
