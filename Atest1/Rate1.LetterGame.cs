/*
 * Runs a two-phase letter puzzle on a Xamarin.Forms page. The seven B1 buttons show the letters of
 * one row of array, and the seven B2 buttons act as answer slots, where a single space marks an
 * empty slot. While image1 has no source, clicking a B1 button copies its row letter into the
 * first empty slot, and clicking a slot empties it again; continue1 then checks which row letters
 * are missing from the slots, sets image1 (which switches every handler into the second phase)
 * and, if any are missing, writes them into answer1 and refills the empty slots. In the second
 * phase the B1 buttons toggle between two styles, and continue1 compares the first button styled
 * SButtonanswer with answer1: on a match it loads row tnum + 1 into the slots, otherwise it
 * restores the B1 letters, and both paths clear image1 to return to the first phase. The handlers
 * depend on the fields array, tnum, statictrack and theyethelper, and the constructor chooses
 * which controls to fill from the StyleId of the page content.
 */
using System;
using System.Xml.Serialization;
using Xamarin.Essentials;


using Microcharts;
using Entry = Microcharts.ChartEntry;
using Microcharts.Forms;

using Xamarin.Forms;
using SkiaSharp;

namespace Atest1
{
    public partial class Rate1 : ContentPage
    {

        public int BaseHeightScreen = 480;

        /// <summary>
        /// Builds the page, then fills either the B1 letter buttons or the B2 slots from array,
        /// depending on which layout the page content identifies through its StyleId.
        /// </summary>
        public Rate1()
        {
            InitializeComponent();

            // Get the name off the screen
          
                var viewSource = View;
            // View is cast with as, so the StyleId is only read when View is a ContentPage; the
            // resulting string picks one of the cases below, and any value not listed, including
            // null, goes to default.
            var test = (viewSource as ContentPage).Content.StyleId;
            // Keeps the StyleId in thestyle so it is still available after the constructor
            // returns.
            thestyle = test;

            // Every case indexes row tnum of array, or row 0 in default, so that row must hold at
            // least 7 strings, 8 for continue3 and 9 for continue2, or an IndexOutOfRangeException
            // is thrown.
            switch (test)
            {
                // continue1 and continue99 do the same thing: columns 0 to 6 of the row go onto
                // B1_1 to B1_7 in order, so button k always shows column k - 1.
                case "continue1":
                    B1_1.Text = array[tnum][0];
                    B1_2.Text = array[tnum][1];
                    B1_3.Text = array[tnum][2];
                    B1_4.Text = array[tnum][3];
                    B1_5.Text = array[tnum][4];
                    B1_6.Text = array[tnum][5];
                    B1_7.Text = array[tnum][6];
                    break;
                // continue2 fills the answer slots rather than the letter buttons, and also sets
                // answer1 from column 7 and alettertext from column 8, the same columns
                // continue1_Clicked later reads from row tnum + 1.
                case "continue2":
                    B2_1.Text = array[tnum][0];
                    B2_2.Text = array[tnum][1];
                    B2_3.Text = array[tnum][2];
                    B2_4.Text = array[tnum][3];
                    B2_5.Text = array[tnum][4];
                    B2_6.Text = array[tnum][5];
                    B2_7.Text = array[tnum][6];
                    answer1.Text = array[tnum][7];
                    alettertext.Text = array[tnum][8];
                    break;
                // Same as continue2 except that alettertext is not touched and keeps the text it
                // already had.
                case "continue3":
                    B2_1.Text = array[tnum][0];
                    B2_2.Text = array[tnum][1];
                    B2_3.Text = array[tnum][2];
                    B2_4.Text = array[tnum][3];
                    B2_5.Text = array[tnum][4];
                    B2_6.Text = array[tnum][5];
                    B2_7.Text = array[tnum][6];
                    answer1.Text = array[tnum][7];
                    break;
                case "continue99":
                    B1_1.Text = array[tnum][0];
                    B1_2.Text = array[tnum][1];
                    B1_3.Text = array[tnum][2];
                    B1_4.Text = array[tnum][3];
                    B1_5.Text = array[tnum][4];
                    B1_6.Text = array[tnum][5];
                    B1_7.Text = array[tnum][6];
                    break;
                // Falls back to row 0 whatever tnum holds, filling only the B1 letter buttons.
                default:
                    B1_1.Text = array[0][0];
                    B1_2.Text = array[0][1];
                    B1_3.Text = array[0][2];
                    B1_4.Text = array[0][3];
                    B1_5.Text = array[0][4];
                    B1_6.Text = array[0][5];
                    B1_7.Text = array[0][6];
                    break;
            }
        }

        /// <summary>
        /// Chart event handler that shows the label and value of the entry whose value changed in
        /// an alert whose only button reads "Cancel"; it is async void so the alert can be awaited
        /// inside an event handler.
        /// </summary>
        private async void V_ValueChanged(object sender, Microcharts.ValueChangedEventArgs e)
        {
            await DisplayAlert(e.Entry.Label, e.Entry.Value.ToString(), "Cancel");
        }

