/*
 * Builds the Rate1 page in code: a ScrollView holding a nine-column grid of equal star widths. The
 * grid holds an image, full-width labels, two seven-button rows, each with a separate click
 * handler, three small captions above each button row, and a continue button. Every style comes
 * from Application.Current.Resources, so those keys must exist before InitializeComponent runs.
 */
using System;
using Xamarin.Forms;

namespace Atest1
{
    public partial class Rate1 : ContentPage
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
        /// Row plan: 0 image, 1–3 text0–text2, 4 captions (15), 5 B1 buttons (40), 6 text3, 7
        /// captions (15), 8 B2 buttons (40), 9 text4, 10 disclaimer, 11 continue (65).
        /// </summary>
        private void InitializeComponent()
        {
            Style = (Style)Application.Current.Resources["SBackgroundColorPage"];

            var grid = new Grid
            {
                Padding = new OnIdiom<Thickness> { Phone = new Thickness(15), Tablet = new Thickness(100) }
            };
            for (var column = 0; column < 9; column++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }
            var rowHeights = new[]
            {
                GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto,
                new GridLength(15), new GridLength(40), GridLength.Auto, new GridLength(15),
                new GridLength(40), GridLength.Auto, GridLength.Auto, new GridLength(65)
            };
            foreach (var height in rowHeights)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = height });
            }

            image1 = new Image { StyleId = "image1", HorizontalOptions = LayoutOptions.FillAndExpand };
            Grid.SetRow(image1, 0);
            Grid.SetColumn(image1, 0);
            Grid.SetColumnSpan(image1, 9);
            grid.Children.Add(image1);

            text0 = new Label
            {
                StyleId = "text0",
                FontSize = 16,
                Style = (Style)Application.Current.Resources["SMainTextLabel"],
                Padding = new Thickness(0)
            };
            Grid.SetRow(text0, 1);
            Grid.SetColumnSpan(text0, 9);
            grid.Children.Add(text0);

            text1 = new Label
            {
                StyleId = "text1",
                FontSize = 16,
                Style = (Style)Application.Current.Resources["SMainTextLabel"],
                Padding = new Thickness(0)
            };
            Grid.SetRow(text1, 2);
            Grid.SetColumnSpan(text1, 9);
            grid.Children.Add(text1);

            text2 = new Label
            {
                StyleId = "text2",
                Style = (Style)Application.Current.Resources["SMainTextLabel"],
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(5, 0, 5, 0),
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
            };
            Grid.SetRow(text2, 3);
            Grid.SetColumnSpan(text2, 9);
            grid.Children.Add(text2);

            text3 = new Label
            {
                StyleId = "text3",
                Style = (Style)Application.Current.Resources["SMainTextLabel"],
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(5, 25, 5, 0),
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
            };
            Grid.SetRow(text3, 6);
            Grid.SetColumnSpan(text3, 9);
            grid.Children.Add(text3);

            text4 = new Label
            {
                StyleId = "text4",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Style = (Style)Application.Current.Resources["STextLabelGrey"]
            };
            Grid.SetRow(text4, 9);
            Grid.SetColumnSpan(text4, 9);
            grid.Children.Add(text4);

            disclaimer = new Label
            {
                StyleId = "disclaimer",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Style = (Style)Application.Current.Resources["STextLabelGrey"]
            };
            Grid.SetRow(disclaimer, 10);
            Grid.SetColumnSpan(disclaimer, 9);
            grid.Children.Add(disclaimer);

            text5 = CreateCaptionLabel(grid, "text5", 4, 0);
            text6 = CreateCaptionLabel(grid, "text6", 4, 6);
            text7 = CreateCaptionLabel(grid, "text7", 4, 3);
            text8 = CreateCaptionLabel(grid, "text8", 7, 0);
            text9 = CreateCaptionLabel(grid, "text9", 7, 6);
            text10 = CreateCaptionLabel(grid, "text10", 7, 3);

            B1_1 = CreateLetterButton(grid, "B1_1", 5, 1, B1_1_Clicked);
            B1_2 = CreateLetterButton(grid, "B1_2", 5, 2, B1_2_Clicked);
            B1_3 = CreateLetterButton(grid, "B1_3", 5, 3, B1_3_Clicked);
            B1_4 = CreateLetterButton(grid, "B1_4", 5, 4, B1_4_Clicked);
            B1_5 = CreateLetterButton(grid, "B1_5", 5, 5, B1_5_Clicked);
            B1_6 = CreateLetterButton(grid, "B1_6", 5, 6, B1_6_Clicked);
            B1_7 = CreateLetterButton(grid, "B1_7", 5, 7, B1_7_Clicked);

            B2_1 = CreateLetterButton(grid, "B2_1", 8, 1, B2_1_Clicked);
            B2_2 = CreateLetterButton(grid, "B2_2", 8, 2, B2_2_Clicked);
            B2_3 = CreateLetterButton(grid, "B2_3", 8, 3, B2_3_Clicked);
            B2_4 = CreateLetterButton(grid, "B2_4", 8, 4, B2_4_Clicked);
            B2_5 = CreateLetterButton(grid, "B2_5", 8, 5, B2_5_Clicked);
            B2_6 = CreateLetterButton(grid, "B2_6", 8, 6, B2_6_Clicked);
            B2_7 = CreateLetterButton(grid, "B2_7", 8, 7, B2_7_Clicked);

            continue1 = new Button
            {
                StyleId = "continue1",
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                Style = (Style)Application.Current.Resources["AdvanceButton"],
                Padding = new Thickness(20, 0, 20, 0)
            };
            continue1.Clicked += continue1_Clicked;
            Grid.SetRow(continue1, 11);
            Grid.SetColumnSpan(continue1, 9);
            grid.Children.Add(continue1);

            Content = new ScrollView { Content = grid };
        }

        /// <summary>
        /// Each caption spans 3 of the 9 columns. Placed at columns 0, 3 and 6, the three captions
        /// split the row into thirds; for example, column 6 covers 6–8.
        /// </summary>
        Label CreateCaptionLabel(Grid grid, string name, int row, int column)
        {
            var label = new Label
            {
                StyleId = name,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Style = (Style)Application.Current.Resources["STextLabelGrey"],
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(label, row);
            Grid.SetColumn(label, column);
            Grid.SetColumnSpan(label, 3);
            grid.Children.Add(label);
            return label;
        }

        /// <summary>
        /// Each button takes one column. Columns 1–7 hold the seven buttons, which leaves columns 0
        /// and 8 empty at both edges.
        /// </summary>
        Button CreateLetterButton(Grid grid, string name, int row, int column, EventHandler clicked)
        {
            var button = new Button
            {
                StyleId = name,
                FontSize = 16,
                Style = (Style)Application.Current.Resources["SButtonanswer"],
                BorderColor = Color.Green,
                Padding = new Thickness(0)
            };
            button.Clicked += clicked;
            Grid.SetRow(button, row);
            Grid.SetColumn(button, column);
            grid.Children.Add(button);
            return button;
        }
    }
}
