/*
 * Shows one question of a quiz level on this page, reading every value from row App.Qcount of the
 * question_answ table. FillPage reads the question (column 0), the resources (1–5), the five
 * answer choices (6–10), an image name (22) and a category code (23). It also resets the button
 * and label styles, the per-choice answer flags and the header text. NullAll blanks the displayed
 * values so a new question does not show leftovers, and NullComplete drops the references to the
 * controls and to the table.
 */
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Level13_1 : ContentPage
    {
        /// <summary>
        /// count and corrAnsw are instance fields, so they keep their values across repeated
        /// FillPage calls on the same page object.
        /// </summary>
        int count, corrAnsw;
        /// <summary>
        /// One flag per answer choice plus an overall flag; FillPage sets all six to false so no
        /// selection carries over from the previous question.
        /// </summary>
        bool answered1, answered2, answered3, answered4, answered5, answered;

        /// <summary>
        /// Reads the current row only through App.Qcount, so that index must already point at a
        /// valid row, and the controls must not have been nulled by NullComplete, or the first
        /// property access throws.
        /// </summary>
        public void FillPage()
        {
            HighlightNot(question_answ[App.Qcount, 0], question);
            answ1.Text = question_answ[App.Qcount, 6];
            answ2.Text = question_answ[App.Qcount, 7];
            answ3.Text = question_answ[App.Qcount, 8];
            answ4.Text = question_answ[App.Qcount, 9];
            answ5.Text = question_answ[App.Qcount, 10];
            // if it is not free quiz (i.e., incomplete is visible) remove it from exit text
            if (App.Revisit1 == 1)
            {
                exitQ.Text = "";
            }

            // length check
            string temp1 = question_answ[App.Qcount, 1];
            // A null resource is passed through unchanged; otherwise spaces are appended until the
            // text is 15 characters long, so "Map" (3 characters) gets 12 trailing spaces and a
            // 20-character text is left as is.
            if (temp1 != null)
            {
                while (temp1.Length < 15)
                {
                    temp1 += " ";
                }
            }
            resource1.Text = temp1;
            string temp2 = question_answ[App.Qcount, 2];
            if (temp2 != null)
            {
                while (temp2.Length < 15)
                {
                    temp2 += " ";
                }
            }
            resource2.Text = temp2;
            // Only the first two resources are padded; the other three are shown exactly as
            // stored.
            resource3.Text = question_answ[App.Qcount, 3];
            resource4.Text = question_answ[App.Qcount, 4];
            resource5.Text = question_answ[App.Qcount, 5];

            // apply styles 
            butansw1.Style = (Style)Application.Current.Resources["SMultibutton"];
            butansw2.Style = (Style)Application.Current.Resources["SMultibutton"];
            butansw3.Style = (Style)Application.Current.Resources["SMultibutton"];
            butansw4.Style = (Style)Application.Current.Resources["SMultibutton"];
            butansw5.Style = (Style)Application.Current.Resources["SMultibutton"];
            answ1.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ2.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ3.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ4.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ5.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            submit1.Style = (Style)Application.Current.Resources["AdvanceButton"];

            // clear previous texts
            butansw1.Text = "";
            butansw2.Text = "";
            butansw3.Text = "";
            butansw4.Text = "";
            butansw5.Text = "";
            text1.Text = "Select one or more answer choices:";
            text2.Text = "Resources:";
            advance1.Text = "                             ";

            // if already has attempted and it is free retry
            if (App.Back_button == 1)
            {
                result.Text = "Free retry";
                result.TextColor = Color.DeepSkyBlue;
                back_1.Text = "";
            }
            // if is all right put back "Back" otherwise activate "Free Retry"
            else
            {
                result.Text = "";
                back_1.Text = "◁";
            }

            // choice declaration 
            submit1.Text = "Submit answer";
            answered1 = false;
            answered2 = false;
            answered3 = false;
            answered4 = false;
            answered5 = false;
            answered = false;

            // Category choice
            if (question_answ[App.Qcount, 23] == "1")
            {
                category.Text = App.Category1;
                category.Style = (Style)Application.Current.Resources["SCategory1"];
            }
            if (question_answ[App.Qcount, 23] == "2")
            {
                category.Text = App.Category2;
                category.Style = (Style)Application.Current.Resources["SCategory2"];
            }
            if (question_answ[App.Qcount, 23] == "3")
            {
                category.Text = App.Category3;
                category.Style = (Style)Application.Current.Resources["SCategory3"];
            }
            if (question_answ[App.Qcount, 23] == "4")
            {
                category.Text = App.Category4;
                category.Style = (Style)Application.Current.Resources["SCategory4"];
            }

            // Add images whenever available
            if (question_answ[App.Qcount, 22] != "" && question_answ[App.Qcount, 22] != " ")
            {
                // The embedded resource name is "Atest1.Images." followed by the stored file name,
                // looked up in the assembly that contains Level1_1.
                image1.Source = ImageSource.FromResource("Atest1.Images." + question_answ[App.Qcount, 22], typeof(Level1_1).GetTypeInfo().Assembly);
            }

            // display on top header "Quiz: , question: of ..."
            questLevel.Text = "🟥 ";
            questLevel.Text += "Quiz ";
            questLevel.Text += level.ToString("D");
            questLevel.Text += ", question ";
            // Qcount is zero-based, so question_numb is one higher; with Qcount 0 and
            // quest_Hard_tot 10 the header ends in "question 1 of 10: ".
            question_numb = App.Qcount + 1;
            questLevel.Text += question_numb.ToString("D");
            questLevel.Text += " of ";
            questLevel.Text += App.quest_Hard_tot.ToString("D");
            questLevel.Text += ": ";
        }


        // well this page is constantly reshown to display next question
        // to avoid that previous state remains shown, we need to reset all values
        public void NullAll()
        {
            // Setting both Text and FormattedText to null on explanation clears it whichever of
            // the two was used to fill it.
            image1.Source = null;
            question.Text = null;
            butansw1.Text = null;
            butansw2.Text = null;
            butansw3.Text = null;
            butansw4.Text = null;
            butansw5.Text = null;
            answ1.Text = null;
            answ2.Text = null;
            answ3.Text = null;
            answ4.Text = null;
            answ5.Text = null;
            resource1.Text = null;
            resource2.Text = null;
            resource3.Text = null;
            resource4.Text = null;
            resource5.Text = null;
            advance1.Text = null;
            questLevel.Text = null;
            result.Text = null;
            category.Text = null;
            back_1.Text = null;
            explanation.Text = null;
            explanation.FormattedText = null;
            text1.Text = null;
            text2.Text = null;
        }

        // null all when going back bc otherwise app slows crashes
        public void NullComplete()
        {
            // After this every control field and question_answ are null, so FillPage or NullAll
            // called on the same instance afterwards would throw a NullReferenceException.
            image1 = null;
            question = null;
            butansw1 = null;
            butansw2 = null;
            butansw3 = null;
            butansw4 = null;
            butansw5 = null;
            answ1 = null;
            answ2 = null;
            answ3 = null;
            answ4 = null;
            answ5 = null;
            resource1 = null;
            resource2 = null;
            resource3 = null;
            resource4 = null;
            resource5 = null;
            advance1 = null;
            questLevel = null;
            result = null;
            category = null;
            back_1 = null;
            explanation = null;
            question_answ = null;
            text1 = null;
            text2 = null;
        }
    }
}
