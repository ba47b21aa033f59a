/*
 * Plays medium and hard quizzes by tapping named buttons and checks what each page shows. OpenQuiz
 * seeds the saved scores, starts the app and opens a quiz from the list. Answer then gives a
 * medium quiz (20 or below) one tap, and a hard quiz (above 20) a set of ticks plus a submit
 * through Submit. Each test begins with OpenQuiz, so the preference values and the revisit static
 * it sets fix the starting state.
 */
using System.Linq;
using Xamarin.Essentials;
using Xunit;

namespace Atest1.Tests
{
    public class MediumHardQuizTests : AppTest
    {
        // Quizzes 1, 15, 19, 21 and 28 done, so that 15, 20, 21, 22 and 29 open from the quiz list.
        void OpenQuiz(int level)
        {
            for (int n = 1; n <= 29; n++)
                Preferences.Set($"L{n}save", new[] { 1, 15, 19, 21, 28 }.Contains(n) ? 12 : -1);
            Preferences.Set("Lcompleted", 12);
            App.Revisit1 = 0; // statics outlive a test; a new process starts with 0
            Start();
            Tap("skip1");
            Tap($"level{level}");
        }

        void Submit(string ticks)
        {
            // Ticks come comma-separated: "2,4,5" taps butansw2, butansw4 and butansw5. Empty
            // entries are dropped, so "" taps nothing and only submits.
            foreach (var tick in ticks.Split(',', System.StringSplitOptions.RemoveEmptyEntries))
                Tap("butansw" + tick);
            Tap("submit1");
        }

        void Answer(int level, string ticks)
        {
            // Quizzes above 20 take several ticks and a submit. Medium quizzes take a single tap,
            // whose digit is the whole of ticks.
            if (level > 20)
                Submit(ticks);
            else
                Tap("butansw" + ticks);
        }

        [Fact]
        public void A_medium_quiz_plays_through_to_its_end_page()
        {
            OpenQuiz(20);
            Assert.Contains("🟩 Quiz 20, question 1 of 19:", Shown);
            Assert.Contains("[butansw5] E {SButtonanswer}", Shown);

            // Option 2 is wrong here, so it is marked wrong and option 1 is shown as the right
            // answer.
            Tap("butansw2");
            Assert.Contains("question 1 of 19: 0/1", Shown);
            Assert.Contains("Incorrect", Shown);
            Assert.Contains("[butansw1] A {SButtonanswerActual}", Shown);
            Assert.Contains("[butansw2] B {SButtonanswerWrong}", Shown);
            Tap("resource1");
            Assert.Contains("[open] https://public.csr.nih.gov/ForReviewers/BecomeAReviewer/CharteredReviewers", Printed);
            Tap("advance1");

            // The 18 digits answer questions 2 to 19 in order, all rightly. With the wrong first
            // answer, the end page reports 18 of 19.
            foreach (var right in "333115145521224325")
            {
                Tap("butansw" + right);
                Assert.Contains("Correct", Shown);
                Tap("advance1");
            }
            Assert.IsType<Level1_end>(Visible);
            Assert.Contains("In quiz 20, you answered 18 out of 19 questions correctly.", Shown);
        }

        [Fact]
        public void A_hard_quiz_plays_through_to_its_end_page()
        {
            OpenQuiz(29);
            Assert.Contains("🟥 Quiz 29, question 1 of 19:", Shown);

            Submit("2,4,5");
            Assert.Contains("question 1 of 19: 1/1", Shown);
            Assert.Contains("Correct", Shown);
            Assert.Contains("[butansw1] {SMultibutton}", Shown);
            Assert.Contains("[butansw2] ✓ {SCheckButtonRight}", Shown);
            Tap("advance1");

            // Each five-character mask gives the ticks for one of questions 2 to 19. A '1' at
            // position i ticks butansw i, so "01001" submits "2,5".
            foreach (var answer in "11111 11110 01110 01001 11011 11111 11110 11111 10111 11111 11011 10111 10111 10110 11111 11101 11111 11110".Split(' '))
            {
                Submit(string.Join(",", Enumerable.Range(1, 5).Where(i => answer[i - 1] == '1')));
                Assert.Contains("Correct", Shown);
                Tap("advance1");
            }
            Assert.IsType<Level1_end>(Visible);
            Assert.Contains("In quiz 29, you answered 19 out of 19 questions correctly.", Shown);
        }

