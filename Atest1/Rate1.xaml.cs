using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;


namespace Atest1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Rate1 : ContentPage
    {
        #region Member Variables

        private bool answered1 = false;
        private bool answered2 = false;
        int B1answer;
        int B2answer;

        #endregion

        public Rate1()
        {
            InitializeComponent();

            this.On<iOS>().SetUseSafeArea(true);

            image1.Source = ImageSource.FromResource("Atest1.Images.Monument_Valley2_sm.jpg",
                typeof(Rate1).GetTypeInfo().Assembly);

            text0.Text = "We appreciate your commitment to protecting freedom by learning about misinformation.\n";
            text1.Text = "First, please complete the (optional) self-feedback.\n";
            text2.Text = "-Rate the stress you currently feel from (mis)information:\n";
            text3.Text = "-Rate how well you can currently handle information that's true, false, or biased.\n";
            text4.Text = "Your rating entries are only stored on this device and are not shared with anyone.\n";
            text5.Text = "Low stress";
            text6.Text = "High stress";
            text7.Text = "Medium stress";
            text8.Text = "Very low";
            text9.Text = "Very high";
            text10.Text = "Average";

            disclaimer.Text = "Disclaimer: Our goal is to teach users about information and misinformation, help spot stress, and improve decision-making. But we can't promise less stress or better life, health, and money choices. Use this free app knowing its limits and at your own risk (see Terms of Service).";

            continue1.Text = "Tap to continue";

            B1_1.Text = "1";
            B1_2.Text = "2";
            B1_3.Text = "3";
            B1_4.Text = "4";
            B1_5.Text = "5";
            B1_6.Text = "6";
            B1_7.Text = "7";

            B2_1.Text = "1";
            B2_2.Text = "2";
            B2_3.Text = "3";
            B2_4.Text = "4";
            B2_5.Text = "5";
            B2_6.Text = "6";
            B2_7.Text = "7";

        }

        private void B1_1_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 0;
            B1_3.BorderWidth = 0;
            B1_4.BorderWidth = 0;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 1;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_2_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 0;
            B1_4.BorderWidth = 0;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 2;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_3_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 0;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 3;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_4_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 0;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 4;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_5_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 3;
            B1_6.BorderWidth = 0;
            B1_7.BorderWidth = 0;

            B1answer = 5;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_6_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }

            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 3;
            B1_6.BorderWidth = 3;
            B1_7.BorderWidth = 0;

            B1answer = 6;
            Preferences.Set("L0R1save", B1answer);
        }
        private void B1_7_Clicked(object sender, EventArgs e)
        {
            if (answered1 == false)
            {
                answered1 = true;
            }
                
            B1_1.BorderWidth = 3;
            B1_2.BorderWidth = 3;
            B1_3.BorderWidth = 3;
            B1_4.BorderWidth = 3;
            B1_5.BorderWidth = 3;
            B1_6.BorderWidth = 3;
            B1_7.BorderWidth = 3;

            B1answer = 7;
            Preferences.Set("L0R1save", B1answer);
        }

        private void B2_1_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 0;
            B2_3.BorderWidth = 0;
            B2_4.BorderWidth = 0;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 1;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_2_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 0;
            B2_4.BorderWidth = 0;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 2;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_3_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 0;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 3;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_4_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 0;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 4;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_5_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 3;
            B2_6.BorderWidth = 0;
            B2_7.BorderWidth = 0;

            B2answer = 5;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_6_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }

            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 3;
            B2_6.BorderWidth = 3;
            B2_7.BorderWidth = 0;

            B2answer = 6;
            Preferences.Set("L0R2save", B2answer);
        }
        private void B2_7_Clicked(object sender, EventArgs e)
        {
            if (answered2 == false)
            {
                answered2 = true;
            }
                
            B2_1.BorderWidth = 3;
            B2_2.BorderWidth = 3;
            B2_3.BorderWidth = 3;
            B2_4.BorderWidth = 3;
            B2_5.BorderWidth = 3;
            B2_6.BorderWidth = 3;
            B2_7.BorderWidth = 3;

            B2answer = 7;
            Preferences.Set("L0R2save", B2answer);
        }

        private async void continue1_Clicked(object sender, EventArgs e)
        {
            App.Back_button = 0;
            image1 = null;

            B1_1 = null;
            B1_2 = null;
            B1_3 = null;
            B1_4 = null;
            B1_5 = null;
            B1_6 = null;
            B1_7 = null;
            B2_1 = null;
            B2_2 = null;
            B2_3 = null;
            B2_4 = null;
            B2_5 = null;
            B2_6 = null;
            B2_7 = null;

            text1 = null;
            text2 = null;
            text3 = null;
            text4 = null;
            text5 = null;
            text6 = null;
            text7 = null;
            text8 = null;
            text9 = null;
            text10 = null;
            continue1 = null;
            await Navigation.PushModalAsync(new Level1_1(), false);
        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }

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
