/*
 * Covers the stats charts, the erase button, revisiting single questions, sharing scores and the
 * bottom bar. SeedTwoQuizzes writes scores and ratings straight into preferences before Start.
 * Chart values are read from the Shown text; chart colours are read from the Charts page's private
 * fields by reflection. xUnit builds a new instance for each test, so the constructor clears the
 * revisit statics before every test. Quizzes 1 to 14 are easy, 15 to 20 medium and 21 to 29 hard,
 * as the share rows and revisit pages show.
 */
using System;
using System.Reflection;
using Microcharts;
using Microcharts.Forms;
using SkiaSharp;
using Xamarin.Essentials;
using Xunit;

namespace Atest1.Tests
{
    public class StatsRevisitShareTests : AppTest
    {
        public StatsRevisitShareTests()
        {
            // statics outlive a test; a new process starts with 0
            App.RevisitSelectedLevel = 0;
            App.RevisitSelectedQuestion = 0;
        }

        // Quiz 1 done with 9/19, quiz 15 with 4/19, rated before and after each.
        void SeedTwoQuizzes()
        {
            for (int n = 1; n <= 29; n++)
                Preferences.Set($"L{n}save", n == 1 ? 9 : n == 15 ? 4 : -1);
            Preferences.Set("Lcompleted", 15);
            Preferences.Set("L0R1save", 5); Preferences.Set("L0R2save", 3);
            Preferences.Set("L1R1save", 3); Preferences.Set("L1R2save", 6);
            Preferences.Set("L15R1save", 6); Preferences.Set("L15R2save", 2);
        }

        [Fact]
        public void Stats_show_scores_in_percent_and_both_ratings_with_the_before_bar_first()
        {
            SeedTwoQuizzes();
            Start();
            Tap("skip1");
            Tap("text7");

            Assert.IsType<Charts>(Visible);
            // A score is charted as a whole percent of 19: 9/19 is 47.4 and shows 47, 4/19 shows
            // 21, and a quiz not done charts 0.
            Assert.Contains("[chartViewBar] chart:\n    1: 47\n    2: 0\n", Shown);
            Assert.Contains("    15: 21\n", Shown);
            // Each rating chart starts with the before-quiz rating saved under L0, labelled B,
            // followed by one bar per quiz; here the first rating goes 5 then 3.
            Assert.Contains("[chartViewBar2] chart:\n    B: 5\n    1: 3\n", Shown);
            Assert.Contains("[chartViewBar3] chart:\n    B: 3\n    1: 6\n", Shown);
            Assert.Contains("    15: 2\n", Shown);
        }

        [Theory]
        [InlineData(1, 9, "1: 47")]
        [InlineData(14, 19, "14: 100")]
        [InlineData(20, 10, "20: 52")]
        [InlineData(29, 1, "29: 5")]
        [InlineData(21, -1, "21: 0")]
        public void A_quiz_score_is_charted_as_a_percent_of_its_level_total(int quiz, int score, string line)
        {
            // Only one quiz's score is set. 10/19 is 52.6 and charts 52, 1/19 charts 5, and -1
            // charts 0.
            Preferences.Set("Lcompleted", 1);
            Preferences.Set($"L{quiz}save", score);
            Start();
            Tap("text7");

            Assert.Contains("    " + line + "\n", Shown);
        }

        [Theory]
        [InlineData(0, "#121212", "#DDDDDD")]
        [InlineData(1, "#FFFFFF", "#101010")]
        [InlineData(2, "#121212", "#DDDDDD")]
        public void The_charts_take_the_colours_of_the_theme(int darkLight, string background, string labels)
        {
            // DarkLightsave values 0 and 2 give the dark colours, and 1 gives the light ones.
            Preferences.Set("DarkLightsave", darkLight);
            Start();
            Tap("text7");

            foreach (var name in new[] { "chartViewBar", "chartViewBar2", "chartViewBar3" })
            {
                // The chart views are private instance fields of Charts, so they are fetched by
                // name through reflection.
                var view = (ChartView)typeof(Charts).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Visible);
                var chart = (BarChart)view.Chart;
                Assert.Equal(SKColor.Parse(background), chart.BackgroundColor);
                Assert.Equal(SKColor.Parse(labels), chart.LabelColor);
            }
        }