        [Theory]
        [InlineData(15, "4")]
        [InlineData(21, "1,2,3,4,5")]
        public void Back_goes_to_the_quiz_list_from_the_first_question_else_back_once_as_a_free_retry(int level, string right)
        {
            OpenQuiz(level);
            // Back on the first, unanswered question leaves the quiz for the list.
            Assert.True(Back());
            Assert.IsType<PageThree>(Visible);

            Tap($"level{level}");
            Answer(level, right);
            // Back on an answered first question keeps the page and its score. Only after
            // advancing does Back go to the previous question as a free retry, and Back there
            // stays on that retry.
            Assert.True(Back());
            Assert.Contains("question 1 of 19: 1/1", Shown);
            Tap("advance1");
            Assert.True(Back());
            Assert.Contains("question 1 of 19:", Shown);
            Assert.Contains("Free retry", Shown);
            Assert.True(Back());
            Assert.Contains("Free retry", Shown);
        }

        [Theory]
        [InlineData("2,4", "Correct", "1/1")]
        [InlineData("2", "Incorrect", "0/1")]
        [InlineData("2,4,5", "Incorrect", "0/1")]
        public void A_hard_answer_is_right_only_for_exactly_the_right_set(string ticks, string result, string score)
        {
            // On quiz 22 the right set for question 1 is options 2 and 4. A subset and a superset
            // both score 0/1.
            OpenQuiz(22);
            Submit(ticks);

            Assert.Contains(result, Shown);
            Assert.Contains("question 1 of 19: " + score, Shown);
            // Option 4 shows a tick when chosen and is marked as the missed right answer
            // otherwise. Option 5 shows an X only when it is wrongly ticked.
            Assert.Contains(ticks.Contains('4') ? "[butansw4] ✓ {SCheckButtonRight}" : "[butansw4] {SCheckButtonActual}", Shown);
            Assert.Contains(ticks.Contains('5') ? "[butansw5] X {SCheckButtonWrong}" : "[butansw5] {SMultibutton}", Shown);
        }

        [Theory]
        [InlineData("")]
        [InlineData("3,3")]
        public void A_hard_submit_with_nothing_ticked_asks_to_select_first(string ticks)
        {
            OpenQuiz(21);
            // "3,3" ticks option 3 and then unticks it, so it submits an empty set just as ""
            // does.
            Submit(ticks);

            Assert.Contains("[submit1] Please select first", Shown);
            // With nothing submitted, the advance tap has no effect: the header still carries no
            // score.
            Tap("advance1");
            Assert.Contains("question 1 of 19:\n", Shown);
        }

        [Theory]
        [InlineData(15, "4", "2")]
        [InlineData(21, "1,2,3,4,5", "1,4,5")]
        public void A_free_retry_does_not_count(int level, string first, string second)
        {
            // The first answer is right. Answering question 1 again after a Back leaves its first
            // score alone, and the second answer is right for question 2, so the total is 2/2.
            OpenQuiz(level);
            Answer(level, first);
            Tap("advance1");
            Tap("back_1");
            Answer(level, first);
            Assert.Contains("question 1 of 19: free retry", Shown);
            Tap("advance1");
            Answer(level, second);
            Assert.Contains("question 2 of 19: 2/2", Shown);
        }

        [Theory]
        [InlineData(15, "4")]
        [InlineData(21, "1,2,3,4,5")]
        public void A_restart_from_a_free_retry_counts_the_first_question_again(int level, string right)
        {
            OpenQuiz(level);
            Answer(level, right);
            Tap("advance1");
            Tap("back_1");
            // The modal depth is recorded here so the check after the restart can show that no
            // extra page was pushed.
            var depth = Visible.Navigation.ModalStack.Count;
            Tap("⏸\uFE0F", "🔄 Restart quiz", "Yes");

            Assert.Equal(depth, Visible.Navigation.ModalStack.Count);
            Assert.DoesNotContain("Free retry", Shown);
            Answer(level, right);
            Assert.Contains("question 1 of 19: 1/1", Shown);
        }

        [Theory]
        [InlineData("🔁 Resume quiz", "", "question 2 of 19: 2/2")]
        [InlineData("❌ Exit quiz", "No", "question 2 of 19: 2/2")]
        [InlineData("🔄 Restart quiz", "No", "question 2 of 19: 2/2")]
        [InlineData("❌ Exit quiz", "Yes", "Select a quiz")]
        [InlineData("🔄 Restart quiz", "Yes", "question 1 of 19:")]
        public void The_pause_asks_before_it_exits_or_restarts(string choice, string confirm, string shown)
        {
            OpenQuiz(15);
            Tap("butansw4");
            Tap("advance1");
            Tap("butansw2");

            // Resume is given no confirmation. A No after Exit or Restart leaves question 2
            // answered with its score of 2/2.
            Tap("⏸\uFE0F", choice, confirm);

            Assert.Contains(shown, Shown);
        }
    }
}
