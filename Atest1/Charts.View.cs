/*
 * Builds the progress page in code: a scrolling 19-column grid holds a title, Easy/Medium/Hard
 * headers, three bound chart views, separators, a privacy note and a trash button, while a
 * five-column button bar and caption row stay fixed below. Static helpers fetch shared styles and
 * embedded images and set grid positions.
 */
using SkiaSharp;
using System;
using Microcharts;
using Microcharts.Forms;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;


namespace Atest1
{
    public partial class Charts : ContentPage
    {
        private ChartView chartViewBar;
        private ChartView chartViewBar2;
        private ChartView chartViewBar3;
        private Label data1;
        private Button erase1;
        private Button home;
        private Button text7;
        private Button training;
        private Button text5;
        private Button text6;
        private Label homes;
        private Label text7s;
        private Label trainings;
        private Label text5s;
        private Label text6s;

        /// <summary>
        /// Nineteen equal columns let the headers start at columns 1, 7 and 13, each spanning 6,
        /// and let the note span 17 columns beside the two-column trash button.
        /// </summary>
        private void InitializeComponent()
        {
            Style = StyleFor("SBackgroundColorPage");

            var contentGrid = new Grid
            {
                Padding = new OnIdiom<Thickness> { Tablet = new Thickness(100), Phone = new Thickness(15) },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(24) },
                    new RowDefinition { Height = new GridLength(135) },
                    new RowDefinition { Height = new GridLength(2) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(135) },
                    new RowDefinition { Height = new GridLength(2) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(135) },
                    new RowDefinition { Height = new GridLength(2) },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            for (int i = 0; i < 19; i++)
            {
                contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }

            var titleLabel = new Label
            {
                Text = "Track your advancement",
                FontSize = 22,
                FontAttributes = FontAttributes.Bold,
                Style = StyleFor("SMainTextLabel"),
                Padding = new Thickness(0, 10, 0, 10)
            };
            contentGrid.Children.Add(Place(titleLabel, 0, 0, 19));

            var scoresLabel = new Label
            {
                Text = "Your Advance Quiz scores",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Style = StyleFor("STextLabelGrey"),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End
            };
            contentGrid.Children.Add(Place(scoresLabel, 0, 1, 19));

            var easyLabel = new Label
            {
                Text = "Easy",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Style = StyleFor("STextEasy"),
                HorizontalTextAlignment = TextAlignment.Center
            };
            contentGrid.Children.Add(Place(easyLabel, 1, 2, 6));

            var mediumLabel = new Label
            {
                Text = "Medium",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Style = StyleFor("STextMedium"),
                HorizontalTextAlignment = TextAlignment.Center
            };
            contentGrid.Children.Add(Place(mediumLabel, 7, 2, 6));

            var hardLabel = new Label
            {
                Text = "Hard",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Style = StyleFor("STextHard"),
                HorizontalTextAlignment = TextAlignment.Center
            };
            contentGrid.Children.Add(Place(hardLabel, 13, 2, 6));

            chartViewBar = new ChartView
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HeightRequest = 135,
                Margin = new Thickness(12, 0, 0, 0)
            };
            chartViewBar.SetBinding(ChartView.ChartProperty, "Chart");
            contentGrid.Children.Add(Place(chartViewBar, 0, 3, 19));

            contentGrid.Children.Add(Place(Separator(), 0, 4, 19));

            var stressLabel = new Label
            {
                Text = "Self-assessed (mis)information stress levels\n",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                Style = StyleFor("STextLabelGrey"),
                VerticalOptions = LayoutOptions.End
            };
            contentGrid.Children.Add(Place(stressLabel, 0, 5, 19));

            chartViewBar2 = new ChartView
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HeightRequest = 135
            };
            chartViewBar2.SetBinding(ChartView.ChartProperty, "Chart");
            contentGrid.Children.Add(Place(chartViewBar2, 0, 6, 19));

            contentGrid.Children.Add(Place(Separator(), 0, 7, 19));

            var knowledgeLabel = new Label
            {
                Text = "Self-assessed knowledge of the (mis)information ecosystem\n",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                Style = StyleFor("STextLabelGrey"),
                VerticalOptions = LayoutOptions.End
            };
            contentGrid.Children.Add(Place(knowledgeLabel, 0, 8, 19));