        [Fact]
        public void The_trash_can_warns_twice_and_erases_everything_on_the_third_tap()
        {
            SeedTwoQuizzes();
            Start();
            Tap("text7");
            // Tapping text7 again on the charts page still leaves only one page on the modal
            // stack.
            Tap("text7");
            Assert.Single(Visible.Navigation.ModalStack);

            // The first two taps only warn. Nothing is erased until the third tap, as L1save still
            // being 9 shows.
            Tap("erase1");
            Assert.Contains("Click two more times", Shown);
            Tap("erase1");
            Assert.Contains("Click one more time", Shown);
            Assert.Equal(9, Preferences.Get("L1save", 0));

            Tap("erase1");
            // After the third tap, scores return to -1 and ratings and Lcompleted to 0. The page
            // stays open with one modal and charts a zero before-rating.
            Assert.Equal(-1, Preferences.Get("L1save", 0));
            Assert.Equal(-1, Preferences.Get("L15save", 0));
            Assert.Equal(0, Preferences.Get("L0R1save", -1));
            Assert.Equal(0, Preferences.Get("L15R2save", -1));
            Assert.Equal(0, Preferences.Get("Lcompleted", -1));
            Assert.Contains("[chartViewBar2] chart:\n    B: 0", Shown);
            Assert.Single(Visible.Navigation.ModalStack);

            // The list then matches a first run: only quiz 1 is next, no scores show, and quiz 1
            // opens with its rating page again.
            Tap("training");
            Assert.Contains("[level1] 1 {SEasybuttonNext}", Shown);
            Assert.Contains("[level15] 15\n", Shown);
            Assert.DoesNotContain("/19", Shown);
            Tap("level1");
            Assert.IsType<Rate1>(Visible);
        }

        [Fact]
        public void A_revisited_question_opens_in_its_quiz_and_returns_to_the_choice()
        {
            Start();
            Tap("text5");
            // Until a question is picked, the revisit button is disabled.
            Assert.Contains("[RevisitButton] Revisit question {AdvanceButton} (disabled)", Shown);

            // Picker indices start at 0: quiz index 0 is quiz 1, question index 2 is question 3,
            // and the question list ends at "18) Question 19".
            Pick("LevelSelection", 0);
            Assert.Contains("18) Question 19", Shown);
            Pick("QuestionSelection", 2);
            Tap("RevisitButton");

            Assert.IsType<Level1_1>(Visible);
            Assert.Contains("🟨 Quiz 1, question 3 of 19:", Shown);
            // A revisited question has no pause button, and its answer shows "revisited" in place
            // of a score.
            Assert.DoesNotContain("⏸", Shown);
            Tap("butansw1");
            Assert.Contains("question 3 of 19: revisited", Shown);
            Assert.Contains("Correct", Shown);

            // Advancing returns to the choice page with both selections kept and the button
            // enabled.
            Tap("advance1");
            Assert.IsType<All_questions>(Visible);
            Assert.Contains("\"Select quiz\": 0) 🟨 Quiz 1", Shown);
            Assert.Contains("\"Select question\": 2) Question 3", Shown);
            Assert.Contains("[RevisitButton] Revisit question {AdvanceButton}\n", Shown);
        }

        [Fact]
        public void Back_on_a_revisited_first_question_returns_to_the_choice()
        {
            Start();
            Tap("text5");
            Pick("LevelSelection", 0);
            Pick("QuestionSelection", 0);
            Tap("RevisitButton");

            // back_1 on a revisited question 1 returns to the choice page and leaves no modal page
            // behind.
            Tap("back_1");

            Assert.IsType<All_questions>(Visible);
            Assert.Empty(Visible.Navigation.ModalStack);
        }

        [Theory]
        [InlineData(13, typeof(Level1_1), "🟨 Quiz 14, question 19 of 19:")]
        [InlineData(14, typeof(Level7_1), "🟩 Quiz 15, question 19 of 19:")]
        [InlineData(19, typeof(Level7_1), "🟩 Quiz 20, question 19 of 19:")]
        [InlineData(20, typeof(Level13_1), "🟥 Quiz 21, question 19 of 19:")]
        [InlineData(28, typeof(Level13_1), "🟥 Quiz 29, question 19 of 19:")]
        public void A_quiz_is_revisited_in_the_page_of_its_level(int quizIndex, Type page, string header)
        {
            Start();
            Tap("text5");
            // Index 13 is quiz 14, the last easy quiz, and index 14 is quiz 15. Question index 18
            // is question 19.
            Pick("LevelSelection", quizIndex);
            Pick("QuestionSelection", 18);
            Tap("RevisitButton");

            Assert.IsType(page, Visible);
            Assert.Contains(header, Shown);
            Assert.DoesNotContain("⏸", Shown);
        }

