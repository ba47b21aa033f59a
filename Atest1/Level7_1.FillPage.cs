/*
 * Fills a quiz page from one row of the two-dimensional question_answ table, chosen by App.Qcount,
 * and clears or releases that page's content again. FillPage reads the row's columns in a fixed
 * layout: 0 is the question, 1–5 are resources, 6–10 are answers, 18 is an image resource name and
 * 19 is a category code. It also resets the answer buttons to their default look. NullAll blanks
 * what is shown but keeps the controls, so FillPage can fill them again. NullComplete sets the
 * control fields and the table to null, so calling FillPage or NullAll after it throws
 * NullReferenceException.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reflection;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Level7_1 : ContentPage
    {
        int count = 0; int corrAnsw; bool answered;
        public void FillPage()
        {
            HighlightNot(question_answ[App.Qcount, 0], question);
            text1.Text = "Resources:";
            // When App.Revisit1 is 1, exitQ is blanked; otherwise its text is left as it was.
            if (App.Revisit1 == 1)
            {
                exitQ.Text = "";
            }
            answ1.Text = question_answ[App.Qcount, 6];
            answ2.Text = question_answ[App.Qcount, 7];
            answ3.Text = question_answ[App.Qcount, 8];
            answ4.Text = question_answ[App.Qcount, 9];
            answ5.Text = question_answ[App.Qcount, 10];
            String tmp = question_answ[App.Qcount, 1];
            // Only the first two resources are right-padded with spaces to at least 15 characters.
            // For example, "Map" (3 characters) gets 12 spaces, while a string of 15 or more
            // characters is unchanged. A null cell stays null instead of being padded.
            if (tmp != null)
            {
                while (tmp.Length < 15)
                    tmp = tmp + " ";
            }
            resource1.Text = tmp;
            tmp = question_answ[App.Qcount, 2];
            if (tmp != null)
            {
                while (tmp.Length < 15)
                    tmp = tmp + " ";
            }
            resource2.Text = tmp;
            resource3.Text = question_answ[App.Qcount, 3];
            resource4.Text = question_answ[App.Qcount, 4];
            resource5.Text = question_answ[App.Qcount, 5];
            // Styles, letters and font attributes are set again on every fill, which overwrites
            // any style the buttons and answer labels had before. Each lookup uses the
            // ResourceDictionary indexer, which throws if the key is missing from the application
            // resources.
            butansw1.Style = (Style)Application.Current.Resources["SButtonanswer"];
            butansw2.Style = (Style)Application.Current.Resources["SButtonanswer"];
            butansw3.Style = (Style)Application.Current.Resources["SButtonanswer"];
            butansw4.Style = (Style)Application.Current.Resources["SButtonanswer"];
            butansw5.Style = (Style)Application.Current.Resources["SButtonanswer"];
            answ1.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ2.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ3.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ4.Style = (Style)Application.Current.Resources["SMainTextLabel"];
            answ5.Style = (Style)Application.Current.Resources["SMainTextLabel"];

            butansw1.Text = "A";
            butansw2.Text = "B";
            butansw3.Text = "C";
            butansw4.Text = "D";
            butansw5.Text = "E";

            butansw1.FontAttributes = FontAttributes.None;
            butansw2.FontAttributes = FontAttributes.None;
            butansw3.FontAttributes = FontAttributes.None;
            butansw4.FontAttributes = FontAttributes.None;
            butansw5.FontAttributes = FontAttributes.None;

            advance1.Text = "                             ";
            // App.Back_button equal to 1 shows "Free retry" in DeepSkyBlue and hides the back
            // arrow. Any other value clears the result text and shows the arrow.
            if (App.Back_button == 1)
            {
                result.Text = "Free retry";
                result.TextColor = Color.DeepSkyBlue;
                back_1.Text = "";
            }
            else
            {
                result.Text = "";
                back_1.Text = "◁";
            }
            // Codes "1" to "4" select the matching App.CategoryN text and SCategoryN style. Any
            // other value, null included, leaves the category label's text and style untouched.
            if (question_answ[App.Qcount, 19] == "1")
            {
                category.Text = App.Category1;
                category.Style = (Style)Application.Current.Resources["SCategory1"];
            }
            else
            {
                if (question_answ[App.Qcount, 19] == "2")
                {
                    category.Text = App.Category2;
                    category.Style = (Style)Application.Current.Resources["SCategory2"];
                }
                else
                {
                    if (question_answ[App.Qcount, 19] == "3")
                    {
                        category.Text = App.Category3;
                        category.Style = (Style)Application.Current.Resources["SCategory3"];
                    }
                    else
                    {
                        if (question_answ[App.Qcount, 19] == "4")
                        {
                            category.Text = App.Category4;
                            category.Style = (Style)Application.Current.Resources["SCategory4"];
                        }
                    }
                }
            }

            // The image is loaded only when column 18 is neither empty nor a single space. It is
            // read as an embedded resource under "Atest1.Images." from the assembly that contains
            // Level1_1. In every other case image1 keeps whatever source it already had.
            if (question_answ[App.Qcount, 18] != "" && question_answ[App.Qcount, 18] != " ")
            {
                image1.Source = ImageSource.FromResource("Atest1.Images." + question_answ[App.Qcount, 18], typeof(Level1_1).GetTypeInfo().Assembly);
            }
            // Builds the header piece by piece. For example, level 2, App.Qcount 0 and
            // App.quest_Medium_tot 10 give "🟩 Quiz 2, question 1 of 10: ". The question number is
            // the zero-based Qcount plus one, and "D" formats it as a plain decimal integer.
            questLevel.Text = "🟩 ";
            questLevel.Text = questLevel.Text + "Quiz ";
            questLevel.Text = questLevel.Text + level.ToString("D");
            questLevel.Text = questLevel.Text + ", question ";
            question_numb = App.Qcount + 1;
            questLevel.Text = questLevel.Text + question_numb.ToString("D");
            questLevel.Text = questLevel.Text + " of ";
            questLevel.Text = questLevel.Text + App.quest_Medium_tot.ToString("D");
            questLevel.Text = questLevel.Text + ": ";
        }
        /// <summary>
        /// Clears displayed content only, leaving the elements in place. For explanation, both Text
        /// and FormattedText are cleared.
        /// </summary>
        public void NullAll()
        {
            image1.Source = null;
            question.Text = null;
            answ1.Text = null;
            answ2.Text = null;
            answ3.Text = null;
            answ4.Text = null;
            answ5.Text = null;
            text1.Text = null;
            butansw1.Text = null;
            butansw2.Text = null;
            butansw3.Text = null;
            butansw4.Text = null;
            butansw5.Text = null;
            resource1.Text = null;
            resource2.Text = null;
            resource3.Text = null;
            resource4.Text = null;
            resource5.Text = null;
            advance1.Text = null;
            questLevel.Text = null;
            result.Text = null;
            back_1.Text = null;
            category.Text = null;
            explanation.Text = null;
            explanation.FormattedText = null;
            return;
        }
        /// <summary>
        /// Drops the references to the page elements and to the question table. Nothing else in
        /// this file can run after this call.
        /// </summary>
        public void NullComplete()
        {
            image1 = null;
            question = null;
            answ1 = null;
            answ2 = null;
            answ3 = null;
            answ4 = null;
            answ5 = null;
            text1 = null;
            butansw1 = null;
            butansw2 = null;
            butansw3 = null;
            butansw4 = null;
            butansw5 = null;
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
            return;
        }
    }
}
