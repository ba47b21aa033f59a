/*
 * Checks the quiz list, the easy quiz pages, the end page and the pause menu by tapping named
 * buttons and reading what is shown and saved in preferences. Done seeds which quizzes count as
 * done before Start, and OpenQuiz goes from the home page into a quiz. Answer and Play pick right
 * or wrong options from the Key table, so a test fixes exactly how many questions are right. Only
 * quizzes 1, 2 and 14 have a row in Key, so only they can be played through Answer.
 */
using System.Collections.Generic;
using Xamarin.Essentials;
using Xunit;

namespace Atest1.Tests
{
    public class QuizTests : AppTest
    {
        // The right answer (butansw1 or butansw2) of each question, as the quizzes' data give them.
        static readonly Dictionary<int, string> Key = new Dictionary<int, string>
        {
            [1] = "2211211111121111211",
            [2] = "1211212111121111211",
            [14] = "1211111111211111212",
        };

        /// <summary>
        /// Every quiz is first set to -1 (not done), and then only the given ones get a score of
        /// 12. A quiz therefore counts as done only when it is passed here. Call this before Start.
        /// </summary>
        static void Done(params int[] quizzes)
        {
            Preferences.Set("Lcompleted", 6);
            for (var quiz = 1; quiz <= 29; quiz++)
                Preferences.Set($"L{quiz}save", -1);
            foreach (var quiz in quizzes)
                Preferences.Set($"L{quiz}save", 12);
        }

        void OpenQuiz(int quiz)
        {
            Start();
            Tap("skip1");
            Tap($"level{quiz}");
        }

        void Answer(int quiz, int question, bool right)
        {
            var key = Key[quiz][question - 1];
            // The wrong option is the other of the two: '1' + '2' - key turns '1' into '2' and '2'
            // into '1'. For quiz 2, question 1 (key '1'), a wrong answer therefore taps butansw2.
            Tap(right ? $"butansw{key}" : $"butansw{(char)('1' + '2' - key)}");
        }

        // Answers all 19 questions, the first `right` of them rightly.
        void Play(int quiz, int right)
        {
            for (var question = 1; question <= 19; question++)
            {
                // Play(1, 17) answers questions 1 to 17 rightly and 18 and 19 wrongly, giving 17
                // of 19. The advance after question 19 leads to the end page.
                Answer(quiz, question, question <= right);
                Tap("advance1");
            }
        }

        [Fact]
        public void A_first_run_marks_every_quiz_not_done_and_offers_quiz_1()
        {
            Start();
            Tap("skip1");

            // With nothing saved, only quiz 1 carries the next style. Quiz 2 is plain, and no
            // score such as "/19" appears.
            Assert.IsType<PageThree>(Visible);
            Assert.Contains("[level1] 1 {SEasybuttonNext}", Shown);
            Assert.Contains("[level2] 2\n", Shown);
            Assert.DoesNotContain("/19", Shown);
            for (var quiz = 1; quiz <= 29; quiz++)
                Assert.Equal(-1, Preferences.Get($"L{quiz}save", 0));
        }

        [Fact]
        public void Quiz_1_opens_with_the_ratings_which_are_saved_and_marked()
        {
            OpenQuiz(1);
            Assert.IsType<Rate1>(Visible);

            // B2_5 is replaced by the later B2_2, so the rating saved under L0 is 2. Only the
            // chosen button gets a border.
            Tap("B1_3");
            Tap("B2_5");
            Tap("B2_2");

            Assert.Equal(3, Preferences.Get("L0R1save", 0));
            Assert.Equal(2, Preferences.Get("L0R2save", 0));
            Assert.Contains("[B1_3] 3 {SButtonanswer} (border 3)\n[B1_4] 4 {SButtonanswer}\n", Shown);
            Assert.Contains("[B2_2] 2 {SButtonanswer} (border 3)\n[B2_3] 3 {SButtonanswer}\n", Shown);
            Tap("continue1");
            Assert.IsType<Level1_1>(Visible);
            Assert.Contains("Quiz 1, question 1 of 19:", Shown);
        }

        [Fact]
        public void An_easy_question_is_marked_explained_counted_and_links_its_resources()
        {
            Done(1);
            OpenQuiz(2);
            Assert.Contains("[butansw1] True {SButtonanswer}\n[butansw2] False {SButtonanswer}", Shown);

            Answer(2, 1, false);
            Assert.Contains("Quiz 2, question 1 of 19: 0/1", Shown);
            Assert.Contains("[butansw2] False {SButtonanswerWrong}", Shown);
            Assert.Contains("[butansw1] True {SButtonanswerActual}", Shown);
            Assert.Contains("Incorrect", Shown);
            Assert.Contains("Explanation: Independent scientists", Shown);
            Tap("advance1");
            Answer(2, 2, true);
            Assert.Contains("Quiz 2, question 2 of 19: 1/2", Shown);
            Assert.Contains("[butansw2] False {SButtonanswerRight}", Shown);
            Tap("resource1");

            Assert.Contains("[open] https://www.pewresearch.org/", Printed);
            Tap("Tap to advance");
            Assert.Contains("Quiz 2, question 3 of 19:", Shown);
        }

