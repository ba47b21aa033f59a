/*
 * Builds the quiz page in code as a seven-column grid inside a scroll view. The grid holds the
 * level caption and pause control, the category, question and image, five answer rows each pairing
 * a button with a label, and submit, resource, back, result, explanation and advance controls.
 * Each button's Clicked event calls a handler method of this class.
 */
using System;
using Xamarin.Forms;

namespace Atest1
{
    public partial class Level13_1 : ContentPage
    {
        private Label questLevel;
        private Label exitQ;
        /// <summary>
        /// First span of exitQ's text; only the pause span after it carries the tap recognizer that
        /// raises OnExitTapped.
        /// </summary>
        private Span ExitQuiz;
        private Label category;
        private Label question;
        private Label result;
        private Label explanation;
        private Label answ1;
        private Label answ2;
        private Label answ3;
        private Label answ4;
        private Label answ5;
        private Label text1;
        private Label text2;
        private Image image1;
        private Button butansw1;
        private Button butansw2;
        private Button butansw3;
        private Button butansw4;
        private Button butansw5;
        private Button submit1;
        private Button resource1;
        private Button resource2;
        private Button resource3;
        private Button resource4;
        private Button resource5;
        private Button back_1;
        private Button advance1;
        private ScrollView myScrollView;

        /// <summary>
        /// Row indices passed to Place must match rowHeights. For example, answer rows 5–9 size
        /// automatically, while row 14 holds three resource buttons at columns 0, 2 and 4, each
        /// spanning two columns.
        /// </summary>
        private void InitializeComponent()
        {
            Style FindStyle(string key) => (Style)Application.Current.Resources[key];

            this.Style = FindStyle("SBackgroundColorPage");

            Grid grid = new Grid
            {
                Padding = Device.Idiom == TargetIdiom.Tablet ? new Thickness(100)
                    : Device.Idiom == TargetIdiom.Phone ? new Thickness(15) : new Thickness(0)
            };
            for (int col = 0; col < 7; col++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            GridLength[] rowHeights =
            {
                new GridLength(20), new GridLength(70),
                GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto,
                GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto,
                new GridLength(34), new GridLength(38), new GridLength(38), new GridLength(38),
                new GridLength(44), GridLength.Auto, new GridLength(65)
            };
            foreach (GridLength height in rowHeights)
                grid.RowDefinitions.Add(new RowDefinition { Height = height });

            void Place(View view, int row, int column, int columnSpan)
            {
                Grid.SetRow(view, row);
                Grid.SetColumn(view, column);
                Grid.SetColumnSpan(view, columnSpan);
                grid.Children.Add(view);
            }

            Label AnswerLabel(int row)
            {
                Label label = new Label
                {
                    Style = FindStyle("SMainTextLabel"),
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
                };
                Place(label, row, 1, 6);
                return label;
            }

            Button AnswerButton(int row, EventHandler handler)
            {
                Button button = new Button
                {
                    Style = FindStyle("SMultibutton"),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                    BorderWidth = 2
                };
                button.Clicked += handler;
                Place(button, row, 0, 1);
                return button;
            }

            Button ResourceButton(int row, int column, int columnSpan, LayoutOptions options, EventHandler handler)
            {
                Button button = new Button
                {
                    Style = FindStyle("SResources"),
                    Text = "",
                    Padding = new Thickness(10, 0, 10, 0),
                    HorizontalOptions = options,
                    FontSize = 13
                };
                button.Clicked += handler;
                Place(button, row, column, columnSpan);
                return button;
            }

            questLevel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = FindStyle("SQuestlevel"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            Place(questLevel, 0, 0, 6);

            ExitQuiz = new Span { Text = "" };
            TapGestureRecognizer exitTap = new TapGestureRecognizer();
            exitTap.Tapped += OnExitTapped;
            Span pauseSpan = new Span { Text = "⏸\uFE0F" };
            pauseSpan.GestureRecognizers.Add(exitTap);
            FormattedString exitText = new FormattedString();
            exitText.Spans.Add(ExitQuiz);
            exitText.Spans.Add(pauseSpan);
            exitText.Spans.Add(new Span { Text = "" });
            exitQ = new Label
            {
                Style = FindStyle("SQuestlevel"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.End,
                FormattedText = exitText
            };
            Place(exitQ, 0, 6, 1);

            category = new Label
            {
                Style = FindStyle("SCategory0"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Padding = new Thickness(15, 10, 15, 10)
            };
            Place(category, 1, 0, 7);

            question = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                Style = FindStyle("SMainTextLabel"),
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(5, 0, 5, 3),
                VerticalTextAlignment = TextAlignment.Start
            };
            Place(question, 2, 0, 7);

            result = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 33
            };
            result.SetOnAppTheme(VisualElement.BackgroundColorProperty,
                Application.Current.Resources["LBkgColorLabel"],
                Application.Current.Resources["DBkgColorLabel"]);
            Place(result, 15, 0, 7);

            explanation = new Label
            {
                Style = FindStyle("SMainTextLabel"),
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                FontAttributes = FontAttributes.Italic,
                Padding = new Thickness(5, 3, 5, 3)
            };
            Place(explanation, 16, 0, 7);

            answ1 = AnswerLabel(5);
            answ2 = AnswerLabel(6);
            answ3 = AnswerLabel(7);
            answ4 = AnswerLabel(8);
            answ5 = AnswerLabel(9);

            text1 = new Label
            {
                Text = "Select one or more answer choices:",
                Style = FindStyle("SMainTextLabel"),
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                HeightRequest = 25
            };
            Place(text1, 4, 0, 7);

            text2 = new Label
            {
                Text = "Resources:",
                Style = FindStyle("SExplanation"),
                Padding = new Thickness(10, 0, 0, 0),
                FontSize = 13,
                VerticalTextAlignment = TextAlignment.End,
                FontAttributes = FontAttributes.Italic | FontAttributes.Bold,
                HeightRequest = 25
            };
            Place(text2, 11, 0, 6);

            image1 = new Image
            {
                WidthRequest = 650,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Place(image1, 3, 0, 7);

            butansw1 = AnswerButton(5, Answ1);
            butansw2 = AnswerButton(6, Answ2);
            butansw3 = AnswerButton(7, Answ3);
            butansw4 = AnswerButton(8, Answ4);
            butansw5 = AnswerButton(9, Answ5);

            submit1 = new Button
            {
                Style = FindStyle("AdvanceButton"),
                HorizontalOptions = LayoutOptions.Center,
                Text = "Submit answer",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                Padding = new Thickness(20, 3, 20, 3)
            };
            submit1.Clicked += Submit1;
            Place(submit1, 10, 0, 7);

            resource1 = ResourceButton(12, 0, 7, LayoutOptions.Start, Resource1);
            resource2 = ResourceButton(13, 0, 7, LayoutOptions.Start, Resource2);
            resource3 = ResourceButton(14, 0, 2, LayoutOptions.FillAndExpand, Resource3);
            resource4 = ResourceButton(14, 2, 2, LayoutOptions.FillAndExpand, Resource4);
            resource5 = ResourceButton(14, 4, 2, LayoutOptions.FillAndExpand, Resource5);

            back_1 = new Button
            {
                Style = FindStyle("SBackbutton"),
                Text = "◁",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.End,
                FontSize = 26,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(0)
            };
            back_1.Clicked += back1;
            Place(back_1, 11, 6, 1);

            advance1 = new Button
            {
                Text = " ",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                HorizontalOptions = LayoutOptions.Center,
                Style = FindStyle("AdvanceButton"),
                Padding = new Thickness(20, 0, 20, 0)
            };
            advance1.Clicked += Advance1;
            Place(advance1, 17, 0, 7);

            myScrollView = new ScrollView { Content = grid };
            Content = new ContentView { Content = myScrollView };
        }
    }//конец class
}//конец namespace
