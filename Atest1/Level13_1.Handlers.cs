/*
 * Event handlers for a five-option quiz page. Option buttons toggle a per-option flag and show
 * "X". Submit1 checks every flag against the answer key in columns 11–15 of the question_answ row
 * at App.Qcount, styles each option, shows the explanation from column 16 and adds progress text
 * to questLevel. The shared answered flag controls the order of calls: toggles, submit and back
 * act only while it is false, and Advance1 acts only once it is true and clears it. Going back
 * sets App.Back_button so that a retried question is not added to App.level13.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Atest1;

public partial class Level13_1 : ContentPage
{
	/// <summary>
	/// Does nothing once the answer is submitted. Resetting submit1's text replaces a "Please
	/// select first" prompt left by an empty submit. Answ2 to Answ5 follow the same pattern for
	/// their own flag and button.
	/// </summary>
	private void Answ1(object sender, EventArgs e)
	{
		if (!answered)
		{
			if (!answered1)
			{
				answered1 = true;
				butansw1.Text = "X";
			}
			else
			{
				answered1 = false;
				butansw1.Text = "";
			}
			submit1.Text = "Submit answer";
		}
	}

	private void Answ2(object sender, EventArgs e)
	{
		if (!answered)
		{
			if (!answered2)
			{
				answered2 = true;
				butansw2.Text = "X";
			}
			else
			{
				answered2 = false;
				butansw2.Text = "";
			}
			submit1.Text = "Submit answer";
		}
	}

	private void Answ3(object sender, EventArgs e)
	{
		if (!answered)
		{
			if (!answered3)
			{
				answered3 = true;
				butansw3.Text = "X";
			}
			else
			{
				answered3 = false;
				butansw3.Text = "";
			}
			submit1.Text = "Submit answer";
		}
	}

	private void Answ4(object sender, EventArgs e)
	{
		if (!answered)
		{
			if (!answered4)
			{
				answered4 = true;
				butansw4.Text = "X";
			}
			else
			{
				answered4 = false;
				butansw4.Text = "";
			}
			submit1.Text = "Submit answer";
		}
	}

	private void Answ5(object sender, EventArgs e)
	{
		if (!answered)
		{
			if (!answered5)
			{
				answered5 = true;
				butansw5.Text = "X";
			}
			else
			{
				answered5 = false;
				butansw5.Text = "";
			}
			submit1.Text = "Submit answer";
		}
	}

	private void Submit1(object sender, EventArgs e)
	{
		if (!answered)
		{
			// With nothing selected, only the prompt is shown and answered stays false, so the
			// user can keep choosing.
			if (!answered1 && !answered2 && !answered3 && !answered4 && !answered5)
			{
				submit1.Text = "Please select first";
			}
			else
			{
				// Setting answered locks the toggles, the back handlers and a second submit, and
				// lets Advance1 act.
				answered = true;
				submit1.Text = "";
				back_1.Text = "";
				submit1.Style = (Style)Application.Current.Resources["AdvanceButtonHide"];
				// Correct only if every option matches its key exactly: a "1" cell must be
				// selected and any other value must be left unselected. With keys 1,0,1,0,0,
				// selecting options 1 and 3 is correct, and selecting only option 1 is not.
				bool isCorrect = ((answered1 && question_answ[App.Qcount, 11] == "1") || (!answered1 && question_answ[App.Qcount, 11] != "1"))
					&& ((answered2 && question_answ[App.Qcount, 12] == "1") || (!answered2 && question_answ[App.Qcount, 12] != "1"))
					&& ((answered3 && question_answ[App.Qcount, 13] == "1") || (!answered3 && question_answ[App.Qcount, 13] != "1"))
					&& ((answered4 && question_answ[App.Qcount, 14] == "1") || (!answered4 && question_answ[App.Qcount, 14] != "1"))
					&& ((answered5 && question_answ[App.Qcount, 15] == "1") || (!answered5 && question_answ[App.Qcount, 15] != "1"));
				if (isCorrect)
				{
					// App.Back_button is 1 when this question was reached by going back, so a
					// retry is marked but not added to App.level13.
					if (App.Back_button == 0)
					{
						App.level13++;
					}
					// corrAnsw takes the running total in both branches, and the progress text
					// below shows it.
					corrAnsw = App.level13;
					result.TextColor = Color.ForestGreen;
					result.Text = "Correct";
				}
				else
				{
					corrAnsw = App.level13;
					result.TextColor = Color.Crimson;
					result.Text = "Incorrect";
				}
				// For each option, a correct and selected option gets the right style and a tick,
				// and a correct but unselected one gets the actual-answer style. A wrong option
				// has its label marked wrong, and its button too if it was selected.
				if (question_answ[App.Qcount, 11] == "1")
				{
					if (answered1)
					{
						butansw1.Style = (Style)Application.Current.Resources["SCheckButtonRight"];
						butansw1.Text = "✓";
					}
					else
					{
						butansw1.Style = (Style)Application.Current.Resources["SCheckButtonActual"];
					}
				}
				else
				{
					if (answered1)
					{
						butansw1.Style = (Style)Application.Current.Resources["SCheckButtonWrong"];
					}
					answ1.Style = (Style)Application.Current.Resources["SMainTextLabelWrong"];
				}
				if (question_answ[App.Qcount, 12] == "1")
				{
					if (answered2)
					{
						butansw2.Style = (Style)Application.Current.Resources["SCheckButtonRight"];
						butansw2.Text = "✓";
					}
					else
					{
						butansw2.Style = (Style)Application.Current.Resources["SCheckButtonActual"];
					}
				}
				else
				{
					if (answered2)
					{
						butansw2.Style = (Style)Application.Current.Resources["SCheckButtonWrong"];
					}
					answ2.Style = (Style)Application.Current.Resources["SMainTextLabelWrong"];
				}
				if (question_answ[App.Qcount, 13] == "1")
				{
					if (answered3)
					{
						butansw3.Style = (Style)Application.Current.Resources["SCheckButtonRight"];
						butansw3.Text = "✓";
					}
					else
					{
						butansw3.Style = (Style)Application.Current.Resources["SCheckButtonActual"];
					}
				}
				else
				{
					if (answered3)
					{
						butansw3.Style = (Style)Application.Current.Resources["SCheckButtonWrong"];
					}
					answ3.Style = (Style)Application.Current.Resources["SMainTextLabelWrong"];
				}
				if (question_answ[App.Qcount, 14] == "1")
				{
					if (answered4)
					{
						butansw4.Style = (Style)Application.Current.Resources["SCheckButtonRight"];
						butansw4.Text = "✓";
					}
					else
					{
						butansw4.Style = (Style)Application.Current.Resources["SCheckButtonActual"];
					}
				}
				else
				{
					if (answered4)
					{
						butansw4.Style = (Style)Application.Current.Resources["SCheckButtonWrong"];
					}
					answ4.Style = (Style)Application.Current.Resources["SMainTextLabelWrong"];
				}
				if (question_answ[App.Qcount, 15] == "1")
				{
					if (answered5)
					{
						butansw5.Style = (Style)Application.Current.Resources["SCheckButtonRight"];
						butansw5.Text = "✓";
					}
					else
					{
						butansw5.Style = (Style)Application.Current.Resources["SCheckButtonActual"];
					}
				}
				else
				{
					if (answered5)
					{
						butansw5.Style = (Style)Application.Current.Resources["SCheckButtonWrong"];
					}
					answ5.Style = (Style)Application.Current.Resources["SMainTextLabelWrong"];
				}
				// Leading whitespace is trimmed so that an "Explanation:" prefix is found. The
				// prefix becomes a bold italic span and the rest becomes an italic span, while
				// text without the prefix is one italic span. Each span takes the label's current
				// font size.
				string rawExplanation = question_answ[App.Qcount, 16].TrimStart();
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
					// If only whitespace follows the prefix, the heading span is the only span.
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
				count++;
				advance1.Text = App.Tapbutton;
				// Adds to the existing questLevel text: "revisited" when App.Revisit1 is 1,
				// otherwise the correct count over question_numb, such as "3/10". A retry after
				// going back gets "free retry".
				if (App.Back_button == 0)
				{
					if (App.Revisit1 == 1)
					{
						questLevel.Text += "revisited";
					}
					else
					{
						questLevel.Text += corrAnsw.ToString("D");
						questLevel.Text += "/";
						questLevel.Text += question_numb.ToString("D");
					}
				}
				else
				{
					questLevel.Text += "free retry";
				}
			}
		}
	}

	/// <summary>
	/// Clearing answered and App.Back_button first lets the next question start unlocked and be
	/// scored normally.
	/// </summary>
	private async void Advance1(object sender, EventArgs e)
	{
		if (answered)
		{
			answered = false;
			App.Back_button = 0;
			if (App.Revisit1 == 0)
			{
				// App.Qcount is zero-based, so with App.quest_Hard_tot of 10 the question at index
				// 9 is the last one, and answering it pushes Level1_end instead of loading another
				// question.
				if (App.Qcount + 1 != App.quest_Hard_tot)
				{
					App.Qcount++;
					NullAll();
					FillPage();
					// Scrolls back to the top without animation so the new question is seen from
					// its start.
					await myScrollView.ScrollToAsync(0.0, 0.0, animated: false);
				}
				else
				{
					NullAll();
					await Navigation.PushModalAsync(new Level1_end(), animated: false);
				}
			}
			else
			{
				// In revisit mode the flag is cleared and the page goes to the question list
				// instead of the next question.
				App.Revisit1 = 0;
				NullAll();
				Application.Current.MainPage = new NavigationPage(new All_questions());
			}
		}
	}

	/// <summary>
	/// Opens the current question's link in column 17, skipping empty or single-space cells and
	/// trimming leading whitespace before building the Uri. Resource2 to Resource5 do the same with
	/// columns 18 to 21.
	/// </summary>
	private async void Resource1(object sender, EventArgs e)
	{
		if (question_answ[App.Qcount, 17] != "" && question_answ[App.Qcount, 17] != " ")
		{
			await Launcher.OpenAsync(new Uri(question_answ[App.Qcount, 17].TrimStart()));
		}
	}

	private async void Resource2(object sender, EventArgs e)
	{
		if (question_answ[App.Qcount, 18] != "" && question_answ[App.Qcount, 18] != " ")
		{
			await Launcher.OpenAsync(new Uri(question_answ[App.Qcount, 18].TrimStart()));
		}
	}

	private async void Resource3(object sender, EventArgs e)
	{
		if (question_answ[App.Qcount, 19] != "" && question_answ[App.Qcount, 19] != " ")
		{
			await Launcher.OpenAsync(new Uri(question_answ[App.Qcount, 19].TrimStart()));
		}
	}

	private async void Resource4(object sender, EventArgs e)
	{
		if (question_answ[App.Qcount, 20] != "" && question_answ[App.Qcount, 20] != " ")
		{
			await Launcher.OpenAsync(new Uri(question_answ[App.Qcount, 20].TrimStart()));
		}
	}

	private async void Resource5(object sender, EventArgs e)
	{
		if (question_answ[App.Qcount, 21] != "" && question_answ[App.Qcount, 21] != " ")
		{
			await Launcher.OpenAsync(new Uri(question_answ[App.Qcount, 21].TrimStart()));
		}
	}

	/// <summary>
	/// Returns true on every path, so the platform never does its own back navigation. After a
	/// submit, or after one step back, it does nothing until Advance1 resets App.Back_button, which
	/// allows only one step back at a time.
	/// </summary>
	protected override bool OnBackButtonPressed()
	{
		if (answered || App.Back_button == 1)
		{
			return true;
		}
		// Steps back one question and marks it as a retry. In revisit mode it goes to the question
		// list instead of reloading the page.
		if (App.Qcount > 0)
		{
			App.Back_button = 1;
			App.Qcount--;
			if (App.Revisit1 == 0)
			{
				NullAll();
				FillPage();
			}
			else
			{
				NullComplete();
				Application.Current.MainPage = new NavigationPage(new All_questions());
			}
			return true;
		}
		// At the first question, back goes to the question list in revisit mode and to PageThree
		// otherwise.
		if (App.Revisit1 == 1)
		{
			NullComplete();
			Application.Current.MainPage = new NavigationPage(new All_questions());
			return true;
		}
		NullComplete();
		Application.Current.MainPage = new NavigationPage(new PageThree());
		return true;
	}

	/// <summary>
	/// Makes the same choices as OnBackButtonPressed, for the on-page back button.
	/// </summary>
	private void back1(object sender, EventArgs e)
	{
		if (!answered && App.Back_button != 1)
		{
			if (App.Qcount > 0)
			{
				App.Back_button = 1;
				App.Qcount--;
				if (App.Revisit1 == 0)
				{
					NullAll();
					FillPage();
				}
				else
				{
					NullComplete();
					Application.Current.MainPage = new NavigationPage(new All_questions());
				}
			}
			else if (App.Revisit1 == 1)
			{
				NullComplete();
				Application.Current.MainPage = new NavigationPage(new All_questions());
			}
			else
			{
				NullComplete();
				Application.Current.MainPage = new NavigationPage(new PageThree());
			}
		}
	}

	/// <summary>
	/// The capturing group keeps each whole-word "not", in any letter case, in the split result so
	/// that it can be italicised. For "Which is NOT true", the parts are "Which is ", "NOT" and "
	/// true", and only "NOT" gets the italic span.
	/// </summary>
	public void HighlightNot(string inputText, Label label)
	{
		FormattedString formattedString = new FormattedString();
		double fontSize = label.FontSize;
		foreach (string part in Regex.Split(inputText, "(\\bnot\\b)", RegexOptions.IgnoreCase))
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

	/// <summary>
	/// Exit asks for confirmation and then goes to PageThree. Restart, after confirmation, resets
	/// the question index, the App.level13 count and App.Back_button, then replaces this modal page
	/// with a new Level13_1. Resume and Cancel change nothing.
	/// </summary>
	private async void OnExitTapped(object sender, EventArgs e)
	{
		switch (await DisplayActionSheet("Quiz paused", "Cancel", null, "🔁 Resume quiz", "❌ Exit quiz", "🔄 Restart quiz"))
		{
		case "❌ Exit quiz":
			if (await DisplayAlert("Confirm exit", "Are you sure you want to exit this quiz?", "Yes", "No"))
			{
				NullComplete();
				Application.Current.MainPage = new NavigationPage(new PageThree());
			}
			break;
		case "🔄 Restart quiz":
			if (await DisplayAlert("Confirm restart", "Are you sure you want to restart this quiz?", "Yes", "No"))
			{
				NullComplete();
				App.Qcount = 0;
				App.level13 = 0;
				App.Back_button = 0;
				await Navigation.PopModalAsync(animated: false);
				await Navigation.PushModalAsync(new Level13_1(), animated: false);
			}
			break;
		case "🔁 Resume quiz":
			break;
		}
	}
}
