using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microcharts;
using Microcharts.Forms;
using Xamarin.Essentials;

namespace Atest1
{
    public partial class Level1_1 : ContentPage
    {
        /// <summary>
        /// Single-choice answer: column 8 holds the number of the correct choice. The first tap
        /// locks the question for good.
        /// </summary>
        private void Answ1(object sender, EventArgs e)
        {
            //if pressed -> no touch to answers a second time
            if (!answered)
            {
                answered = true; //enable incremente question counter

                App.Question_number = question_numb; //update quesion counter

                back_1.Text = ""; //no back button after to answer has been presset

                butansw1.FontAttributes = FontAttributes.Bold;

                //check if it is correct answer
                if (question_answ[App.Qcount, 8] == "1")
                {
                    //loop of the question number, repeated questions -> not evaluated
                    if (App.Back_button == 0)
                    {
                        App.level1++;
                    }

                    // corrAnsw is set in both branches, so the total shown before the slash is the
                    // running score whether or not this answer counted.
                    corrAnsw = App.level1;

                    butansw1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerRight"];

                    result.TextColor = Color.ForestGreen;

                    result.Text = "Correct";
                }
                else//if not correct answer
                {
                    corrAnsw = App.level1;

                    butansw1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerWrong"];

                    result.TextColor = Color.Crimson;

                    result.Text = "Incorrect";

                    //which one is the correct answer -> mark as green
                    if (question_answ[App.Qcount, 8] == "2")
                    {
                        // Only choice 2 can be shown as the actual answer here; any other key
                        // value leaves no choice marked.
                        butansw2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                    }
                }

                //set explanation font size
                string rawExplanation = question_answ[App.Qcount, 9].TrimStart();
                // Column 9 holds the explanation text.
                FormattedString styledExplanation = new FormattedString();
                double fontSize = explanation.FontSize;

                // Example: "Explanation: Because X" gives a bold "Explanation:" followed by an
                // italic " Because X".
                if (rawExplanation.StartsWith("Explanation:"))
                {
                    styledExplanation.Spans.Add(new Span
                    {
                        Text = "Explanation:",
                        FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                        FontSize = fontSize
                    });

                    // The Substring keeps the space after the colon, so the two spans read as one
                    // sentence.
                    string restOfText = rawExplanation.Substring("Explanation:".Length);
                    if (!string.IsNullOrWhiteSpace(restOfText))
                    {
                        styledExplanation.Spans.Add(new Span
                        {
                            Text = restOfText,
                            FontAttributes = FontAttributes.Italic,
                            FontSize = fontSize
                        });
                    }
                }
                else
                {
                    styledExplanation.Spans.Add(new Span
                    {
                        Text = rawExplanation,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = fontSize
                    });
                }

                explanation.FormattedText = styledExplanation;

                //transform button from confirm to next question
                advance1.Text = App.Tapbutton;

                // Appends to the label text; the answered flag keeps this from running twice for
                // one question.
                if (App.Back_button == 0) //new to be shown
                {
                    if (App.Revisit1 == 1)
                    {
                        questLevel.Text += "revisited";
                    }
                    else
                    {
                        questLevel.Text += corrAnsw.ToString("D"); //count number of correct answers
                        questLevel.Text += "/"; //count number of correct answers
                        questLevel.Text += question_numb.ToString("D"); //update quesion counter
                    }
                }
                else
                {
                    questLevel.Text += "free retry";
                }
            }
        }

