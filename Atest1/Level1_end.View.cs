/*
 * Builds this page in code as a 9-column grid of equal-width star columns and 15 rows, wrapped in
 * a ScrollView so tall content can scroll. Full-width labels take 9-column spans. Two rows of
 * seven answer buttons sit in columns 1–7, each row below three captions that span three columns
 * each. The Place, FindStyle and answer-button helpers share the positioning, style lookup and
 * handler wiring.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
   public partial class Level1_end : ContentPage
    {
        private Image image1;
        private Label text0;
        private Label text1;
        private Label text2;
        private Label text3;
        private Label text4;
        private Label text5;
        private Label text6;
        private Label text7;
        private Label text8;
        private Label text9;
        private Label text10;
        private Label levelResult;
        private Label congrats;
        private Label thanks;
        private Label disclaimer;
        private Button B1_1;
        private Button B1_2;
        private Button B1_3;
        private Button B1_4;
        private Button B1_5;
        private Button B1_6;
        private Button B1_7;
        private Button B2_1;
        private Button B2_2;
        private Button B2_3;
        private Button B2_4;
        private Button B2_5;
        private Button B2_6;
        private Button B2_7;
        private Button continue1;

        /// <summary>
        /// Rows 7 and 10 (20 units) hold captions, and rows 8 and 11 (40 units) hold the button
        /// rows. Row 14 (65 units) holds the continue button, and every other row is auto-sized.
        /// </summary>
        private void InitializeComponent()
        {
            Style = FindStyle("SBackgroundColorPage");

            var grid = new Grid();
            for (int i = 0; i < 9; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }
            var rowHeights = new[]
            {
                GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto,
                GridLength.Auto, GridLength.Auto, new GridLength(20), new GridLength(40), GridLength.Auto,
                new GridLength(20), new GridLength(40), GridLength.Auto, GridLength.Auto, new GridLength(65)
            };
            foreach (var height in rowHeights)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = height });
            }
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                grid.Padding = new Thickness(100, 100, 100, 100);
            }
            else if (Device.Idiom == TargetIdiom.Phone)
            {
                grid.Padding = new Thickness(15, 15, 15, 15);
            }

            image1 = new Image
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Place(grid, image1, 0, 0, 9);

            text0 = new Label
            {
                Text = "Advance App",
                Style = FindStyle("SMainTextLabel"),
                FontSize = 38,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(30, 14, 30, 14)
            };
            Place(grid, text0, 1, 0, 9);

            levelResult = new Label
            {
                Style = FindStyle("SMainTextLabel"),
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                Padding = new Thickness(5, 1, 5, 1),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Place(grid, levelResult, 2, 0, 9);

            congrats = new Label
            {
                Style = FindStyle("SMainTextLabel"),
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                FontAttributes = FontAttributes.Italic | FontAttributes.Bold,
                Padding = new Thickness(25, 1, 25, 1)
            };
            Place(grid, congrats, 3, 0, 9);

            thanks = new Label
            {
                Style = FindStyle("SMainTextLabel"),
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                FontAttributes = FontAttributes.Italic,
                Padding = new Thickness(25, 1, 25, 1)
            };
            Place(grid, thanks, 4, 0, 9);

            text1 = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                Style = FindStyle("SMainTextLabel"),
                Padding = new Thickness(5, 1, 5, 1)
            };
            Place(grid, text1, 5, 0, 9);

            text2 = new Label
            {
                Style = FindStyle("SMainTextLabel"),
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(5, 0, 5, 0),
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
            };
            Place(grid, text2, 6, 0, 9);

            text3 = new Label
            {
                Style = FindStyle("SMainTextLabel"),
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(5, 25, 5, 0),
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
            };
            Place(grid, text3, 9, 0, 9);

            text4 = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Style = FindStyle("STextLabelGrey")
            };
            Place(grid, text4, 12, 0, 9);

            disclaimer = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Style = FindStyle("STextLabelGrey")
            };
            Place(grid, disclaimer, 13, 0, 9);

            text5 = CreateCaption();
            Place(grid, text5, 7, 0, 3);
            text6 = CreateCaption();
            Place(grid, text6, 7, 6, 3);
            text7 = CreateCaption();
            Place(grid, text7, 7, 3, 3);
            text8 = CreateCaption();
            Place(grid, text8, 10, 0, 3);
            text9 = CreateCaption();
            Place(grid, text9, 10, 6, 3);
            text10 = CreateCaption();
            Place(grid, text10, 10, 3, 3);

            B1_1 = CreateAnswerButton(B1_1_Clicked);
            Place(grid, B1_1, 8, 1, 1);
            B1_2 = CreateAnswerButton(B1_2_Clicked);
            Place(grid, B1_2, 8, 2, 1);
            B1_3 = CreateAnswerButton(B1_3_Clicked);
            Place(grid, B1_3, 8, 3, 1);
            B1_4 = CreateAnswerButton(B1_4_Clicked);
            Place(grid, B1_4, 8, 4, 1);
            B1_5 = CreateAnswerButton(B1_5_Clicked);
            Place(grid, B1_5, 8, 5, 1);
            B1_6 = CreateAnswerButton(B1_6_Clicked);
            Place(grid, B1_6, 8, 6, 1);
            B1_7 = CreateAnswerButton(B1_7_Clicked);
            Place(grid, B1_7, 8, 7, 1);

            B2_1 = CreateAnswerButton(B2_1_Clicked);
            Place(grid, B2_1, 11, 1, 1);
            B2_2 = CreateAnswerButton(B2_2_Clicked);
            Place(grid, B2_2, 11, 2, 1);
            B2_3 = CreateAnswerButton(B2_3_Clicked);
            Place(grid, B2_3, 11, 3, 1);
            B2_4 = CreateAnswerButton(B2_4_Clicked);
            Place(grid, B2_4, 11, 4, 1);
            B2_5 = CreateAnswerButton(B2_5_Clicked);
            Place(grid, B2_5, 11, 5, 1);
            B2_6 = CreateAnswerButton(B2_6_Clicked);
            Place(grid, B2_6, 11, 6, 1);
            B2_7 = CreateAnswerButton(B2_7_Clicked);
            Place(grid, B2_7, 11, 7, 1);

            continue1 = new Button
            {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                Style = FindStyle("AdvanceButton"),
                Padding = new Thickness(20, 0, 20, 0)
            };
            continue1.Clicked += Continue1_Clicked;
            Place(grid, continue1, 14, 0, 9);

            Content = new ContentView
            {
                Content = new ScrollView
                {
                    Content = grid
                }
            };
        }

        private static Style FindStyle(string key)
        {
            // The key must name a Style in the application resources, or the cast fails.
            return (Style)Application.Current.Resources[key];
        }

        /// <summary>
        /// Grid.SetColumnSpan with 9 covers every column. Rows and columns are zero-based.
        /// </summary>
        private static void Place(Grid grid, View view, int row, int column, int columnSpan)
        {
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            Grid.SetColumnSpan(view, columnSpan);
            grid.Children.Add(view);
        }

        private static Label CreateCaption()
        {
            return new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Style = FindStyle("STextLabelGrey"),
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Center
            };
        }

        /// <summary>
        /// Each new button gets its own handler here, so callers never subscribe separately.
        /// </summary>
        private static Button CreateAnswerButton(EventHandler clicked)
        {
            var button = new Button
            {
                FontSize = 16,
                Style = FindStyle("SButtonanswer"),
                BorderColor = Color.Green,
                Padding = new Thickness(0)
            };
            button.Clicked += clicked;
            return button;
        }
    }
}
