/*
 * Handles the answer, navigation, resource and pause actions of a quiz question page. The
 * `answered` flag splits each question into two phases: Answ5 grades the choice and fills in the
 * feedback, and Advance1 moves on and clears the flag. App.Qcount selects the row of
 * question_answ. In that row, column 11 holds the correct answer's number as text, column 12 the
 * explanation and columns 13 to 17 the resource links. App.Back_button marks a retried question so
 * the score in App.level7 isn't counted twice, and App.Revisit1 marks a question opened from the
 * all-questions list.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using System.Text.RegularExpressions;

namespace Atest1
{
    public partial class Level7_1 : ContentPage
    {
        /// <summary>
        /// Handler for the fifth answer button. The `answered` guard makes it run once per
        /// question, so later taps do nothing until Advance1 resets the flag.
        /// </summary>
        void Answ5(System.Object sender, System.EventArgs e)
        {
            if (!answered)
            {
                answered = true;
                butansw5.FontAttributes = FontAttributes.Bold;// Better "identifies" the user's selected answer
                back_1.Text = "";   // Hide the backward navigation option as it would appear beside the resource links
                // Column 11 holds the correct answer's number as a string, so "5" means this
                // button is the right one.
                if (question_answ[App.Qcount, 11] == "5")                       // 1st part: Answer validation
                {
                    // corrAnsw takes the score in both branches so the progress text below can
                    // show it. In this branch the score rises only on a first attempt.
                    if (App.Back_button == 0)     // Avoid increments when retrying a question
                        App.level7++;
                    corrAnsw = App.level7;
                    // Button for correct answer --> Style: SButtonanswerRight
                    butansw5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerRight"];
                    // Remaining four or less buttons --> Default Button style
                    // It is not necessary to change anything because the next question's
                    // page is the same and starts with the (basic) disabled style 
                    // Remaining user's answers --> Style: SMainTextLabelWrong
                    answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    // Result: "Correct"
                    result.TextColor = Xamarin.Forms.Color.ForestGreen;
                    result.Text = "Correct";
                }
                else
                {
                    corrAnsw = App.level7;
                    // The chosen button is marked wrong. The checks below mark the actual correct
                    // button and style the other answer labels.
                    butansw5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerWrong"];
                    result.TextColor = Xamarin.Forms.Color.Crimson;
                    result.Text = "Incorrect";
                    // Determining the CORRECT answer's number
                    if (question_answ[App.Qcount, 11] == "1")
                    {
                        butansw1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                    if (question_answ[App.Qcount, 11] == "2")
                    {
                        butansw2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                    if (question_answ[App.Qcount, 11] == "3")
                    {
                        butansw3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                    if (question_answ[App.Qcount, 11] == "4")
                    {
                        butansw4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                }                               // Explanation and evidence or notes from the references
                // TrimStart with an empty character array removes leading white space, so a
                // leading blank doesn't hide the "Explanation:" prefix.
                string fullText = question_answ[App.Qcount, 12].TrimStart(new Char[] { });
                var formatted = new FormattedString();
                var fontSize = explanation.FontSize;
                // A text such as "Explanation: the cell wall" gives a bold-italic "Explanation:"
                // span, then an italic " the cell wall" span that keeps its leading space. Any
                // other text becomes one italic span.
                if (fullText.StartsWith("Explanation:"))
                {
                    formatted.Spans.Add(new Xamarin.Forms.Span
                    {
                        Text = "Explanation:",
                        FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                        FontSize = fontSize
                    });
                    string rest = fullText.Substring("Explanation:".Length);
                    // A remainder that is empty or only white space adds no second span.
                    if (!string.IsNullOrWhiteSpace(rest))
                        formatted.Spans.Add(new Xamarin.Forms.Span { Text = rest, FontAttributes = FontAttributes.Italic, FontSize = fontSize });
                }
                else
                {
                    formatted.Spans.Add(new Xamarin.Forms.Span
                    {
                        Text = fullText,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = fontSize
                    });
                }
                // The spans copy the label's own font size, so the formatted text matches the
                // label's size.
                explanation.FormattedText = formatted;

                count++;
                // advance1 shows its prompt only after an answer. Advance1 also ignores taps until
                // `answered` is set.
                advance1.Text = App.Tapbutton;

                // Question count for progress
                if (App.Back_button == 0)    // Avoid incrementing when retrying
                {
                    // In revisit mode only "revisited" is appended. The early return skips the
                    // score text.
                    if (App.Revisit1 == 1)         // When resource review
                    {
                        questLevel.Text += "revisited";
                        return;
                    }
                    // With a score of 3 and question_numb of 10, this appends "3/10" to whatever
                    // questLevel already shows. "D" gives the plain integer digits.
                    questLevel.Text += corrAnsw.ToString("D");    // Format to "D" as int
                    questLevel.Text += "/";
                    questLevel.Text += question_numb.ToString("D");
                }
                else
                {
                    // A retried question shows "free retry" instead of a score, because the score
                    // was not changed.
                    questLevel.Text += "free retry";
                }
            }
        }
        /// <summary>
        /// Runs only after an answer. It clears the answer and retry state, then ends the quiz,
        /// loads the next question, or goes back to the all-questions list in revisit mode.
        /// </summary>
        async void Advance1(System.Object sender, System.EventArgs e)
        {
            if (answered)
            {
                answered = false;
                App.Back_button = 0;       // In case it reached this point after a quiz retry

                if (App.Revisit1 == 0)              // Normal behaviour
                {
                    // Qcount is zero-based. With quest_Medium_tot at 20, the tap on question index
                    // 19 opens the end page instead of loading a row that doesn't exist.
                    if (App.Qcount + 1 == App.quest_Medium_tot)   // "Overall" index. If reached the MaxLimit question numbers
                    {
                        NullAll();
                        await Navigation.PushModalAsync(new Level1_end(), false);    // End the quiz
                    }
                    else
                    {
                        // The index has to move forward before NullAll and FillPage so the page
                        // fills from the next row. Scrolling back to the top then shows the new
                        // question from its start.
                        App.Qcount++;
                        NullAll();
                        FillPage();
                        await myScrollView.ScrollToAsync(0, 0, false);
                    }
                }
                else                        // If reached the View All Questions Page
                {
                    // Revisit mode is cleared before the main page is replaced, so the next
                    // question page opens in normal mode.
                    App.Revisit1 = 0;
                    NullAll();
                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                }
            }
        }
        /// <summary>
        /// Opens the link in column 13 unless the cell is empty or a single space. Leading white
        /// space is trimmed before Launcher.OpenAsync gets the text.
        /// </summary>
        async void Resource1(System.Object sender, System.EventArgs e)
        {
            if (question_answ[App.Qcount, 13] != "" && question_answ[App.Qcount, 13] != " ")
                await Launcher.OpenAsync(question_answ[App.Qcount, 13].TrimStart(new Char[] { }));
        }
        /// <summary>
        /// Same pattern as Resource1 for column 14. Resource3 to Resource5 use columns 15, 16 and
        /// 17.
        /// </summary>
        async void Resource2(System.Object sender, System.EventArgs e)
        {
            if (question_answ[App.Qcount, 14] != "" && question_answ[App.Qcount, 14] != " ")
                await Launcher.OpenAsync(question_answ[App.Qcount, 14].TrimStart(new Char[] { }));
        }
        async void Resource3(System.Object sender, System.EventArgs e)
        {
            if (question_answ[App.Qcount, 15] != "" && question_answ[App.Qcount, 15] != " ")
                await Launcher.OpenAsync(question_answ[App.Qcount, 15].TrimStart(new Char[] { }));
        }
        async void Resource4(System.Object sender, System.EventArgs e)
        {
            if (question_answ[App.Qcount, 16] != "" && question_answ[App.Qcount, 16] != " ")
                await Launcher.OpenAsync(question_answ[App.Qcount, 16].TrimStart(new Char[] { }));
        }
        async void Resource5(System.Object sender, System.EventArgs e)
        {
            if (question_answ[App.Qcount, 17] != "" && question_answ[App.Qcount, 17] != " ")
                await Launcher.OpenAsync(question_answ[App.Qcount, 17].TrimStart(new Char[] { }));
        }
        /// <summary>
        /// Hardware back button. It always returns true, so the platform's own back navigation
        /// never runs. Stepping back is refused once an answer is given, or while Back_button is 1.
        /// That allows only one step back until Advance1 clears the flag.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            var consume = true;  // For "Exit question" and "Return to quizzes" page
            // If a user's answer has been selected, does not store previous questions and in View All Questions Page
            if (!(answered || App.Back_button == 1))      // No back pressed to avoid array issues
            {
                // Stepping back sets Back_button to 1, so answering the earlier question again
                // doesn't add to App.level7. In normal mode the same page refills from the earlier
                // row. In revisit mode it returns to the list instead.
                if (App.Qcount > 0)
                {
                    App.Back_button = 1;
                    App.Qcount -= 1;
                    if (App.Revisit1 == 0)
                    {
                        NullAll();
                        FillPage();
                    }
                    else
                    {
                        NullComplete();
                        Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                    }
                    consume = true;        // Back button pressed
                }
                else if (App.Revisit1 == 1)       // Revisit mode and Qcount == 0
                {
                    // On the first question there is no row to step back to, so the page leaves
                    // the quiz. It goes to the list in revisit mode and to PageThree otherwise.
                    NullComplete();
                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                    consume = true;
                }
                else // If Qcount == 0 and not in revisit mode
                {
                    NullComplete();
                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new PageThree());
                    consume = true;
                }
            }
            // Else, stays in question and backbutton is "consumed"
            return consume;
        }
        /// <summary>
        /// On-screen back control with the same rules and outcomes as OnBackButtonPressed. Answ5
        /// clears its text once an answer is given.
        /// </summary>
        void back1(System.Object sender, System.EventArgs e)
        {
            if (!answered && App.Back_button != 1)
            {
                if (App.Qcount > 0)
                {
                    App.Back_button = 1;
                    App.Qcount -= 1;
                    if (App.Revisit1 == 0)
                    {
                        NullAll();
                        FillPage();
                    }
                    else
                    {
                        NullComplete();
                        Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                    }
                }
                else if (App.Revisit1 == 1)       // Revisit mode and Qcount == 0
                {
                    NullComplete();
                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new All_questions());
                }
                else // If Qcount == 0 and not in revisit mode
                {
                    NullComplete();
                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new PageThree());
                }
            }
        }
        // Highlight certain terms.
        public void HighlightNot(string inputText, Label label)
        {
            var formattedString = new FormattedString();
            var fontSize = label.FontSize;
            // Split text on the highlighted words
            var parts = Regex.Split(inputText, @"(\bnot\b|\bEscherichia\b|\bcoli\b)", RegexOptions.IgnoreCase);       // Case insensitive
            // The pattern has a capturing group, so Regex.Split keeps each matched word as its own
            // element. "Is it not E coli" splits into "Is it ", "not", " E ", "coli" and a
            // trailing "". The word boundaries keep words such as "nothing" whole, and the empty
            // element becomes an empty span.
            foreach (var part in parts)
            {
                // Check if the part is a highlighted word
                if (string.Equals(part, "not", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(part, "Escherichia", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(part, "coli", StringComparison.OrdinalIgnoreCase))
                {
                    // Matched words become italic spans. The comparison ignores case, as the split
                    // pattern does, so "NOT" is italic too.
                    formattedString.Spans.Add(new Xamarin.Forms.Span { Text = part, FontAttributes = FontAttributes.Italic, FontSize = fontSize });  // Highlighted
                }
                else
                {
                    formattedString.Spans.Add(new Xamarin.Forms.Span { Text = part, FontSize = fontSize });  // Non-highlighted
                }
            }
            // Set the formatted string to the label
            label.FormattedText = formattedString;
        }
        /// <summary>
        /// Shows a pause menu. Exit and restart each ask for confirmation. Resume, Cancel or a
        /// declined confirmation leaves the page as it is.
        /// </summary>
        async void OnExitTapped(object sender, EventArgs e)
        {
            // The chosen button's text is returned, so the comparisons below must use exactly the
            // same strings, emoji included.
            string result = await DisplayActionSheet("Quiz paused", "Cancel", null, "🔁 Resume quiz", "❌ Exit quiz", "🔄 Restart quiz");

            if (result == "❌ Exit quiz")
            {
                bool confirm = await DisplayAlert("Confirm exit", "Are you sure you want to exit this quiz?", "Yes", "No");
                if (confirm)
                {
                    NullComplete();
                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new PageThree());   // Back to quizzes menu
                    return;
                }
            }
            else if (result == "🔄 Restart quiz")
            {
                bool confirm = await DisplayAlert("Confirm restart", "Are you sure you want to restart this quiz?", "Yes", "No");
                if (confirm)
                {
                    NullComplete();
                    // The question index, score and retry flag are reset before the new page is
                    // created. The current modal page is then popped and a fresh Level7_1 is
                    // pushed in its place.
                    App.Qcount = 0; App.level7 = 0; App.Back_button = 0;
                    await Navigation.PopModalAsync(false);
                    await Navigation.PushModalAsync(new Level7_1(), false);
                    return;
                }
            }
            // if "Resume quiz" or cancel → just close the action sheet
        }
    }
}