        /// <summary>
        /// First phase: copies column 0 of row tnum into the first empty answer slot. Second phase:
        /// toggles B1_1 between the SButtonanswer and continuebutton styles.
        /// </summary>
        void B1_1_Clicked(System.Object sender, System.EventArgs e)
        {
            // Ends up as the index of the first slot whose text is exactly one space, or 7 when
            // every slot is taken.
            var options = 0;
            // image1 has no source during the first phase; continue1_Clicked sets it to move on
            // and clears it to come back.
            if (image1.Source == null)
            {
                // Each test passes only while options still equals that slot's index, so counting
                // stops at the first slot holding " ". Example: B2_1 = "P", B2_2 = " ", B2_3 = "Q"
                // gives options = 1, because the check on B2_3 expects options == 2. An empty
                // string counts as filled, not as empty.
                if (options == 0 && B2_1.Text != " ")
                {
                    options++;
                }
                if (options == 1 && B2_2.Text != " ")
                {
                    options++;
                }
                if (options == 2 && B2_3.Text != " ")
                {
                    options++;
                }
                if (options == 3 && B2_4.Text != " ")
                {
                    options++;
                }
                if (options == 4 && B2_5.Text != " ")
                {
                    options++;
                }
                if (options == 5 && B2_6.Text != " ")
                {
                    options++;
                }
                if (options == 6 && B2_7.Text != " ")
                {
                    options++;
                }

                // With options = 7 no case matches and the click does nothing, so a full set of
                // slots silently ignores further letters.
                switch (options)
                {
                    case 0:
                        // The letter comes from array rather than from B1_1.Text, so it is placed
                        // even after B1_1 has been blanked by a slot click, and repeated clicks
                        // place it again in the next empty slot.
                        B2_1.Text = array[tnum][0];
                        break;
                    case 1:
                        B2_2.Text = array[tnum][0];
                        break;
                    case 2:
                        B2_3.Text = array[tnum][0];
                        break;
                    case 3:
                        B2_4.Text = array[tnum][0];
                        break;
                    case 4:
                        B2_5.Text = array[tnum][0];
                        break;
                    case 5:
                        B2_6.Text = array[tnum][0];
                        break;
                    case 6:
                        B2_7.Text = array[tnum][0];
                        break;
                }
            }
            else
            {
                // The Style is compared with the object fetched from the application resources, so
                // any other style, including the initial one, becomes SButtonanswer on the first
                // click. Several buttons can carry SButtonanswer at once; continue1_Clicked only
                // checks the first of them in order B1_1 to B1_7.
                if (B1_1.Style == (Style)Application.Current.Resources["SButtonanswer"])
                {
                    B1_1.Style = (Style)Application.Current.Resources["continuebutton"];
                }
                else
                {
                    B1_1.Style = (Style)Application.Current.Resources["SButtonanswer"];
                }

            }





        }

        /// <summary>
        /// Same two-phase behaviour as B1_1_Clicked, for column 1 of row tnum and the B1_2 style.
        /// </summary>
        void B1_2_Clicked(System.Object sender, System.EventArgs e)
        {
            var options = 0;
            // continue 1
            if (image1.Source == null)
            {
                // The same first-empty-slot search as in B1_1_Clicked; it stops at the first slot
                // holding exactly " ".
                if (options == 0 && B2_1.Text != " ")
                {
                    options++;
                }
                if (options == 1 && B2_2.Text != " ")
                {
                    options++;
                }
                if (options == 2 && B2_3.Text != " ")
                {
                    options++;
                }
                if (options == 3 && B2_4.Text != " ")
                {
                    options++;
                }
                if (options == 4 && B2_5.Text != " ")
                {
                    options++;
                }
                if (options == 5 && B2_6.Text != " ")
                {
                    options++;
                }
                if (options == 6 && B2_7.Text != " ")
                {
                    options++;
                }

                // Places column 1 of row tnum; with all seven slots filled (options = 7) nothing
                // is written.
                switch (options)
                {
                    case 0:
                        B2_1.Text = array[tnum][1];
                        break;
                    case 1:
                        B2_2.Text = array[tnum][1];
                        break;
                    case 2:
                        B2_3.Text = array[tnum][1];
                        break;
                    case 3:
                        B2_4.Text = array[tnum][1];
                        break;
                    case 4:
                        B2_5.Text = array[tnum][1];
                        break;
                    case 5:
                        B2_6.Text = array[tnum][1];
                        break;
                    case 6:
                        B2_7.Text = array[tnum][1];
                        break;
                }
            }
            else
            // continue 2
            {
                // Second phase: flips B1_2 between the answer style and continuebutton, so two
                // clicks return it to continuebutton.
                if (B1_2.Style == (Style)Application.Current.Resources["SButtonanswer"])
                {
                    B1_2.Style = (Style)Application.Current.Resources["continuebutton"];
                }
                else
                {
                    B1_2.Style = (Style)Application.Current.Resources["SButtonanswer"];
                }

            }
        }