            chartViewBar3 = new ChartView
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HeightRequest = 135
            };
            chartViewBar3.SetBinding(ChartView.ChartProperty, "Chart");
            contentGrid.Children.Add(Place(chartViewBar3, 0, 9, 19));

            contentGrid.Children.Add(Place(Separator(), 0, 10, 19));

            data1 = new Label
            {
                Text = "*B=Before.\nYour scores and how you rate yourself are private. They're only saved on this device. Want to delete all the app's data? Tap the trash can 🗑\uFE0F on the right three times.",
                Style = StyleFor("STextLabelGrey"),
                FontSize = 10,
                Padding = new Thickness(0, 5, 0, 5)
            };
            contentGrid.Children.Add(Place(data1, 0, 11, 17));

            erase1 = new Button
            {
                Text = "🗑\uFE0F",
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
                Style = StyleFor("AdvanceButton"),
                BorderWidth = 0,
                CornerRadius = 5,
                Padding = new Thickness(0)
            };
            erase1.Clicked += erase1_Clicked;
            contentGrid.Children.Add(Place(erase1, 17, 11, 2));

            var scrollView = new ScrollView { Content = contentGrid };

            var navigationGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                TranslationY = 0,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Style = StyleFor("SBackgroundColorFixedGrid")
            };
            for (int i = 0; i < 5; i++)
            {
                navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }

            home = new Button
            {
                FontSize = 45,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = StyleFor("SFixedGridButton"),
                ImageSource = ImageFor("Atest1.Images.Home_icon6b_82c.png"),
                CornerRadius = 4,
                Margin = new Thickness(0),
                Padding = new Thickness(0, 0, 0, 0)
            };
            home.Clicked += Home_Clicked;
            Grid.SetColumn(home, 0);
            navigationGrid.Children.Add(home);

            text7 = new Button
            {
                FontSize = 32,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = StyleFor("SFixedGridButton"),
                ImageSource = ImageFor("Atest1.Images.stats2db_82.png"),
                Margin = new Thickness(0),
                Padding = new Thickness(0, 0, 0, 0),
                CornerRadius = 4
            };
            text7.Clicked += Charts_Clicked;
            Grid.SetColumn(text7, 2);
            navigationGrid.Children.Add(text7);

            training = new Button
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = StyleFor("SFixedGridButton"),
                ImageSource = ImageFor("Atest1.Images.Life_training3b_82.png"),
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(0),
                CornerRadius = 4
            };
            training.Clicked += Training1_Clicked;
            Grid.SetColumn(training, 1);
            navigationGrid.Children.Add(training);

            text5 = new Button
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = StyleFor("SFixedGridButton"),
                ImageSource = ImageFor("Atest1.Images.Revisit4b_82.png"),
                CornerRadius = 4,
                Margin = new Thickness(0),
                Padding = new Thickness(0, 0, 0, 0)
            };
            text5.Clicked += Revisit_Clicked;
            Grid.SetColumn(text5, 3);
            navigationGrid.Children.Add(text5);

            text6 = new Button
            {
                FontSize = 13,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Style = StyleFor("SFixedGridButton"),
                BackgroundColor = Color.Green,
                TextColor = Color.White,
                Margin = new Thickness(0, 5, 0, 5),
                CornerRadius = 20,
                Padding = new Thickness(10, 0, 10, 0)
            };
            text6.Clicked += Button_Clicked;
            Grid.SetColumn(text6, 4);
            navigationGrid.Children.Add(text6);

            var captionGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                TranslationY = -5,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Style = StyleFor("SBackgroundColorFixedGrid")
            };
            for (int i = 0; i < 5; i++)
            {
                captionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }

            homes = NavigationCaption();
            Grid.SetColumn(homes, 0);
            captionGrid.Children.Add(homes);

            text7s = NavigationCaption();
            Grid.SetColumn(text7s, 2);
            captionGrid.Children.Add(text7s);

            trainings = NavigationCaption();
            Grid.SetColumn(trainings, 1);
            captionGrid.Children.Add(trainings);

            text5s = NavigationCaption();
            Grid.SetColumn(text5s, 3);
            captionGrid.Children.Add(text5s);

            text6s = NavigationCaption();
            text6s.TextColor = Color.Green;
            Grid.SetColumn(text6s, 4);
            captionGrid.Children.Add(text6s);

            var pageGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(14) }
                }
            };
            pageGrid.Children.Add(scrollView);
            Grid.SetRow(navigationGrid, 1);
            pageGrid.Children.Add(navigationGrid);
            Grid.SetRow(captionGrid, 2);
            pageGrid.Children.Add(captionGrid);

            Content = pageGrid;
        }

        private static Style StyleFor(string key)
        {
            return (Style)Application.Current.Resources[key];
        }

        private static ImageSource ImageFor(string resource)
        {
            return (ImageSource)new ImageResourceExtension { Source = resource }.ProvideValue(null);
        }

        /// <summary>
        /// Returns the same view so it can be positioned inside the Children.Add call.
        /// </summary>
        private static T Place<T>(T view, int column, int row, int columnSpan) where T : View
        {
            Grid.SetColumn(view, column);
            Grid.SetRow(view, row);
            Grid.SetColumnSpan(view, columnSpan);
            return view;
        }

        private static BoxView Separator()
        {
            return new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2,
                Color = Color.LightGray
            };
        }

        private static Label NavigationCaption()
        {
            return new Label
            {
                FontSize = 10,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = StyleFor("SFixedGridButtonText"),
                Margin = new Thickness(0),
                Padding = new Thickness(0, 0, 0, 0)
            };
        }
    }
}

