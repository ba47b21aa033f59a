/*
 * Builds the quiz page's whole layout in code: a seven-column, sixteen-row grid inside a
 * ScrollView, with fields kept for each label and button so other page code can fill and read
 * them. The top rows hold the level label, the pause/exit label, the category, the question text
 * and an image. Below them, rows 4 to 8 pair an answer button in column 0 with its answer label
 * across columns 1 to 6. Then come a hint line with a back button, the resource buttons, the
 * result and explanation rows, and the advance button at the bottom. Styles and colours come from
 * application resources, so Application.Current must hold those keys before InitializeComponent
 * runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System;
using SkiaSharp;
using Microcharts;
using Microcharts.Forms;

namespace Atest1
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Level7_1 : ContentPage
	{
		private Label questLevel;
		private Label exitQ;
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
		private Image image1;
		private Button butansw1;
		private Button butansw2;
		private Button butansw3;
		private Button butansw4;
		private Button butansw5;
		private Button resource1;
		private Button resource2;
		private Button resource3;
		private Button resource4;
		private Button resource5;
		private Button back_1;
		private Button advance1;
		private ScrollView myScrollView;

		/// <summary>
		/// Each view is placed with Children.Add(view, left, right, top, bottom), where right and
		/// bottom are exclusive. For example, (questLevel, 0, 6, 0, 1) spans columns 0 to 5 of row
		/// 0.
		/// </summary>
		private void InitializeComponent ()
		{
			Style = (Style)FindAppResource ("SBackgroundColorPage");

			// The sixteen row definitions are indexed 0 to 15 and match the top and bottom
			// arguments used below. Row 9 is 34 units high, rows 10 to 12 are 38 each, row 13 is
			// 44, row 15 is 65, and the rest are fixed or Auto. Padding is 100 on tablets and 15
			// on phones; other idioms get no explicit value.
			var grid = new Grid
			{
				ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter ().ConvertFromInvariantString ("*,*,*,*,*,*,*"),
				RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter ().ConvertFromInvariantString ("20,70,Auto,Auto,Auto,Auto,Auto,Auto,Auto,34,38,38,38,44,Auto,65"),
				Padding = new OnIdiom<Thickness> { Tablet = new Thickness (100), Phone = new Thickness (15) }
			};

			questLevel = new Label
			{
				HorizontalOptions = LayoutOptions.Start,
				Style = (Style)FindAppResource ("SQuestlevel"),
				FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label))
			};
			grid.Children.Add (questLevel, 0, 6, 0, 1);

			// ExitQuiz is kept as a field so its text can be set later, while the pause glyph span
			// beside it stays fixed.
			ExitQuiz = new Span { Text = "" };
			// The tap recognizer is attached to the pause span only, so OnExitTapped fires only
			// when the glyph is tapped, not anywhere else on the label.
			var pauseTap = new TapGestureRecognizer ();
			pauseTap.Tapped += OnExitTapped;
			var pauseSpan = new Span { Text = "⏸\uFE0F" };
			pauseSpan.GestureRecognizers.Add (pauseTap);
			var exitText = new FormattedString ();
			exitText.Spans.Add (ExitQuiz);
			exitText.Spans.Add (pauseSpan);
			exitText.Spans.Add (new Span { Text = "" });
			exitQ = new Label
			{
				Style = (Style)FindAppResource ("SQuestlevel"),
				FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label)),
				HorizontalTextAlignment = TextAlignment.End,
				FormattedText = exitText
			};
			grid.Children.Add (exitQ, 6, 7, 0, 1);

			category = new Label
			{
				Style = (Style)FindAppResource ("SCategory0"),
				FontSize = Device.GetNamedSize (NamedSize.Medium, typeof (Label)),
				Padding = new Thickness (15, 10, 15, 10)
			};
			grid.Children.Add (category, 0, 7, 1, 2);

			question = new Label
			{
				Text = "Question 1",
				FontSize = Device.GetNamedSize (NamedSize.Body, typeof (Label)),
				Style = (Style)FindAppResource ("SMainTextLabel"),
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness (5, 0, 5, 3),
				VerticalTextAlignment = TextAlignment.Start
			};
			grid.Children.Add (question, 0, 7, 2, 3);

			result = new Label
			{
				Text = " ",
				HorizontalTextAlignment = TextAlignment.Center,
				FontAttributes = FontAttributes.Bold,
				FontSize = 33
			};
			// The background switches between the light and dark theme colours, so both resource
			// keys must exist and hold Color values, or the cast throws.
			result.SetAppThemeColor (VisualElement.BackgroundColorProperty, (Color)FindAppResource ("LBkgColorLabel"), (Color)FindAppResource ("DBkgColorLabel"));
			grid.Children.Add (result, 0, 7, 13, 14);

			explanation = new Label
			{
				Text = " ",
				Style = (Style)FindAppResource ("SMainTextLabel"),
				HorizontalTextAlignment = TextAlignment.Start,
				FontSize = Device.GetNamedSize (NamedSize.Body, typeof (Label)),
				FontAttributes = FontAttributes.Italic,
				Padding = new Thickness (5, 3, 5, 3)
			};
			grid.Children.Add (explanation, 0, 7, 14, 15);

			// Answer labels start at column 1 because column 0 of the same rows holds the matching
			// answer button.
			answ1 = CreateAnswerLabel ();
			grid.Children.Add (answ1, 1, 7, 4, 5);
			answ2 = CreateAnswerLabel ();
			grid.Children.Add (answ2, 1, 7, 5, 6);
			answ3 = CreateAnswerLabel ();
			grid.Children.Add (answ3, 1, 7, 6, 7);
			answ4 = CreateAnswerLabel ();
			grid.Children.Add (answ4, 1, 7, 7, 8);
			answ5 = CreateAnswerLabel ();
			grid.Children.Add (answ5, 1, 7, 8, 9);

			text1 = new Label
			{
				Style = (Style)FindAppResource ("SExplanation"),
				Padding = new Thickness (10, 0, 0, 0),
				FontSize = 13,
				VerticalTextAlignment = TextAlignment.End,
				FontAttributes = FontAttributes.Italic | FontAttributes.Bold,
				HeightRequest = 25
			};
			// The hint text takes columns 0 to 5 of row 9, leaving column 6 free for the back
			// button.
			grid.Children.Add (text1, 0, 6, 9, 10);

			image1 = new Image
			{
				WidthRequest = 650,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			grid.Children.Add (image1, 0, 7, 3, 4);

			// Each answer button is wired to its own handler, Answ1 to Answ5, and each sits in row
			// 4 to 8 next to its label.
			butansw1 = CreateAnswerButton (Answ1);
			grid.Children.Add (butansw1, 0, 1, 4, 5);
			butansw2 = CreateAnswerButton (Answ2);
			grid.Children.Add (butansw2, 0, 1, 5, 6);
			butansw3 = CreateAnswerButton (Answ3);
			grid.Children.Add (butansw3, 0, 1, 6, 7);
			butansw4 = CreateAnswerButton (Answ4);
			grid.Children.Add (butansw4, 0, 1, 7, 8);
			butansw5 = CreateAnswerButton (Answ5);
			grid.Children.Add (butansw5, 0, 1, 8, 9);

			// Resources 1 and 2 each take a full row. Resources 3 to 5 share row 12 in two-column
			// blocks (0–1, 2–3, 4–5), so column 6 of that row stays empty.
			resource1 = CreateResourceButton (Resource1, LayoutOptions.Start);
			grid.Children.Add (resource1, 0, 7, 10, 11);
			resource2 = CreateResourceButton (Resource2, LayoutOptions.Start);
			grid.Children.Add (resource2, 0, 7, 11, 12);
			resource3 = CreateResourceButton (Resource3, LayoutOptions.FillAndExpand);
			grid.Children.Add (resource3, 0, 2, 12, 13);
			resource4 = CreateResourceButton (Resource4, LayoutOptions.FillAndExpand);
			grid.Children.Add (resource4, 2, 4, 12, 13);
			resource5 = CreateResourceButton (Resource5, LayoutOptions.FillAndExpand);
			grid.Children.Add (resource5, 4, 6, 12, 13);

			back_1 = new Button
			{
				Style = (Style)FindAppResource ("SBackbutton"),
				Text = "◁",
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.End,
				FontSize = 26,
				Padding = new Thickness (0, 0, 0, 0),
				Margin = new Thickness (0)
			};
			back_1.Clicked += back1;
			grid.Children.Add (back_1, 6, 7, 9, 10);

			advance1 = new Button
			{
				Text = " ",
				FontSize = Device.GetNamedSize (NamedSize.Large, typeof (Button)),
				HorizontalOptions = LayoutOptions.Center,
				Style = (Style)FindAppResource ("AdvanceButton"),
				Padding = new Thickness (20, 0, 20, 0)
			};
			advance1.Clicked += Advance1;
			grid.Children.Add (advance1, 0, 7, 15, 16);

			// Wrapping the grid in a ScrollView lets the fixed and Auto rows exceed the screen
			// height.
			myScrollView = new ScrollView { Content = grid };
			Content = new ContentView { Content = myScrollView };
		}

		private static Label CreateAnswerLabel ()
		{
			return new Label
			{
				Style = (Style)FindAppResource ("SMainTextLabel"),
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = Device.GetNamedSize (NamedSize.Body, typeof (Label))
			};
		}

		/// <summary>
		/// Subscribes the given handler before returning, so the caller only has to store and place
		/// the button.
		/// </summary>
		private static Button CreateAnswerButton (EventHandler clicked)
		{
			var button = new Button
			{
				Style = (Style)FindAppResource ("SButtonanswer"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = Device.GetNamedSize (NamedSize.Medium, typeof (Button)),
				CornerRadius = 18,
				BorderWidth = 1
			};
			button.Clicked += clicked;
			return button;
		}

		/// <summary>
		/// Starts with empty text. The alignment parameter lets the full-width rows hug the start
		/// while the shared row fills its columns.
		/// </summary>
		private static Button CreateResourceButton (EventHandler clicked, LayoutOptions horizontalOptions)
		{
			var button = new Button
			{
				Style = (Style)FindAppResource ("SResources"),
				Text = "",
				Padding = new Thickness (10, 0, 10, 0),
				HorizontalOptions = horizontalOptions,
				FontSize = 13
			};
			button.Clicked += clicked;
			return button;
		}

		/// <summary>
		/// Looks the key up in the application-wide ResourceDictionary. Its indexer throws
		/// KeyNotFoundException for a missing key, and callers cast the result, so a wrongly typed
		/// entry fails at the cast.
		/// </summary>
		private static object FindAppResource (string key)
		{
			return Application.Current.Resources [key];
		}
	}
}