        /// <summary>
        /// Same two-phase behaviour as B1_1_Clicked, for column 2 of row tnum and the B1_3 style.
        /// </summary>
        void B1_3_Clicked(System.Object sender, System.EventArgs e)
        {
            var options = 0;
            if (image1.Source == null)
            {
                // Counts filled slots from B2_1 until the first one holding " "; for example, B2_1
                // and B2_2 filled and B2_3 empty gives options = 2.
                if (options == 0 && B2_1.Text != " ")
                {
                    options++;
                }
                if (options == 1 && B2_2.Text != " ")
                {
                    options++;
                }
                if (options == 2 && B2_3.Text != " ")
                {
                    options++;
                }
                if (options == 3 && B2_4.Text != " ")
                {
                    options++;
                }
                if (options == 4 && B2_5.Text != " ")
                {
                    options++;
                }
                if (options == 5 && B2_6.Text != " ")
                {
                    options++;
                }
                if (options == 6 && B2_7.Text != " ")
                {
                    options++;
                }
                // Writes column 2 into the slot found above; options = 7 matches no case.
                switch (options)
                {
                    case 0:
                        B2_1.Text = array[tnum][2];
                        break;
                    case 1:
                        B2_2.Text = array[tnum][2];
                        break;
                    case 2:
                        B2_3.Text = array[tnum][2];
                        break;
                    case 3:
                        B2_4.Text = array[tnum][2];
                        break;
                    case 4:
                        B2_5.Text = array[tnum][2];
                        break;
                    case 5:
                        B2_6.Text = array[tnum][2];
                        break;
                    case 6:
                        B2_7.Text = array[tnum][2];
                        break;
                }
            }
            else
            {
                // Second phase: toggles the B1_3 style used by continue1_Clicked to know which
                // letter the player chose.
                if (B1_3.Style == (Style)Application.Current.Resources["SButtonanswer"])
                {
                    B1_3.Style = (Style)Application.Current.Resources["continuebutton"];
                }
                else
                {
                    B1_3.Style = (Style)Application.Current.Resources["SButtonanswer"];
                }

            }
        }

        /// <summary>
        /// Same two-phase behaviour as B1_1_Clicked, for column 3 of row tnum and the B1_4 style.
        /// </summary>
        void B1_4_Clicked(System.Object sender, System.EventArgs e)
        {

            var options = 0;
            if (image1.Source == null)
            {
                // Finds the first slot holding " ", counting up from B2_1; later empty slots are
                // not considered.
                if (options == 0 && B2_1.Text != " ")
                {
                    options++;
                }
                if (options == 1 && B2_2.Text != " ")
                {
                    options++;
                }
                if (options == 2 && B2_3.Text != " ")
                {
                    options++;
                }
                if (options == 3 && B2_4.Text != " ")
                {
                    options++;
                }
                if (options == 4 && B2_5.Text != " ")
                {
                    options++;
                }
                if (options == 5 && B2_6.Text != " ")
                {
                    options++;
                }
                if (options == 6 && B2_7.Text != " ")
                {
                    options++;
                }

                // Puts column 3 of row tnum into that slot, or does nothing when all slots are
                // filled.
                switch (options)
                {
                    case 0:
                        B2_1.Text = array[tnum][3];
                        break;
                    case 1:
                        B2_2.Text = array[tnum][3];
                        break;
                    case 2:
                        B2_3.Text = array[tnum][3];
                        break;
                    case 3:
                        B2_4.Text = array[tnum][3];
                        break;
                    case 4:
                        B2_5.Text = array[tnum][3];
                        break;
                    case 5:
                        B2_6.Text = array[tnum][3];
                        break;
                    case 6:
                        B2_7.Text = array[tnum][3];
                        break;
                }
            }
            else
            {
                // Second phase: switches B1_4 between SButtonanswer and continuebutton.
                if (B1_4.Style == (Style)Application.Current.Resources["SButtonanswer"])
                {
                    B1_4.Style = (Style)Application.Current.Resources["continuebutton"];
                }
                else
                {
                    B1_4.Style = (Style)Application.Current.Resources["SButtonanswer"];
                }

            }
        }

        /// <summary>
        /// Same two-phase behaviour as B1_1_Clicked, for column 4 of row tnum and the B1_5 style.
        /// </summary>
        void B1_5_Clicked(System.Object sender, System.EventArgs e)
        {
            var options = 0;
            if (image1.Source == null)
            {
                // Same chained search for the first empty slot, stopping at the first " ".
                if (options == 0 && B2_1.Text != " ")
                {
                    options++;
                }
                if (options == 1 && B2_2.Text != " ")
                {
                    options++;
                }
                if (options == 2 && B2_3.Text != " ")
                {
                    options++;
                }
                if (options == 3 && B2_4.Text != " ")
                {
                    options++;
                }
                if (options == 4 && B2_5.Text != " ")
                {
                    options++;
                }
                if (options == 5 && B2_6.Text != " ")
                {
                    options++;
                }
                if (options == 6 && B2_7.Text != " ")
                {
                    options++;
                }

                // Writes column 4 of row tnum into the slot, taken from array and not from the
                // button text.
                switch (options)
                {
                    case 0:
                        B2_1.Text = array[tnum][4];
                        break;
                    case 1:
                        B2_2.Text = array[tnum][4];
                        break;
                    case 2:
                        B2_3.Text = array[tnum][4];
                        break;
                    case 3:
                        B2_4.Text = array[tnum][4];
                        break;
                    case 4:
                        B2_5.Text = array[tnum][4];
                        break;
                    case 5:
                        B2_6.Text = array[tnum][4];
                        break;
                    case 6:
                        B2_7.Text = array[tnum][4];
                        break;
                }
            }
            else
            {
                // Second phase: toggles the B1_5 style between the answer and continue styles.
                if (B1_5.Style == (Style)Application.Current.Resources["SButtonanswer"])
                {
                    B1_5.Style = (Style)Application.Current.Resources["continuebutton"];
                }
                else
                {
                    B1_5.Style = (Style)Application.Current.Resources["SButtonanswer"];
                }

            }
        }

