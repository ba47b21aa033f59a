/*
 * Fills the quiz page from one row of the shared table question_answ, chosen by App.Qcount, and
 * clears it afterwards. FillPage reads fixed columns of that row: 0 for the question, 6 and 7 for
 * the button labels, 1 to 5 for the resource labels, 15 for an image name and 16 for a category
 * code. It also resets the answer styling, the answered flag and the header text. NullAll blanks
 * the controls' contents, while NullComplete drops the control and table references, so FillPage
 * cannot run after it.
 */
using Microcharts;
using SkiaSharp;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Level1_1 : ContentPage
    {
        int corrAnsw;
        /// <summary>
        /// Set back to false by FillPage each time a new question is shown.
        /// </summary>
        bool answered = false;

        public void FillPage()
        {
            this.HighlightNot(this.question_answ[App.Qcount, 0], this.question);
            this.butansw1.Text = this.question_answ[App.Qcount, 6];
            this.butansw2.Text = this.question_answ[App.Qcount, 7];
            string str = this.question_answ[App.Qcount, 1];
            if (App.Revisit1 == 1)
            {
                this.exitQ.Text = "";
            }
            
            if (str != null)
            {
                // Right-pads with spaces to 15 characters: "Paris" (5) gains 10 spaces, longer
                // text is left as is, and null goes to the label unchanged.
                while (str.Length < 15)
                {
                    str += " ";
                }
            }
            this.resource1.Text = str;
            str = this.question_answ[App.Qcount, 2];
            if (str != null)
            {
                while (str.Length < 15)
                {
                    str += " ";
                }
            }
            this.resource2.Text = str;
            // Columns 3 to 5 are assigned without padding.
            this.resource3.Text = this.question_answ[App.Qcount, 3];
            this.resource4.Text = this.question_answ[App.Qcount, 4];
            this.resource5.Text = this.question_answ[App.Qcount, 5];
            // Restores the plain answer style and weight so that the highlighting from the
            // previous answer does not carry over.
            this.butansw1.Style = (Style)Application.Current.Resources["SButtonanswer"];
            this.butansw2.Style = (Style)Application.Current.Resources["SButtonanswer"];
            this.butansw1.FontAttributes = FontAttributes.None;
            this.butansw2.FontAttributes = FontAttributes.None;
            this.advance1.Text = "                             ";
            this.questLevel.Text ="🟨 ";
            this.questLevel.Text += "Quiz ";
            this.questLevel.Text += this.level.ToString("D");
            this.questLevel.Text += ", question ";
            // question_numb is one-based, so Qcount 0 shows "question 1 of N", where N is
            // App.quest_Easy_tot.
            this.question_numb = App.Qcount + 1;
            this.questLevel.Text += this.question_numb.ToString("D");
            this.questLevel.Text += " of ";
            this.questLevel.Text += App.quest_Easy_tot.ToString("D");
            this.questLevel.Text += ": ";
            this.answered = false;
            // When App.Back_button is 1, the page shows "Free retry" and hides the back arrow;
            // otherwise it clears the result and shows the arrow.
            if (App.Back_button == 1)
            {
                this.result.Text = "Free retry";
                this.result.TextColor = Color.DeepSkyBlue;
                this.back_1.Text = "";
            }
            else
            {
                this.result.Text = "";
                this.back_1.Text = "◁";
            }
            // Only the codes "1" to "4" set the category, and any other value leaves the previous
            // category text and style in place.
            if (this.question_answ[App.Qcount, 16] == "1")
            {
                this.category.Text = App.Category1;
                this.category.Style = (Style)Application.Current.Resources["SCategory1"];
            }
            else if (this.question_answ[App.Qcount, 16] == "2")
            {
                this.category.Text = App.Category2;
                this.category.Style = (Style)Application.Current.Resources["SCategory2"];
            }
            else if (this.question_answ[App.Qcount, 16] == "3")
            {
                this.category.Text = App.Category3;
                this.category.Style = (Style)Application.Current.Resources["SCategory3"];
            }
            else if (this.question_answ[App.Qcount, 16] == "4")
            { 
                this.category.Text = App.Category4;
                this.category.Style = (Style)Application.Current.Resources["SCategory4"];
            }
            // An empty or single-space name skips loading, and image1.Source is not changed here
            // in that case.
            if (this.question_answ[App.Qcount, 15] != "" && this.question_answ[App.Qcount, 15] != " ")
            {
                // Builds the embedded resource name from the "Atest1.Images." prefix and the file
                // name, and looks it up in this class's assembly.
                this.image1.Source = ImageSource.FromResource("Atest1.Images." + this.question_answ[App.Qcount, 15], typeof(Level1_1).GetTypeInfo().Assembly);
            }
        }

        public void NullAll()
        {
            this.image1.Source = null;
            this.question.Text = null;
            this.butansw1.Text = null;
            this.butansw2.Text = null;
            this.resource1.Text = null;
            this.resource2.Text = null;
            this.resource3.Text = null;
            this.resource4.Text = null;
            this.resource5.Text = null;
            this.advance1.Text = null;
            this.questLevel.Text = null;
            this.result.Text = null;
            this.category.Text = null;
            this.advance1.Text = null;
            this.explanation.Text = null;
            // FormattedText is cleared as well as Text, because the explanation can hold formatted
            // content.
            this.explanation.FormattedText = null;
        }

        /// <summary>
        /// Sets the references themselves to null, including question_answ, so any later FillPage
        /// or NullAll call dereferences null.
        /// </summary>
        public void NullComplete()
        {
            this.image1 = null;
            this.question = null;
            this.butansw1 = null;
            this.butansw2 = null;
            this.resource1 = null;
            this.resource2 = null;
            this.resource3 = null;
            this.resource4 = null;
            this.resource5 = null;
            this.advance1 = null;
            this.questLevel = null;
            this.result = null;
            this.category = null;
            this.advance1 = null;
            this.explanation = null;
            this.question_answ = null;
        }
    }
}
