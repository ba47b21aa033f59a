/*
 * Handles a tap on one of four answer buttons for the current quiz question, and all four handlers
 * follow the same steps. Each handler sets the shared answered flag, then compares its own number
 * with the answer-key string in column 11 of question_answ's row App.Qcount. It restyles the
 * buttons and labels with application resource styles to show the chosen, wrong and actual
 * answers. It then renders column 12 as the explanation, increments count and appends a score,
 * "revisited" or "free retry" suffix to questLevel. The running correct total lives in App.level7
 * and only rises on a correct answer while App.Back_button is 0.
 */
using System;
using Xamarin.Forms;
using Microcharts.Forms;
using Microcharts;
using Xamarin.Essentials;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    public partial class Level7_1 : ContentPage
    {
        /// <summary>
        /// Tap handler for the first answer. It reads row App.Qcount of question_answ, where index
        /// 11 is the answer key compared as a string with "1" and index 12 is the explanation text.
        /// </summary>
        private void Answ1(object sender, EventArgs e)
        {
            // Once any handler in this file has set answered, every later tap on any of these
            // buttons does nothing, so one question cannot be scored twice.
            if (!answered)
            {
                // Set before any other work, so if a later step throws, the question still stays
                // locked.
                answered = true;
                // Bold marks the tapped button whether or not the answer is right.
                butansw1.FontAttributes = FontAttributes.Bold;
                back_1.Text = "";

                // Exact string comparison: a key stored as " 1" or "1 " does not match, and the
                // tap is shown as incorrect.
                if (question_answ[App.Qcount, 11] == "1")
                {
                    // The total only grows when App.Back_button is 0. With any other value a
                    // correct answer is still shown as correct but is not counted, which fits the
                    // "free retry" suffix added at the end.
                    if (App.Back_button == 0) { App.level7++; }
                    // corrAnsw takes the total after the increment, so a level7 of 4 before a
                    // correct tap gives corrAnsw 5.
                    corrAnsw = App.level7;

                    // The tapped button gets the right-answer style, and the labels of the other
                    // four answers get the wrong-label style. answ1, the tapped answer's own
                    // label, keeps its style.
                    butansw1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerRight"];
                    answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    result.TextColor = Color.ForestGreen;
                    result.Text = "Correct";
                }
                else
                {
                    // The total is unchanged on a wrong answer, but corrAnsw is still refreshed so
                    // the score suffix below shows the current count.
                    corrAnsw = App.level7;

                    butansw1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerWrong"];
                    result.TextColor = Color.Crimson;
                    result.Text = "Incorrect";

                    // At most one of these four blocks runs, chosen by the key. If the key is none
                    // of "2" to "5", no button is marked as the actual answer and only the wrong
                    // style on butansw1 shows. Each block also gives answ1, the tapped answer's
                    // label, the wrong-label style.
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
                    if (question_answ[App.Qcount, 11] == "5")
                    {
                        butansw5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                }

                // TrimStart drops leading whitespace, so a heading that follows spaces or a
                // newline is still found. For example, "  Explanation: x" becomes "Explanation:
                // x".
                string gAnsw6 = question_answ[App.Qcount, 12].TrimStart();
                FormattedString Gettedanswer6 = new FormattedString();
                // The span size is copied from the explanation label so the formatted text matches
                // the size the label already has.
                double labelFontSize7 = explanation.FontSize;
                // The match is case-sensitive, so text starting with "explanation:" takes the else
                // branch and is shown as one plain italic span.
                if (gAnsw6.StartsWith("Explanation:"))
                {
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = "Explanation:",
                        FontAttributes = FontAttributes.Italic | FontAttributes.Bold, 
                        FontSize = labelFontSize7 
                    });
                    // For "Explanation: the sum is 7", restText7 is " the sum is 7", with its
                    // leading space kept as the gap after the heading.
                    var restText7 = gAnsw6.Substring("Explanation:".Length);
                    // If only whitespace follows the heading, only the bold heading span is shown.
                    if (!string.IsNullOrWhiteSpace(restText7))
                    {
                        Gettedanswer6.Spans.Add(new Span
                        {
                            Text = restText7,
                            FontAttributes = FontAttributes.Italic,
                            FontSize = labelFontSize7
                        });
                    }
                }
                else
                {
                    // Text without the heading is shown whole as a single italic span.
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = gAnsw6,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = labelFontSize7
                    });
                }
                // Assigning FormattedText replaces whatever the explanation label showed before.
                explanation.FormattedText = Gettedanswer6;

                // count goes up by one for each answered question, whether the answer was right or
                // wrong.
                count++;
                advance1.Text = App.Tapbutton;
                // questLevel.Text is appended to, not replaced, so each suffix lands after the
                // label's existing text.
                if (App.Back_button == 0) {
                    if (App.Revisit1 == 1)
                    { 
                        // When App.Revisit1 is 1, the score is not shown and only this marker is
                        // appended.
                        questLevel.Text += "revisited"; 
                    }                    
                    else
                    {
                        // "D" formats a plain integer, so corrAnsw 5 and question_numb 12 append
                        // "5/12".
                        questLevel.Text += corrAnsw.ToString("D");
                        questLevel.Text += "/";
                        questLevel.Text += question_numb.ToString("D");
                    }
                }
                else { questLevel.Text += "free retry"; }

            }
        }

        /// <summary>
        /// Tap handler for the second answer. It follows the same steps as Answ1 but checks the key
        /// against "2" and restyles around butansw2.
        /// </summary>
        private void Answ2(object sender, EventArgs e)
        {
            // Shares the answered flag with the other three handlers, so after the first tap on
            // any of them this returns at once.
            if (!answered)
            {
                answered = true;
                butansw2.FontAttributes = FontAttributes.Bold;
                back_1.Text = "";

                // A key of "2" is the only case that counts as correct here.
                if (question_answ[App.Qcount, 11] == "2")
                {
                    // This is the same conditional increment as in Answ1. App.level7 is static on
                    // App, so the total carries across every handler and question that touch it.
                    if (App.Back_button == 0) { App.level7++; }
                    corrAnsw = App.level7;

                    // The labels for answers 1, 3, 4 and 5 are dimmed, while butansw2 is shown as
                    // right.
                    butansw2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerRight"];
                    answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    result.TextColor = Color.ForestGreen;
                    result.Text = "Correct";
                }
                else
                {
                    // corrAnsw mirrors the unchanged total so the "n/m" suffix stays accurate
                    // after a miss.
                    corrAnsw = App.level7;

                    butansw2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerWrong"];
                    result.TextColor = Color.Crimson;
                    result.Text = "Incorrect";

                    // For example, a key of "1" marks butansw1 as the actual answer, and the
                    // labels of the other four answers, answ2 included, get the wrong style.
                    if (question_answ[App.Qcount, 11] == "1")
                    {
                        butansw1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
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
                    if (question_answ[App.Qcount, 11] == "5")
                    {
                        butansw5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                }

                // This explanation rendering repeats the steps in Answ1: a bold italic
                // "Explanation:" heading if present, then the remaining text in italics.
                string gAnsw6 = question_answ[App.Qcount, 12].TrimStart();
                FormattedString Gettedanswer6 = new FormattedString();
                double labelFontSize7 = explanation.FontSize;
                if (gAnsw6.StartsWith("Explanation:"))
                {
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = "Explanation:",
                        FontAttributes = FontAttributes.Italic | FontAttributes.Bold, 
                        FontSize = labelFontSize7 
                    });
                    // Substring skips exactly the heading's characters, so anything after the
                    // colon is kept as typed.
                    var restText7 = gAnsw6.Substring("Explanation:".Length);
                    if (!string.IsNullOrWhiteSpace(restText7))
                    {
                        Gettedanswer6.Spans.Add(new Span
                        {
                            Text = restText7,
                            FontAttributes = FontAttributes.Italic,
                            FontSize = labelFontSize7
                        });
                    }
                }
                else
                {
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = gAnsw6,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = labelFontSize7
                    });
                }
                explanation.FormattedText = Gettedanswer6;

                // Counted here on every first tap, right or wrong.
                count++;
                advance1.Text = App.Tapbutton;
                if (App.Back_button == 0)
                {
                    if (App.Revisit1 == 1)
                    {
                        questLevel.Text += "revisited";
                    }
                    else
                    {
                        // Suffix is the total so far over question_numb. For example, 3 correct of
                        // 10 appends "3/10".
                        questLevel.Text += corrAnsw.ToString("D");
                        questLevel.Text += "/";
                        questLevel.Text += question_numb.ToString("D");
                    }
                }
                else { questLevel.Text += "free retry"; }
            }
        }

        /// <summary>
        /// Tap handler for the third answer. It follows the same steps as Answ1, with "3" as the
        /// matching key and butansw3 as the tapped control.
        /// </summary>
        private void Answ3(object sender, EventArgs e)
        {
            // An ignored tap leaves every style, label and counter unchanged.
            if (!answered)
            {
                answered = true;
                butansw3.FontAttributes = FontAttributes.Bold;
                back_1.Text = "";

                // Only the exact string "3" in column 11 counts as a correct pick here.
                if (question_answ[App.Qcount, 11] == "3")
                {
                    // A correct answer in retry mode, where App.Back_button is not 0, is shown as
                    // correct without raising App.level7.
                    if (App.Back_button == 0) { App.level7++; }
                    corrAnsw = App.level7;

                    // butansw3 gets the right style, and the labels for answers 1, 2, 4 and 5 are
                    // dimmed.
                    butansw3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerRight"];
                    answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    result.TextColor = Color.ForestGreen;
                    result.Text = "Correct";
                }
                else
                {
                    // A miss leaves App.level7 alone but still copies it into corrAnsw for the
                    // suffix.
                    corrAnsw = App.level7;

                    butansw3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerWrong"];
                    result.TextColor = Color.Crimson;
                    result.Text = "Incorrect";

                    // The key picks which other button gets the actual-answer style, and answ3 is
                    // among the labels dimmed in each of these blocks.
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
                    if (question_answ[App.Qcount, 11] == "4")
                    {
                        butansw4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                    if (question_answ[App.Qcount, 11] == "5")
                    {
                        butansw5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                }

                // This builds the explanation the same way as in Answ1. If the key row's column 12
                // is null, TrimStart throws before anything below runs.
                string gAnsw6 = question_answ[App.Qcount, 12].TrimStart();
                FormattedString Gettedanswer6 = new FormattedString();
                double labelFontSize7 = explanation.FontSize;
                if (gAnsw6.StartsWith("Explanation:"))
                {
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = "Explanation:",
                        FontAttributes = FontAttributes.Italic | FontAttributes.Bold, 
                        FontSize = labelFontSize7 
                    });
                    var restText7 = gAnsw6.Substring("Explanation:".Length);
                    // IsNullOrWhiteSpace also catches text that is only spaces or newlines after
                    // the heading.
                    if (!string.IsNullOrWhiteSpace(restText7))
                    {
                        Gettedanswer6.Spans.Add(new Span
                        {
                            Text = restText7,
                            FontAttributes = FontAttributes.Italic,
                            FontSize = labelFontSize7
                        });
                    }
                }
                else
                {
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = gAnsw6,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = labelFontSize7
                    });
                }
                explanation.FormattedText = Gettedanswer6;

                count++;
                // advance1 shows the shared App.Tapbutton text once the question has been
                // answered.
                advance1.Text = App.Tapbutton;
                if (App.Back_button == 0)
                {
                    // "revisited" takes the place of the score, so no count is shown for a
                    // revisit.
                    if (App.Revisit1 == 1)
                    {
                        questLevel.Text += "revisited";
                    }
                    else
                    {
                        // corrAnsw already holds the total after any increment above, so a correct
                        // tap shows the new count.
                        questLevel.Text += corrAnsw.ToString("D");
                        questLevel.Text += "/";
                        questLevel.Text += question_numb.ToString("D");
                    }
                }
                else { questLevel.Text += "free retry"; }
            }
        }

        /// <summary>
        /// Tap handler for the fourth answer. It follows the same steps as the other three,
        /// matching the key against "4" and styling butansw4.
        /// </summary>
        private void Answ4(object sender, EventArgs e)
        {
            // The shared answered flag means only the first tap among answers 1 to 4 is handled
            // for a question.
            if (!answered)
            {
                answered = true;
                butansw4.FontAttributes = FontAttributes.Bold;
                back_1.Text = "";

                // Comparison is on the raw string in column 11, with no trimming or parsing.
                if (question_answ[App.Qcount, 11] == "4")
                {
                    // App.level7 only rises when App.Back_button is 0, so each question adds at
                    // most one to the total.
                    if (App.Back_button == 0) { App.level7++; }
                    corrAnsw = App.level7;

                    // butansw4 shows as right, and the labels for answers 1, 2, 3 and 5 get the
                    // wrong-label style.
                    butansw4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerRight"];
                    answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    answ5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    result.TextColor = Color.ForestGreen;
                    result.Text = "Correct";
                }
                else
                {
                    // Even on a miss, corrAnsw is set so the score suffix matches App.level7.
                    corrAnsw = App.level7;

                    butansw4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerWrong"];
                    result.TextColor = Color.Crimson;
                    result.Text = "Incorrect";

                    // Only the block whose key matches runs. If the key is "4" it was handled
                    // above, and any other value leaves no actual answer marked.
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
                    if (question_answ[App.Qcount, 11] == "5")
                    {
                        butansw5.Style = (Style)Xamarin.Forms.Application.Current.Resources["SButtonanswerActual"];
                        answ1.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ2.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ3.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                        answ4.Style = (Style)Xamarin.Forms.Application.Current.Resources["SMainTextLabelWrong"];
                    }
                }

                // This repeats the explanation formatting in Answ1: the leading heading is split
                // off into a bold italic span, and the rest is italic.
                string gAnsw6 = question_answ[App.Qcount, 12].TrimStart();
                FormattedString Gettedanswer6 = new FormattedString();
                double labelFontSize7 = explanation.FontSize;
                if (gAnsw6.StartsWith("Explanation:"))
                {
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = "Explanation:",
                        FontAttributes = FontAttributes.Italic | FontAttributes.Bold, 
                        FontSize = labelFontSize7 
                    });
                    // For example, "Explanation:" with nothing after it leaves restText7 empty,
                    // and no second span is added.
                    var restText7 = gAnsw6.Substring("Explanation:".Length);
                    if (!string.IsNullOrWhiteSpace(restText7))
                    {
                        Gettedanswer6.Spans.Add(new Span
                        {
                            Text = restText7,
                            FontAttributes = FontAttributes.Italic,
                            FontSize = labelFontSize7
                        });
                    }
                }
                else
                {
                    Gettedanswer6.Spans.Add(new Span
                    {
                        Text = gAnsw6,
                        FontAttributes = FontAttributes.Italic,
                        FontSize = labelFontSize7
                    });
                }
                explanation.FormattedText = Gettedanswer6;

                // Incremented once per answered question, alongside the other handlers.
                count++;
                advance1.Text = App.Tapbutton;
                // When App.Back_button is 0, the suffix is either "revisited" or the score. Any
                // other value gives "free retry", matching the skipped increment above.
                if (App.Back_button == 0)
                {
                    if (App.Revisit1 == 1)
                    {
                        questLevel.Text += "revisited";
                    }
                    else
                    {
                        // The three appends build "corrAnsw/question_numb". For example, 7 and 15
                        // give "7/15" after questLevel's existing text.
                        questLevel.Text += corrAnsw.ToString("D");
                        questLevel.Text += "/";
                        questLevel.Text += question_numb.ToString("D");
                    }
                }
                else { questLevel.Text += "free retry"; }
            }
        }
    }
}
