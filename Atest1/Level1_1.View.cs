/*
 * Builds the page layout in code: labels, an image and buttons placed on a seven-column,
 * twelve-row grid inside a scroll view that becomes the page content. Styles come from
 * LookupStaticResource, and button clicks and the pause tap go to the page's handlers.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microcharts;
using Microcharts.Forms;
using System.Collections.Generic;
using Xamarin.Essentials;
using SkiaSharp;
namespace Atest1
{ 
    public partial class Level1_1 : ContentPage
    {
        private Label questLevel;
        private Label exitQ;
        private Span ExitQuiz;
        private Label category;
        private Label question;
        private Label result;
        private Label explanation;
        private Image image1;
        private Button butansw1;
        private Button butansw2;
        private Button resource1;
        private Button resource2;
        private Button resource3;
        private Button resource4;
        private Button resource5;
        private Button back_1;
        private Button advance1;
        private ScrollView myScrollView;

        /// <summary>
        /// Assigns every field declared above. Row and column indices below refer to the twelve
        /// rows and seven equal columns defined first.
        /// </summary>
        private void InitializeComponent()
        {
            Style = (Style)LookupStaticResource("SBackgroundColorPage");

            var grid = new Grid();
            grid.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star }
            };
            grid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = new GridLength(20) },
                new RowDefinition { Height = new GridLength(70) },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = new GridLength(34) },
                new RowDefinition { Height = new GridLength(38) },
                new RowDefinition { Height = new GridLength(38) },
                new RowDefinition { Height = new GridLength(38) },
                new RowDefinition { Height = new GridLength(44) },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = new GridLength(65) }
            };
            grid.Padding = new OnIdiom<Thickness>
            {
                Tablet = new Thickness(100, 100, 100, 100),
                Phone = new Thickness(15, 15, 15, 15)
            };

            questLevel = new Label();
            questLevel.HorizontalOptions = LayoutOptions.Start;
            questLevel.Style = (Style)LookupStaticResource("SQuestlevel");
            questLevel.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            Grid.SetRow(questLevel, 0);
            Grid.SetColumnSpan(questLevel, 6);
            grid.Children.Add(questLevel);

            exitQ = new Label();
            exitQ.Style = (Style)LookupStaticResource("SQuestlevel");
            exitQ.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            exitQ.HorizontalTextAlignment = TextAlignment.End;
            Grid.SetRow(exitQ, 0);
            Grid.SetColumn(exitQ, 6);
            Grid.SetColumnSpan(exitQ, 1);
            var exitText = new FormattedString();
            ExitQuiz = new Span { Text = "" };
            exitText.Spans.Add(ExitQuiz);
            var pauseSpan = new Span { Text = "⏸\uFE0F" };
            var pauseTap = new TapGestureRecognizer();
            pauseTap.Tapped += OnExitTapped;
            pauseSpan.GestureRecognizers.Add(pauseTap);
            exitText.Spans.Add(pauseSpan);
            exitText.Spans.Add(new Span { Text = "" });
            exitQ.FormattedText = exitText;
            grid.Children.Add(exitQ);

            category = new Label();
            category.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            category.Style = (Style)LookupStaticResource("SCategory0");
            category.Padding = new Thickness(15, 10, 15, 10);
            Grid.SetRow(category, 1);
            Grid.SetColumnSpan(category, 7);
            grid.Children.Add(category);

            question = new Label();
            question.Text = "Question 1";
            question.Style = (Style)LookupStaticResource("SMainTextLabel");
            question.FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label));
            question.VerticalOptions = LayoutOptions.Start;
            question.Padding = new Thickness(5, 0, 5, 3);
            question.VerticalTextAlignment = TextAlignment.Start;
            Grid.SetRow(question, 2);
            Grid.SetColumnSpan(question, 7);
            grid.Children.Add(question);

            result = new Label();
            result.Text = " ";
            result.HorizontalTextAlignment = TextAlignment.Center;
            result.FontAttributes = FontAttributes.Bold;
            result.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                (Color)LookupStaticResource("LBkgColorLabel"),
                (Color)LookupStaticResource("DBkgColorLabel"));
            result.FontSize = 33;
            Grid.SetRow(result, 9);
            Grid.SetColumnSpan(result, 7);
            grid.Children.Add(result);

            explanation = new Label();
            explanation.Text = " ";
            explanation.Style = (Style)LookupStaticResource("SMainTextLabel");
            explanation.HorizontalTextAlignment = TextAlignment.Start;
            explanation.FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label));
            explanation.FontAttributes = FontAttributes.Italic;
            explanation.Padding = new Thickness(5, 3, 5, 3);
            Grid.SetRow(explanation, 10);
            Grid.SetColumnSpan(explanation, 7);
            grid.Children.Add(explanation);

            var resourcesHeader = new Label();
            resourcesHeader.Text = "Resources:";
            resourcesHeader.Style = (Style)LookupStaticResource("SExplanation");
            resourcesHeader.FontSize = 13;
            resourcesHeader.FontAttributes = FontAttributes.Italic | FontAttributes.Bold;
            resourcesHeader.Padding = new Thickness(10, 0, 0, 0);
            resourcesHeader.VerticalTextAlignment = TextAlignment.End;
            resourcesHeader.HeightRequest = 25;
            Grid.SetRow(resourcesHeader, 5);
            Grid.SetColumnSpan(resourcesHeader, 6);
            grid.Children.Add(resourcesHeader);

            image1 = new Image();
            image1.WidthRequest = 650;
            image1.HorizontalOptions = LayoutOptions.CenterAndExpand;
            Grid.SetRow(image1, 3);
            Grid.SetColumnSpan(image1, 7);
            grid.Children.Add(image1);

            butansw1 = new Button();
            butansw1.Clicked += Answ1;
            butansw1.Style = (Style)LookupStaticResource("SButtonanswer");
            butansw1.HorizontalOptions = LayoutOptions.End;
            butansw1.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button));
            butansw1.CornerRadius = 18;
            Grid.SetRow(butansw1, 4);
            Grid.SetColumn(butansw1, 0);
            Grid.SetColumnSpan(butansw1, 3);
            butansw1.BorderWidth = 1;
            butansw1.Margin = new Thickness(10);
            butansw1.Padding = new Thickness(18);
            grid.Children.Add(butansw1);

            butansw2 = new Button();
            butansw2.Clicked += Answ2;
            butansw2.Style = (Style)LookupStaticResource("SButtonanswer");
            butansw2.HorizontalOptions = LayoutOptions.Start;
            butansw2.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button));
            butansw2.CornerRadius = 18;
            Grid.SetRow(butansw2, 4);
            Grid.SetColumn(butansw2, 4);
            Grid.SetColumnSpan(butansw2, 3);
            butansw2.BorderWidth = 1;
            butansw2.Margin = new Thickness(10);
            butansw2.Padding = new Thickness(18);
            grid.Children.Add(butansw2);

            resource1 = CreateResourceButton(Resource1, LayoutOptions.Start);
            Grid.SetRow(resource1, 6);
            Grid.SetColumnSpan(resource1, 7);
            grid.Children.Add(resource1);

            resource2 = CreateResourceButton(Resource2, LayoutOptions.Start);
            Grid.SetRow(resource2, 7);
            Grid.SetColumnSpan(resource2, 7);
            grid.Children.Add(resource2);

            resource3 = CreateResourceButton(Resource3, LayoutOptions.FillAndExpand);
            Grid.SetRow(resource3, 8);
            Grid.SetColumn(resource3, 0);
            Grid.SetColumnSpan(resource3, 2);
            grid.Children.Add(resource3);

            resource4 = CreateResourceButton(Resource4, LayoutOptions.FillAndExpand);
            Grid.SetRow(resource4, 8);
            Grid.SetColumn(resource4, 2);
            Grid.SetColumnSpan(resource4, 2);
            grid.Children.Add(resource4);

            resource5 = CreateResourceButton(Resource5, LayoutOptions.FillAndExpand);
            Grid.SetRow(resource5, 8);
            Grid.SetColumn(resource5, 4);
            Grid.SetColumnSpan(resource5, 2);
            grid.Children.Add(resource5);

            back_1 = new Button();
            back_1.Style = (Style)LookupStaticResource("SBackbutton");
            back_1.Clicked += Back1;
            back_1.Text = "◁";
            back_1.FontAttributes = FontAttributes.Bold;
            back_1.HorizontalOptions = LayoutOptions.End;
            back_1.VerticalOptions = LayoutOptions.Start;
            back_1.FontSize = 26;
            back_1.Padding = new Thickness(0, 0, 0, 0);
            back_1.Margin = new Thickness(0);
            Grid.SetRow(back_1, 5);
            Grid.SetColumn(back_1, 6);
            grid.Children.Add(back_1);

            advance1 = new Button();
            advance1.Clicked += Advance1;
            advance1.Text = " ";
            advance1.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button));
            advance1.HorizontalOptions = LayoutOptions.Center;
            advance1.Style = (Style)LookupStaticResource("AdvanceButton");
            Grid.SetRow(advance1, 11);
            advance1.Padding = new Thickness(20, 0, 20, 0);
            Grid.SetColumnSpan(advance1, 7);
            grid.Children.Add(advance1);

            myScrollView = new ScrollView();
            myScrollView.Content = grid;
            Content = myScrollView;
        }

        /// <summary>
        /// In row 8, the three resource buttons span columns 0-1, 2-3 and 4-5, so column 6 stays
        /// empty.
        /// </summary>
        private Button CreateResourceButton(EventHandler clicked, LayoutOptions horizontalOptions)
        {
            var button = new Button();
            button.Style = (Style)LookupStaticResource("SResources");
            button.Clicked += clicked;
            button.Text = "";
            button.Padding = new Thickness(10, 0, 10, 0);
            button.HorizontalOptions = horizontalOptions;
            button.FontSize = 13;
            return button;
        }

        /// <summary>
        /// Page resources are searched before application resources, so a page key hides an
        /// application key with the same name. A key found in neither throws.
        /// </summary>
        private object LookupStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException("StaticResource not found for key " + key);
        }
    }
    
    
}