        [Fact]
        public void A_whole_quiz_ends_with_its_result_ratings_and_the_list_showing_the_score()
        {
            OpenQuiz(1);
            // Quiz 1 opens on its rating page, so continue1 is tapped before the questions start.
            Tap("continue1");
            Play(1, 17);

            Assert.IsType<Level1_end>(Visible);
            Assert.Contains("In quiz 1, you answered 17 out of 19 questions correctly.", Shown);
            Assert.Contains("Congratulations, you had almost all questions correct.", Shown);
            Assert.Contains("(image Atest1.Images.1_grand_canyon2.jpg)", Shown);
            Assert.Contains("We appreciate your dedication", Shown);
            Tap("B1_4");
            Tap("B2_3");
            // The 17 right answers are stored as quiz 1's save, and the end ratings are stored
            // under L1.
            Assert.Equal(17, Preferences.Get("L1save", 0));
            Assert.Equal(6, Preferences.Get("Lcompleted", 0));
            Assert.Equal(4, Preferences.Get("L1R1save", 0));
            Assert.Equal(3, Preferences.Get("L1R2save", 0));

            Tap("continue1");
            Assert.IsType<PageThree>(Visible);
            // The list shows the score under quiz 1 and gives the next style to quizzes 15 and 2,
            // which follow it. A done quiz 1 reopens straight at its questions, not at the rating
            // page.
            Assert.Contains("[level1] 1 {SEasybutton}\n17/19\n[level15] 15 {SMediumbuttonNext}", Shown);
            Assert.Contains("[level2] 2 {SEasybuttonNext}", Shown);
            Tap("level1");
            Assert.IsType<Level1_1>(Visible);
        }

        [Fact]
        public void Back_goes_one_question_back_as_a_free_retry_that_does_not_count()
        {
            Done(1);
            OpenQuiz(2);
            Answer(2, 1, true);
            Tap("advance1");

            // After advancing, Back reopens question 1 unanswered as a free retry, and a second
            // Back stays there. The retried answer shows "free retry" in place of a score, so
            // question 2 then reads 2/2.
            Assert.True(Back());
            Assert.Contains("Quiz 2, question 1 of 19:\n", Shown);
            Assert.Contains("Free retry", Shown);
            Back();
            Assert.Contains("Quiz 2, question 1 of 19:\n", Shown);
            Answer(2, 1, true);
            Assert.Contains("Quiz 2, question 1 of 19: free retry", Shown);
            Tap("advance1");
            Answer(2, 2, true);
            Assert.Contains("Quiz 2, question 2 of 19: 2/2", Shown);

            Tap("advance1");
            // back_1 acts like the system Back, here going from question 3 to question 2 as
            // another free retry.
            Tap("back_1");
            Assert.Contains("Quiz 2, question 2 of 19:\n", Shown);
            Assert.Contains("Free retry", Shown);
        }

        [Fact]
        public void Back_from_the_first_question_returns_to_the_quiz_list()
        {
            Done(1);
            OpenQuiz(2);

            // Back on an unanswered first question returns to the list.
            Assert.True(Back());

            Assert.IsType<PageThree>(Visible);
            Assert.Contains("[level2] 2 {SEasybuttonNext}", Shown);
        }

        [Theory]
        [InlineData(2, 1, "Level1_1")]
        [InlineData(14, 13, "Level1_1")]
        [InlineData(15, 1, "Level7_1")]
        [InlineData(16, 15, "Level7_1")]
        [InlineData(21, 15, "Level13_1")]
        [InlineData(22, 21, "Level13_1")]
        [InlineData(29, 28, "Level13_1")]
        public void A_quiz_opens_only_once_the_one_it_follows_is_done(int quiz, int follows, string page)
        {
            // Every quiz except the tested one and the one it follows is marked done, so the
            // tested quiz stays locked: it shows no style, and tapping it leaves the list open.
            var others = new List<int>();
            for (var n = 1; n <= 29; n++)
                if (n != quiz && n != follows)
                    others.Add(n);
            Done(others.ToArray());
            OpenQuiz(quiz);
            Assert.IsType<PageThree>(Visible);
            Assert.Contains($"[level{quiz}] {quiz}\n", Shown);

            // A score of 0 is enough to count as done. Tapping training reloads the list, which
            // now styles the quiz and opens it in its level's page; for example, quiz 21 follows
            // 15 and opens in Level13_1.
            Preferences.Set($"L{follows}save", 0);
            Tap("training");
            Assert.Contains($"[level{quiz}] {quiz} {{S", Shown);
            Tap($"level{quiz}");

            Assert.Equal(page, Visible.GetType().Name);
        }