        /// <summary>
        /// Same two-phase behaviour as B1_1_Clicked, for column 5 of row tnum and the B1_6 style.
        /// </summary>
        void B1_6_Clicked(System.Object sender, System.EventArgs e)
        {
            var options = 0;
            if (image1.Source == null)
            {
                // Counts filled slots up to the first one holding " ", giving options from 0 to 7.
                if (options == 0 && B2_1.Text != " ")
                {
                    options++;
                }
                if (options == 1 && B2_2.Text != " ")
                {
                    options++;
                }
                if (options == 2 && B2_3.Text != " ")
                {
                    options++;
                }
                if (options == 3 && B2_4.Text != " ")
                {
                    options++;
                }
                if (options == 4 && B2_5.Text != " ")
                {
                    options++;
                }
                if (options == 5 && B2_6.Text != " ")
                {
                    options++;
                }
                if (options == 6 && B2_7.Text != " ")
                {
                    options++;
                }

                // Places column 5 of row tnum into the slot found, if any.
                switch (options)
                {
                    case 0:
                        B2_1.Text = array[tnum][5];
                        break;
                    case 1:
                        B2_2.Text = array[tnum][5];
                        break;
                    case 2:
                        B2_3.Text = array[tnum][5];
                        break;
                    case 3:
                        B2_4.Text = array[tnum][5];
                        break;
                    case 4:
                        B2_5.Text = array[tnum][5];
                        break;
                    case 5:
                        B2_6.Text = array[tnum][5];
                        break;
                    case 6:
                        B2_7.Text = array[tnum][5];
                        break;
                }
            }
            else
            {
                // Second phase: toggles the B1_6 style checked by continue1_Clicked.
                if (B1_6.Style == (Style)Application.Current.Resources["SButtonanswer"])
                {
                    B1_6.Style = (Style)Application.Current.Resources["continuebutton"];
                }
                else
                {
                    B1_6.Style = (Style)Application.Current.Resources["SButtonanswer"];
                }

            }
        }

        /// <summary>
        /// Same two-phase behaviour as B1_1_Clicked, for column 6 of row tnum, the last letter
        /// column, and the B1_7 style.
        /// </summary>
        void B1_7_Clicked(System.Object sender, System.EventArgs e)
        {
            var options = 0;
            // continue 1
            if (image1.Source == null)
            {
                // Same first-empty-slot search over B2_1 to B2_7.
                if (options == 0 && B2_1.Text != " ")
                {
                    options++;
                }
                if (options == 1 && B2_2.Text != " ")
                {
                    options++;
                }
                if (options == 2 && B2_3.Text != " ")
                {
                    options++;
                }
                if (options == 3 && B2_4.Text != " ")
                {
                    options++;
                }
                if (options == 4 && B2_5.Text != " ")
                {
                    options++;
                }
                if (options == 5 && B2_6.Text != " ")
                {
                    options++;
                }
                if (options == 6 && B2_7.Text != " ")
                {
                    options++;
                }

                // Places column 6 of row tnum; columns 7 and 8 of the row are never placed by a
                // letter button.
                switch (options)
                {
                    case 0:
                        B2_1.Text = array[tnum][6];
                        break;
                    case 1:
                        B2_2.Text = array[tnum][6];
                        break;
                    case 2:
                        B2_3.Text = array[tnum][6];
                        break;
                    case 3:
                        B2_4.Text = array[tnum][6];
                        break;
                    case 4:
                        B2_5.Text = array[tnum][6];
                        break;
                    case 5:
                        B2_6.Text = array[tnum][6];
                        break;
                    case 6:
                        B2_7.Text = array[tnum][6];
                        break;
                }
            }
            else
            // continue 2
            {
                // Second phase: toggles B1_7 between SButtonanswer and continuebutton.
                if (B1_7.Style == (Style)Application.Current.Resources["SButtonanswer"])
                {
                    B1_7.Style = (Style)Application.Current.Resources["continuebutton"];
                }
                else
                {
                    B1_7.Style = (Style)Application.Current.Resources["SButtonanswer"];
                }

            }
        }