        /// <summary>
        /// Mirrors Answ1 with "2" as the key; the only choice that can be shown as actual is choice
        /// 1.
        /// </summary>
        private void Answ2(object sender, EventArgs e)
        {
            //if pressed -> no touch to answers a second time
            if (!answered)
            {
                answered = true; //enable incremente question counter

                App.Question_number = question_numb; //update quesion counter

                back_1.Text = ""; //no back button after to answer has been presset

                butansw2.FontAttributes = FontAttributes.Bold;

                //check if it is correct answer
                if (question_answ[App.Qcount, 8] == "2")
                {
                    //loop of the question number
                    if (App.Back_button == 0)
                    {
                        App.level1++;
                    }

                    corrAnsw = App.level1;

                    butansw2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerRight"];

                    result.TextColor = Color.ForestGreen;

                    result.Text = "Correct";
                }
                else//if not correct answer
                {
                    corrAnsw = App.level1;

                    butansw2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerWrong"];

                    result.TextColor = Color.Crimson;

                    result.Text = "Incorrect";

                    //which one is the correct answer -> mark as green
                    if (question_answ[App.Qcount, 8] == "1")
                    {
                        butansw1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                    }
                }

                //set explanation font size
                string rawExplanation = question_answ[App.Qcount, 9].TrimStart();
                FormattedString styledExplanation = new FormattedString();
                double fontSize = explanation.FontSize;

                if (rawExplanation.StartsWith("Explanation:"))
                {
                    styledExplanation.Spans.Add(new Span
                    {
                        Text = "Explanation:",
                        FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                        FontSize = fontSize
                    });

                    string restOfText = rawExplanation.Substring("Explanation:".Length);
                    if (!string.IsNullOrWhiteSpace(restOfText))
                    {
                        styledExplanation.Spans.Add(new Span
                        {
                            Text = restOfText,
                            FontAttributes = FontAttributes.Italic,
                            FontSize = fontSize
                        });
                    }
                }
                else
                {
                    styledExplanation.Spans.Add(new Span
                    {
                        Text = rawExplanation,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = fontSize
                    });
                }

                explanation.FormattedText = styledExplanation;

                //transform button from confirm to next question
                advance1.Text = App.Tapbutton;

                if (App.Back_button == 0) //new to be shown
                {
                    if (App.Revisit1 == 1)
                    {
                        questLevel.Text += "revisited";
                    }
                    else
                    {
                        questLevel.Text += corrAnsw.ToString("D"); //count number of correct answers
                        questLevel.Text += "/"; //count number of correct answers
                        questLevel.Text += question_numb.ToString("D"); //update quesion counter
                    }
                }
                else
                {
                    questLevel.Text += "free retry";
                }
            }
        }

        /// <summary>
        /// Acts only after an answer. Resetting Back_button lets the next question count toward the
        /// score again.
        /// </summary>
        private async void Advance1(object sender, EventArgs e)
        {
            //only works when answer selected and going to next question
            if (answered)
            {
                answered = false;

                App.Back_button = 0;

                if (App.Revisit1 == 0)
                {
                    // Qcount is zero-based, so with quest_Easy_tot at 20, Qcount 19 is the last
                    // question and leads to the end page.
                    if (App.Qcount + 1 != App.quest_Easy_tot) //not yet the end of available questions
                    {
                        //advance on counter quesitons
                        App.Qcount++;

                        //start over questions
                        NullAll();

                        //run subrutime to fill page 
                        FillPage();

                        // The same page is refilled for the next question, so it is scrolled back
                        // to the top.
                        await myScrollView.ScrollToAsync(0, 0, false);
                    }
                    else //final page (level 0)
                    {
                        //start over questions
                        NullAll();

                        await Navigation.PushModalAsync(new Level1_end(), false);
                    }
                }
                else
                {
                    // The revisit flag is cleared before leaving, because revisit mode covers a
                    // single question.
                    App.Revisit1 = 0;

                    //start over questions
                    NullAll();

                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                }
            }
        }

        //open online web pages
        private async void Resource1(object sender, EventArgs e)
        {
            // Columns 10–14 hold the resource links; "" or a single space means none. Any other
            // value must be an absolute URI, since new Uri throws otherwise.
            if (question_answ[App.Qcount, 10] != "" && question_answ[App.Qcount, 10] != " ")
            {
                Uri uri = new Uri(question_answ[App.Qcount, 10].TrimStart());
                await Launcher.OpenAsync(uri);
            }
        }

        private async void Resource2(object sender, EventArgs e)
        {
            if (question_answ[App.Qcount, 11] != "" && question_answ[App.Qcount, 11] != " ")
            {
                Uri uri = new Uri(question_answ[App.Qcount, 11].TrimStart());
                await Launcher.OpenAsync(uri);
            }
        }

        private async void Resource3(object sender, EventArgs e)
        {
            if (question_answ[App.Qcount, 12] != "" && question_answ[App.Qcount, 12] != " ")
            {
                Uri uri = new Uri(question_answ[App.Qcount, 12].TrimStart());
                await Launcher.OpenAsync(uri);
            }
        }

        private async void Resource4(object sender, EventArgs e)
        {
            if (question_answ[App.Qcount, 13] != "" && question_answ[App.Qcount, 13] != " ")
            {
                Uri uri = new Uri(question_answ[App.Qcount, 13].TrimStart());
                await Launcher.OpenAsync(uri);
            }
        }

        private async void Resource5(object sender, EventArgs e)
        {
            if (question_answ[App.Qcount, 14] != "" && question_answ[App.Qcount, 14] != " ")
            {
                Uri uri = new Uri(question_answ[App.Qcount, 14].TrimStart());
                await Launcher.OpenAsync(uri);
            }
        }