        [Fact]
        public void A_quiz_chosen_without_a_question_keeps_revisit_off_when_the_page_returns()
        {
            Start();
            Tap("text5");
            Pick("LevelSelection", 4);
            // Tapping text5 again reloads the page. The quiz stays chosen, the question stays
            // unselected and revisit stays off.
            Tap("text5");

            Assert.Contains("\"Select quiz\": 4) 🟨 Quiz 5", Shown);
            Assert.Contains("\"Select question\": (none)", Shown);
            Assert.Contains("[RevisitButton] Revisit question {AdvanceButton} (disabled)", Shown);
        }

        [Fact]
        public void Share_scores_shares_the_total_and_one_mark_per_quiz()
        {
            SeedTwoQuizzes();
            Start();
            Tap("text6");

            // The total adds the scores over 19 per done quiz: 9 + 4 of 38 is 34%. Each done quiz
            // shows its incorrect count (19 - 9 = 10 for quiz 1, 19 - 4 = 15 for quiz 15), and
            // each quiz not done shows a dash, in rows of 14, 6 and 9 marks. The \\n is a
            // backslash and n as printed.
            Assert.Contains("[share] Title Advance App Scores: Advance v1.1 13/38 correct (34%). Incorrect count:"
                + "\\n🟨: ➓－－－－－－－－－－－－－\\n🟩: ⓯－－－－－\\n🟥: －－－－－－－－－", Printed);
        }

        [Theory]
        [InlineData(1, 19, "\\n🟨: 0️⃣－")]
        [InlineData(14, 0, "－⓳\\n🟩")]
        [InlineData(15, 18, "\\n🟩: 1️⃣－")]
        [InlineData(29, 9, "－➓ http")]
        [InlineData(21, -1, "\\n🟥: －－－－－－－－－ http")]
        public void A_done_quiz_is_marked_by_its_incorrect_count_and_a_quiz_not_done_by_a_dash(int quiz, int score, string marks)
        {
            // Quiz 1 with 19 right puts a zero first in the easy row, and quiz 14 with 0 right
            // puts 19 last in it. With no quiz done, the total reads 0/0 with no percent.
            Preferences.Set("Lcompleted", 1);
            for (int n = 1; n <= 29; n++)
                Preferences.Set($"L{n}save", n == quiz ? score : -1);
            Start();
            Tap("text6");

            Assert.Contains(marks, Printed);
            Assert.Contains(score < 0 ? "Advance v1.1 0/0 correct. Incorrect" : $"Advance v1.1 {score}/19 correct", Printed);
        }

        [Theory]
        [InlineData("")]
        [InlineData("skip1")]
        [InlineData("text5")]
        [InlineData("text7")]
        public void The_bottom_bar_works_from_every_page_that_has_it(string reach)
        {
            SeedTwoQuizzes();
            // Each pair is a bottom-bar button and the page it must open. Each pair is tried from
            // a fresh start on the page that reach leads to, where "" means the home page.
            var pages = new[] { ("home", typeof(MainPage)), ("training", typeof(PageThree)), ("text7", typeof(Charts)), ("text5", typeof(All_questions)) };
            foreach (var (button, page) in pages)
            {
                Start();
                if (reach != "")
                    Tap(reach);
                Tap(button);
                Assert.IsType(page, Visible);
            }
            Start();
            if (reach != "")
                Tap(reach);
            // The share button, text6, is checked last from the same page and gives the seeded
            // scores' text.
            Tap("text6");
            Assert.Contains("[share] Title Advance App Scores: Advance v1.1 13/38 correct (34%). Incorrect count:"
                + "\\n🟨: ➓－－－－－－－－－－－－－\\n🟩: ⓯－－－－－\\n🟥: －－－－－－－－－", Printed);
        }
    }
}