        /// <summary>
        /// Takes the letter back out of slot B2_1 by marking the slot empty and, in the first
        /// phase, blanking the first letter button with the same text; it works only while
        /// theyethelper is 0.
        /// </summary>
        void B2_1_Clicked(System.Object sender, System.EventArgs e)
        {
            // Any other value of theyethelper makes slot clicks do nothing in both phases.
            if (theyethelper == 0)
            {
                // The B1 buttons are checked in order B1_1 to B1_7 and only the first match is
                // handled. Example: if B1_2 and B1_5 both show "P" and the slot holds "P", B1_2 is
                // blanked and B1_5 keeps its text. A slot whose text matches no button is left
                // unchanged.
                if (B2_1.Text == B1_1.Text)
                {
                   
                    // Writing a single space is what lets the B1 handlers treat this slot as free
                    // again.
                    B2_1.Text = " ";
                    // The letter button is only blanked in the first phase; in the second phase
                    // the slot still empties but the B1 texts stay as they are.
                    if (image1.Source == null)
                    {
                        // Set to an empty string rather than " ", so a blanked button can never
                        // match an empty slot in the comparisons above.
                        B1_1.Text = "";
                    }


                }
                else if (B2_1.Text == B1_2.Text)
                {
             
                    B2_1.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_2.Text = "";
                    }


                }
                else if (B2_1.Text == B1_3.Text)
                {
               
                    B2_1.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_3.Text = "";
                    }


                }
                else if (B2_1.Text == B1_4.Text)
                {
           
                    B2_1.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_4.Text = "";
                    }


                }
                else if (B2_1.Text == B1_5.Text)
                {
          
                    B2_1.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_5.Text = "";
                    }


                }
                else if (B2_1.Text == B1_6.Text)
                {
             
                    B2_1.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_6.Text = "";
                    }


                }
                else if (B2_1.Text == B1_7.Text)
                {
            
                    B2_1.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_7.Text = "";
                    }


                }
            }
        }

        /// <summary>
        /// Same as B2_1_Clicked for slot B2_2: empties the slot and, in the first phase, blanks the
        /// first B1 button with the same text.
        /// </summary>
        void B2_2_Clicked(System.Object sender, System.EventArgs e)
        {
            if (theyethelper == 0)
            {
                // The first B1 button, in order, whose text equals the slot's text decides which
                // button is blanked.
                if (B2_2.Text == B1_1.Text)
                {
          
                    // Marks B2_2 empty with a single space, making it the target of the next
                    // letter click if it is the lowest empty slot.
                    B2_2.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_1.Text = "";
                    }


                }
                else if (B2_2.Text == B1_2.Text)
                {
              
                    B2_2.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_2.Text = "";
                    }


                }
                else if (B2_2.Text == B1_3.Text)
                {
            
                    B2_2.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_3.Text = "";
                    }


                }
                else if (B2_2.Text == B1_4.Text)
                {
              
                    B2_2.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_4.Text = "";
                    }


                }
                else if (B2_2.Text == B1_5.Text)
                {
            
                    B2_2.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_5.Text = "";
                    }


                }
                else if (B2_2.Text == B1_6.Text)
                {
               
                    B2_2.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_6.Text = "";
                    }


                }
                else if (B2_2.Text == B1_7.Text)
                {
               
                    B2_2.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_7.Text = "";
                    }


                }
            }
        }

        /// <summary>
        /// Same as B2_1_Clicked for slot B2_3, and likewise gated on theyethelper being 0.
        /// </summary>
        void B2_3_Clicked(System.Object sender, System.EventArgs e)
        {
            if (theyethelper == 0)
            {
                if (B2_3.Text == B1_1.Text)
                {
                   
                    // Empties the slot whichever phase is active; only the blanking of B1_1 below
                    // depends on image1.
                    B2_3.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_1.Text = "";
                    }


                }
                else if (B2_3.Text == B1_2.Text)
                {
               
                    B2_3.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_2.Text = "";
                    }


                }
                else if (B2_3.Text == B1_3.Text)
                {
              
                    B2_3.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_3.Text = "";
                    }


                }
                else if (B2_3.Text == B1_4.Text)
                {
               
                    B2_3.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_4.Text = "";
                    }


                }
                else if (B2_3.Text == B1_5.Text)
                {
               
                    B2_3.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_5.Text = "";
                    }


                }
                else if (B2_3.Text == B1_6.Text)
                {
                  
                    B2_3.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_6.Text = "";
                    }


                }
                else if (B2_3.Text == B1_7.Text)
                {
                 
                    B2_3.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_7.Text = "";
                    }


                }
            }
        }

        /// <summary>
        /// Same as B2_1_Clicked for slot B2_4.
        /// </summary>
        void B2_4_Clicked(System.Object sender, System.EventArgs e)
        {
            if (theyethelper == 0)
            {
                // Compares against B1_1 to B1_7 in turn and stops at the first equal text.
                if (B2_4.Text == B1_1.Text)
                {
               
                    B2_4.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_1.Text = "";
                    }


                }
                else if (B2_4.Text == B1_2.Text)
                {
               
                    B2_4.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_2.Text = "";
                    }


                }
                else if (B2_4.Text == B1_3.Text)
                {
             
                    B2_4.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_3.Text = "";
                    }


                }
                else if (B2_4.Text == B1_4.Text)
                {
               
                    B2_4.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_4.Text = "";
                    }


                }
                else if (B2_4.Text == B1_5.Text)
                {
               
                    B2_4.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_5.Text = "";
                    }


                }
                else if (B2_4.Text == B1_6.Text)
                {
                 
                    B2_4.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_6.Text = "";
                    }


                }
                else if (B2_4.Text == B1_7.Text)
                {
               
                    B2_4.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_7.Text = "";
                    }


                }
            }
        }

        /// <summary>
        /// Same as B2_1_Clicked for slot B2_5.
        /// </summary>
        void B2_5_Clicked(System.Object sender, System.EventArgs e)
        {
            if (theyethelper == 0)
            {
                if (B2_5.Text == B1_1.Text)
                {
                   
                    // The single space restores the empty marker that the B1 handlers search for.
                    B2_5.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_1.Text = "";
                    }


                }
                else if (B2_5.Text == B1_2.Text)
                {
                   
                    B2_5.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_2.Text = "";
                    }


                }
                else if (B2_5.Text == B1_3.Text)
                {
                  
                    B2_5.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_3.Text = "";
                    }


                }
                else if (B2_5.Text == B1_4.Text)
                {
               
                    B2_5.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_4.Text = "";
                    }


                }
                else if (B2_5.Text == B1_5.Text)
                {
               
                    B2_5.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_5.Text = "";
                    }


                }
                else if (B2_5.Text == B1_6.Text)
                {
                  
                    B2_5.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_6.Text = "";
                    }


                }
                else if (B2_5.Text == B1_7.Text)
                {
              
                    B2_5.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_7.Text = "";
                    }


                }
            }
        }

        /// <summary>
        /// Same as B2_1_Clicked for slot B2_6.
        /// </summary>
        void B2_6_Clicked(System.Object sender, System.EventArgs e)
        {
            if (theyethelper == 0)
            {

                if (B2_6.Text == B1_1.Text)
                {
                 
                    // Empties B2_6; the matching B1 button is blanked only while image1 has no
                    // source.
                    B2_6.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_1.Text = "";
                    }


                }
                else if (B2_6.Text == B1_2.Text)
                {
               
                    B2_6.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_2.Text = "";
                    }


                }
                else if (B2_6.Text == B1_3.Text)
                {
              
                    B2_6.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_3.Text = "";
                    }


                }
                else if (B2_6.Text == B1_4.Text)
                {
                   
                    B2_6.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_4.Text = "";
                    }


                }
                else if (B2_6.Text == B1_5.Text)
                {
               
                    B2_6.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_5.Text = "";
                    }


                }
                else if (B2_6.Text == B1_6.Text)
                {
             
                    B2_6.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_6.Text = "";
                    }


                }
                else if (B2_6.Text == B1_7.Text)
                {
                  
                    B2_6.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_7.Text = "";
                    }


                }
            }

        }

        /// <summary>
        /// Same as B2_1_Clicked for slot B2_7, the last slot the B1 handlers can fill.
        /// </summary>
        void B2_7_Clicked(System.Object sender, System.EventArgs e)
        {
            if (theyethelper == 0)
            {
                // First match wins, so with duplicate letters only the earliest B1 button showing
                // that letter is blanked.
                if (B2_7.Text == B1_1.Text)
                {
                  
                    B2_7.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_1.Text = "";
                    }


                }
                else if (B2_7.Text == B1_2.Text)
                {
                   
                    B2_7.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_2.Text = "";
                    }


                }
                else if (B2_7.Text == B1_3.Text)
                {
               
                    B2_7.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_3.Text = "";
                    }


                }
                else if (B2_7.Text == B1_4.Text)
                {
                   
                    B2_7.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_4.Text = "";
                    }


                }
                else if (B2_7.Text == B1_5.Text)
                {
                  
                    B2_7.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_5.Text = "";
                    }


                }
                else if (B2_7.Text == B1_6.Text)
                {
                    
                    B2_7.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_6.Text = "";
                    }


                }
                else if (B2_7.Text == B1_7.Text)
                {
                 
                    B2_7.Text = " ";
                    if (image1.Source == null)
                    {
                        B1_7.Text = "";
                    }


                }
            }
        }

        /// <summary>
        /// Checks the current step and moves between phases: in the second phase it judges the
        /// marked letter against answer1; in the first phase it finds the row letters missing from
        /// the slots and switches to the second phase.
        /// </summary>
        void continue1_Clicked(System.Object sender, System.EventArgs e)
        {
            // reorder is 0 when no B1 button carries SButtonanswer, 1 when the marked letter
            // equals answer1 and 2 when it does not.
            var reorder = 0;
            // reordered and reordered1 are both set only on a correct second-phase answer; they
            // keep the later blocks from resetting the letters or re-entering the first-phase
            // check in the same click.
            var reordered = 0;
            var reordered1 = 0;

            // Second phase, entered because an earlier click on this button set image1.
            if (image1.Source != null)
            {   // PART TWO

                // if button corresponding to the correct letter, then...



                if (B1_1.Style.Equals((Style)Application.Current.Resources["SButtonanswer"]))
                {
                    // Compares the row entry for the marked button, not the button's current text,
                    // with answer1; the comparison is an ordinal string equality.
                    if (array[tnum][0].Equals(answer1.Text))
                    {
                        reorder = 1;
                    }
                    else
                    {
                        reorder = 2;
                    }
                }
                else if (B1_2.Style.Equals((Style)Application.Current.Resources["SButtonanswer"]))
                {
                    if (array[tnum][1].Equals(answer1.Text))
                    {
                        reorder = 1;
                    }
                    else
                    {
                        reorder = 2;
                    }

                }
                else if (B1_3.Style.Equals((Style)Application.Current.Resources["SButtonanswer"]))
                {
                    if (array[tnum][2].Equals(answer1.Text))
                    {
                        reorder = 1;
                    }
                    else
                    {
                        reorder = 2;
                    }

                }
                else if (B1_4.Style.Equals((Style)Application.Current.Resources["SButtonanswer"]))
                {
                    if (array[tnum][3].Equals(answer1.Text))
                    {
                        reorder = 1;
                    }
                    else
                    {
                        reorder = 2;
                    }

                }
                else if (B1_5.Style.Equals((Style)Application.Current.Resources["SButtonanswer"]))
                {
                    if (array[tnum][4].Equals(answer1.Text))
                    {
                        reorder = 1;
                    }
                    else
                    {
                        reorder = 2;
                    }

                }
                else if (B1_6.Style.Equals((Style)Application.Current.Resources["SButtonanswer"]))
                {
                    if (array[tnum][5].Equals(answer1.Text))
                    {
                        reorder = 1;
                    }
                    else
                    {
                        reorder = 2;
                    }

                }
                else if (B1_7.Style.Equals((Style)Application.Current.Resources["SButtonanswer"]))
                {
                    if (array[tnum][6].Equals(answer1.Text))
                    {
                        reorder = 1;
                    }
                    else
                    {
                        reorder = 2;
                    }
                }
                // A correct answer clears image1, so every handler is back in the first phase
                // after this click.
                if (reorder == 1)
                {
                    image1.Source = null;
                    reordered = 1;

                    reordered1 = 1;


                }
                // A wrong answer clears the second image; the block below then resets the B1
                // letters and clears image1 as well.
                if (reorder == 2)
                {
                    image2.Source = null;


                }

            }
            // Only a correct second-phase answer reaches this block.
            if (reordered == 1)
            {

                // The slots are loaded from the next row, tnum + 1, which must exist and hold at
                // least 9 strings; tnum itself is not changed here.
                B2_1.Text = array[tnum + 1][0];
                B2_2.Text = array[tnum + 1][1];
                B2_3.Text = array[tnum + 1][2];
                B2_4.Text = array[tnum + 1][3];
                B2_5.Text = array[tnum + 1][4];
                B2_6.Text = array[tnum + 1][5];
                B2_7.Text = array[tnum + 1][6];
                // answer1 and alettertext come from columns 7 and 8 of the next row, the same
                // layout the continue2 case of the constructor uses.
                answer1.Text = array[tnum + 1][7];
                alettertext.Text = array[tnum + 1][8];
            }




            // Reached in the second phase when the answer was wrong or no button was marked;
            // image1 is still set because only a correct answer cleared it.
            if (image1.Source != null && reordered != 1)
            {
                image2.Source = null;
                // Restores every B1 letter from row tnum, undoing any blanking done by slot clicks
                // in the first phase; the slots themselves are left as they are.
                B1_1.Text = array[tnum][0];
                B1_2.Text = array[tnum][1];
                B1_3.Text = array[tnum][2];
                B1_4.Text = array[tnum][3];
                B1_5.Text = array[tnum][4];
                B1_6.Text = array[tnum][5];
                B1_7.Text = array[tnum][6];
                // Clearing image1 last returns the page to the first phase.
                image1.Source = null;
            }
            else
            {
                // Together with the branch above, this runs only when image1 had no source when
                // the click began, so it is the first-phase check.
                if (reordered1 != 1)
                {
                    // PART ONE
                    var rightanswer = 0;
                    // Collects the letters not found in any slot, in column order.
                    var rightanswerlabel = "";
                    // Setting image1 here is what switches the B1 and B2 handlers into their
                    // second-phase behaviour on later clicks.
                    image1.Source = ImageSource.FromFile("right_black_circle.png");
                    // Column 0 counts as found if any slot holds an equal string. A letter that
                    // appears twice in the row is satisfied by one slot, and extra or wrong
                    // letters in the slots are not penalised.
                    if (B2_1.Text == array[tnum][0] || B2_2.Text == array[tnum][0] || B2_3.Text == array[tnum][0] || B2_4.Text == array[tnum][0] || B2_5.Text == array[tnum][0] || B2_6.Text == array[tnum][0] || B2_7.Text == array[tnum][0])
                    {
                    }
                    else
                    {
                        // Any missing letter sets the second image; when every letter is found,
                        // image2 is not changed by this block.
                        image2.Source = ImageSource.FromFile("wrong_black_circle.png");
                        rightanswer = 1;
                        // Appends the current text of the matching B1 button, not the row entry.
                        // Example: if columns 2 and 5 are missing, the label becomes B1_3.Text
                        // followed by B1_6.Text.
                        rightanswerlabel = rightanswerlabel + B1_1.Text;
                    }
                    // Same presence test for column 1.
                    if (B2_1.Text == array[tnum][1] || B2_2.Text == array[tnum][1] || B2_3.Text == array[tnum][1] || B2_4.Text == array[tnum][1] || B2_5.Text == array[tnum][1] || B2_6.Text == array[tnum][1] || B2_7.Text == array[tnum][1])
                    {
                    }
                    else
                    {
                        image2.Source = ImageSource.FromFile("wrong_black_circle.png");
                        rightanswer = 1;
                        rightanswerlabel = rightanswerlabel + B1_2.Text;
                    }
                    // Same presence test for column 2.
                    if (B2_1.Text == array[tnum][2] || B2_2.Text == array[tnum][2] || B2_3.Text == array[tnum][2] || B2_4.Text == array[tnum][2] || B2_5.Text == array[tnum][2] || B2_6.Text == array[tnum][2] || B2_7.Text == array[tnum][2])
                    {
                    }
                    else
                    {
                        image2.Source = ImageSource.FromFile("wrong_black_circle.png");
                        rightanswer = 1;
                        rightanswerlabel = rightanswerlabel + B1_3.Text;
                    }
                    // Same presence test for column 3.
                    if (B2_1.Text == array[tnum][3] || B2_2.Text == array[tnum][3] || B2_3.Text == array[tnum][3] || B2_4.Text == array[tnum][3] || B2_5.Text == array[tnum][3] || B2_6.Text == array[tnum][3] || B2_7.Text == array[tnum][3])
                    {
                    }
                    else
                    {
                        image2.Source = ImageSource.FromFile("wrong_black_circle.png");
                        rightanswer = 1;
                        rightanswerlabel = rightanswerlabel + B1_4.Text;
                    }
                    // Same presence test for column 4.
                    if (B2_1.Text == array[tnum][4] || B2_2.Text == array[tnum][4] || B2_3.Text == array[tnum][4] || B2_4.Text == array[tnum][4] || B2_5.Text == array[tnum][4] || B2_6.Text == array[tnum][4] || B2_7.Text == array[tnum][4])
                    {
                    }
                    else
                    {
                        image2.Source = ImageSource.FromFile("wrong_black_circle.png");
                        rightanswer = 1;
                        rightanswerlabel = rightanswerlabel + B1_5.Text;
                    }
                    // Same presence test for column 5.
                    if (B2_1.Text == array[tnum][5] || B2_2.Text == array[tnum][5] || B2_3.Text == array[tnum][5] || B2_4.Text == array[tnum][5] || B2_5.Text == array[tnum][5] || B2_6.Text == array[tnum][5] || B2_7.Text == array[tnum][5])
                    {
                    }
                    else
                    {
                        image2.Source = ImageSource.FromFile("wrong_black_circle.png");
                        rightanswer = 1;
                        rightanswerlabel = rightanswerlabel + B1_6.Text;
                    }
                    // Same presence test for column 6, the last letter column.
                    if (B2_1.Text == array[tnum][6] || B2_2.Text == array[tnum][6] || B2_3.Text == array[tnum][6] || B2_4.Text == array[tnum][6] || B2_5.Text == array[tnum][6] || B2_6.Text == array[tnum][6] || B2_7.Text == array[tnum][6])
                    {
                    }
                    else
                    {
                        image2.Source = ImageSource.FromFile("wrong_black_circle.png");
                        rightanswer = 1;
                        rightanswerlabel = rightanswerlabel + B1_7.Text;
                    }


                    // When no letter is missing, answer1 keeps whatever text it had and the empty
                    // slots stay empty.
                    if (rightanswer == 1)
                    {
                        // The missing letters become answer1, the value the second phase compares
                        // the marked B1 letter against.
                        answer1.Text = rightanswerlabel;
                        // Each empty slot, in order B2_1 to B2_7, receives the row letter at
                        // statictrack, and statictrack then advances, wrapping from 7 back to 0.
                        // Example: statictrack = 5 with B2_2 and B2_4 empty gives B2_2 column 5
                        // and B2_4 column 6, leaving statictrack at 0.
                        if (B2_1.Text == " ")
                        {
                            // statictrack persists between clicks, so the next fill continues
                            // where this one stopped instead of starting again at column 0.
                            B2_1.Text = array[tnum][statictrack];
                            statictrack = statictrack + 1;
                            // Wrapping at 7 keeps the index within the seven letter columns 0 to 6
                            // and away from columns 7 and 8.
                            if (statictrack == 7)
                            {
                                statictrack = 0;
                            }
                        }
                        if (B2_2.Text == " ")
                        {
                            // Same fill-and-advance step for B2_2.
                            B2_2.Text = array[tnum][statictrack];
                            statictrack = statictrack + 1;
                            if (statictrack == 7)
                            {
                                statictrack = 0;
                            }
                        }
                        if (B2_3.Text == " ")
                        {
                            // Same fill-and-advance step for B2_3.
                            B2_3.Text = array[tnum][statictrack];
                            statictrack = statictrack + 1;
                            if (statictrack == 7)
                            {
                                statictrack = 0;
                            }
                        }
                        if (B2_4.Text == " ")
                        {
                            // Same fill-and-advance step for B2_4.
                            B2_4.Text = array[tnum][statictrack];
                            statictrack = statictrack + 1;
                            if (statictrack == 7)
                            {
                                statictrack = 0;
                            }
                        }
                        if (B2_5.Text == " ")
                        {
                            // Same fill-and-advance step for B2_5.
                            B2_5.Text = array[tnum][statictrack];
                            statictrack = statictrack + 1;
                            if (statictrack == 7)
                            {
                                statictrack = 0;
                            }
                        }
                        if (B2_6.Text == " ")
                        {
                            // Same fill-and-advance step for B2_6.
                            B2_6.Text = array[tnum][statictrack];
                            statictrack = statictrack + 1;
                            if (statictrack == 7)
                            {
                                statictrack = 0;
                            }
                        }
                        if (B2_7.Text == " ")
                        {
                            // Same fill-and-advance step for B2_7; after this, no slot holds a
                            // single space.
                            B2_7.Text = array[tnum][statictrack];
                            statictrack = statictrack + 1;
                            if (statictrack == 7)
                            {
                                statictrack = 0;
                            }
                        }




                    }
                }
            }





        }
    }
}