        /// <summary>
        /// Always returns true so the platform never pops this page itself. Back works only before
        /// answering and only once in a row, because Back_button stays 1 until Advance1 clears it.
        /// </summary>
        protected override bool OnBackButtonPressed() //general
        {
            //preventof multiple pressures
            if (!answered && App.Back_button != 1)
            {
                if (App.Qcount > 0) //jump to previous question
                {
                    App.Qcount--;

                    App.Back_button = 1;

                    if (App.Revisit1 == 0)
                    {
                        //start over questions
                        NullAll();

                        //run subrutime to fill page 
                        FillPage();
                    }
                    else
                    {
                        //core updates to be done
                        NullComplete();
                        Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                    }
                }
                else if (App.Revisit1 == 1) //revistit question -> return to all question
                {    
                    //core updates to be done
                    NullComplete();

                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());

                }
                else //back to start menu
                {
                    //start over core elements
                    NullComplete();

                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new PageThree());
                }
            }

            return true;
        }

        /// <summary>
        /// On-screen back button; duplicates OnBackButtonPressed and must be kept in step with it.
        /// </summary>
        private async void Back1(object sender, EventArgs e)
        {
            //preventof multiple pressures
            if (!answered && App.Back_button != 1)
            {
                if (App.Qcount > 0) //jump to previous question
                {
                    App.Qcount--;

                    App.Back_button = 1;

                    if (App.Revisit1 == 0)
                    {
                        //start over questions
                        NullAll();

                        //run subrutime to fill page 
                        FillPage();
                    }
                    else
                    {
                        //core updates to be done
                        NullComplete();
                        Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                    }
                }
                else if (App.Revisit1 == 1) //revistit question -> return to all question
                {    
                    //core updates to be done
                    NullComplete();

                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                }
                else //back to start menu
                {
                    //start over core elements
                    NullComplete();

                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new PageThree());
                }
            }
        }

        //highlight the word "not"
        public void HighlightNot(string inputText, Label label)
        {
            var formattedString = new FormattedString();
            double fontSize = label.FontSize;

            // The capture group makes Split keep each whole-word "not" as its own part so it can
            // be italicised. Example: "Which is NOT true" gives "Which is ", "NOT", " true";
            // "nothing" is not split.
            foreach (var part in System.Text.RegularExpressions.Regex.Split(inputText, @"(\bnot\b)", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                if (string.Equals(part, "not", StringComparison.OrdinalIgnoreCase))
                {
                    formattedString.Spans.Add(new Span
                    {
                        Text = part,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = fontSize
                    });
                }
                else
                {
                    formattedString.Spans.Add(new Span
                    {
                        Text = part,
                        FontSize = fontSize
                    });
                }
            }

            label.FormattedText = formattedString;
        }

        //exit behaviour button
        private async void OnExitTapped(object sender, EventArgs e)
        {
            string action = await DisplayActionSheet(
                "Quiz paused",   // Title
                "Cancel",        // Cancel
                null,            // Destruction (null to avoid system enforced 'red buttons')
                "🔁 Resume quiz", "❌ Exit quiz", "🔄 Restart quiz");

            // The case strings must match the button labels exactly; Cancel or dismissing the
            // sheet matches no case and does nothing.
            switch (action)
            {
                case "❌ Exit quiz":
                    bool confirmExit = await DisplayAlert("Confirm exit", "Are you sure you want to exit this quiz?", "Yes", "No");
                    if (confirmExit)
                    {
                        //start over core elements
                        NullComplete();

                        Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new PageThree());
                    }
                    break;

                case "🔄 Restart quiz":
                    bool confirmRestart = await DisplayAlert("Confirm restart", "Are you sure you want to restart this quiz?", "Yes", "No");
                    if (confirmRestart)
                    {
                        // Reset your quiz state here
                        NullComplete();

                        //start over back button
                        App.Qcount = 0;
                        // The score is cleared along with the position, and Back_button is reset
                        // so the first question counts again.
                        App.level1 = 0;
                        App.Back_button = 0;

                        // This modal is popped before a fresh Level1_1 is pushed, so quiz pages do
                        // not stack.
                        await Navigation.PopModalAsync(false);
                        await Navigation.PushModalAsync(new Level1_1(), false);
                    }
                    break;

                //nothing to be done in order to resume
                case "🔁 Resume quiz":
                    break;
            }
        }

    }
}