        [Theory]
        [InlineData(29, true)]
        [InlineData(28, false)]
        public void The_list_congratulates_with_the_date_only_after_all_29_quizzes(int done, bool congratulates)
        {
            // Quizzes 1 to done are marked done; with 28, quiz 29 stays at -1.
            var quizzes = new int[done];
            for (var i = 0; i < done; i++)
                quizzes[i] = i + 1;
            Done(quizzes);
            Start();
            Tap("skip1");

            // The message shows the date saved under DateTime, and completing all 29 also sets
            // QuizzesCompleted to 1.
            var date = Preferences.Get("DateTime", "none");
            Assert.Equal(congratulates, Shown.Contains($"Congratulations on completing all quizzes 🎓 on {date}!"));
            Assert.Equal(congratulates ? 1 : 0, Preferences.Get("QuizzesCompleted", 0));
        }

        [Theory]
        [InlineData("1", "Free retry")]
        [InlineData("2\nNo", "Free retry")]
        [InlineData("2\nYes", "=== PageThree ===")]
        [InlineData("3\nNo", "Free retry")]
        [InlineData("3\nYes", "[back_1] ◁")]
        public void The_pause_resumes_or_after_a_yes_exits_or_restarts_afresh(string answers, string shown)
        {
            Done(1);
            OpenQuiz(2);
            Answer(2, 1, true);
            Tap("advance1");
            Tap("back_1");
            // The depth before the pause lets the restart case check that the quiz is replaced
            // rather than stacked.
            var depth = Visible.Navigation.ModalStack.Count;

            // The answers are the pause choice and then its confirmation. "1" and any No keep the
            // free retry page, "2" with Yes shows the list, and "3" with Yes restarts.
            Tap("\u23F8\uFE0F", answers.Split('\n'));

            Assert.Contains(shown, Shown);
            // After a restart the back button shows, no free retry is left, and question 1 counts
            // again at 1/1.
            if (shown == "[back_1] ◁")
            {
                Assert.Equal(depth, Visible.Navigation.ModalStack.Count);
                Answer(2, 1, true);
                Assert.Contains("Quiz 2, question 1 of 19: 1/1", Shown);
            }
        }

        [Theory]
        [InlineData(19, "Outstanding, you had all questions correct.")]
        [InlineData(18, "Excellent work! You only got one question wrong.")]
        [InlineData(17, "Congratulations, you had almost all questions correct.")]
        [InlineData(16, "Well done, you had most questions correct.")]
        [InlineData(14, "Good job, you had over 70% of the questions correct.")]
        [InlineData(12, "Nice job, you had substantially more than half of the questions correct.")]
        [InlineData(10, "Solid job, you had more than half of the questions correct.")]
        [InlineData(9, "Good start but there is room for improvement.")]
        [InlineData(0, "Sorry, you had all questions wrong")]
        public void The_quiz_end_message_follows_the_share_of_right_answers(int right, string message)
        {
            Done(1);
            OpenQuiz(2);
            // Only the first right questions are answered rightly. For example, 14 of 19 is about
            // 74%, which gets the over-70% message. The score is saved under L2save.
            Play(2, right);

            Assert.Contains($"In quiz 2, you answered {right} out of 19 questions correctly.", Shown);
            Assert.Contains(message, Shown);
            Assert.Equal(right, Preferences.Get("L2save", -1));
        }

        [Theory]
        [InlineData(2, "B1_1", 1, "B2_7", 7)]
        [InlineData(14, "B1_6", 6, "B2_2", 2)]
        public void The_quiz_end_saves_the_score_and_ratings_under_the_quiz_number(int quiz, string b1, int r1, string b2, int r2)
        {
            // Done(quiz - 1) marks only the quiz before this one as done, which is enough to open
            // this one.
            Done(quiz - 1);
            OpenQuiz(quiz);
            Play(quiz, 15);
            // B1_7 is tapped first and then replaced by b1, so B1_7 keeps its border only when r1
            // is 7. For quiz 2 this saves 1 and 7 as its two ratings.
            Tap("B1_7");
            Tap(b1);
            Tap(b2);

            Assert.Contains($"[{b1}] {r1} {{SButtonanswer}} (border 3)", Shown);
            Assert.Contains("[B1_7] 7 {SButtonanswer}" + (r1 == 7 ? " (border 3)" : "") + "\n", Shown);
            Assert.Equal(15, Preferences.Get($"L{quiz}save", 0));
            Assert.Equal(r1, Preferences.Get($"L{quiz}R1save", 0));
            Assert.Equal(r2, Preferences.Get($"L{quiz}R2save", 0));
            Assert.Equal(12, Preferences.Get("Lcompleted", 0));
        }
    }
}
