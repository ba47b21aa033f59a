// Stands in for the phone's screen and touch: shows the visible page as text and delivers taps, picks
// and the back button. Program.cs (the console host) and the tests drive the app only through this.
//   Start()                 new App() (as the phone starts the app); returns it
//   VisiblePage()           top of the modal stack, else MainPage (its current page for a NavigationPage)
//   Describe(page)          the page as text: labels, [name] buttons (with {StyleKey}, the app resource
//                           key of their style, and "(border N)" for a thick border, which is how the app
//                           marks a chosen rating), [name: text] tappable spans, images,
//                           pickers with items and selection, charts as "label: value" lines
//   Tap(page, name)         clicks the button / taps the span or view of that name (the page's field name
//                           or x:Name; an unnamed tappable is tap1, tap2… in page order; a button's or
//                           tappable span's text also works)
//   Pick(page, name, index) selects item `index` (0-based) of that picker
//   Back()                  hardware back: the visible page's OnBackButtonPressed; if it does not handle
//                           it, the top modal page is popped. False when nothing happened (the app would close)
// Every action returns once the app's async handlers have finished. Alerts the app shows during an action
// read their answers from Console.In (see Xamarin.Forms Alerts).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms;

namespace Host
{
    public static class Screen
    {
        public static Application Start()
        {
            Application app = null;
            MainThread.Run(() => app = new Atest1.App());
            return app;
        }

        public static Page VisiblePage()
        {
            var app = Application.Current;
            var modals = app?.MainPage?.Navigation.ModalStack;
            var page = modals != null && modals.Count > 0 ? modals[modals.Count - 1] : app?.MainPage;
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }

        public static string Describe(Page page) => new PageText(page).Text;

        public static void Tap(Page page, string name)
        {
            var target = new PageText(page).Find(name)
                ?? throw new ArgumentException($"Nothing to tap named '{name}' on {page.GetType().Name}.");
            if (target is Button button)
            {
                if (!button.IsEnabled)
                    throw new InvalidOperationException($"'{name}' is disabled.");
                MainThread.Run(button.SendClicked);
                return;
            }
            var recognizers = target is Span span ? span.GestureRecognizers : ((View)target).GestureRecognizers;
            MainThread.Run(() =>
            {
                foreach (var tap in recognizers.OfType<TapGestureRecognizer>())
                    tap.SendTapped(target);
            });
        }

        public static void Pick(Page page, string name, int index)
        {
            var picker = new PageText(page).Find(name) as Picker
                ?? throw new ArgumentException($"No picker named '{name}' on {page.GetType().Name}.");
            if (index < 0 || index >= picker.Items.Count)
                throw new ArgumentOutOfRangeException(nameof(index), $"'{name}' has items 0 to {picker.Items.Count - 1}.");
            MainThread.Run(() => picker.SelectedIndex = index);
        }

        public static bool Back()
        {
            var done = false;
            MainThread.Run(() =>
            {
                done = VisiblePage().SendBackButtonPressed();
                var navigation = Application.Current.MainPage.Navigation;
                if (!done && navigation.ModalStack.Count > 0)
                {
                    navigation.PopModalAsync();
                    done = true;
                }
            });
            return done;
        }

        // One walk over a page: its text, and what can be tapped or picked on it by name.
        sealed class PageText
        {
            readonly Dictionary<object, string> fieldNames = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
            readonly List<(string name, string text, object target)> targets = new List<(string, string, object)>();
            readonly StringBuilder text = new StringBuilder();
            int unnamed;

            public PageText(Page page)
            {
                for (var type = page.GetType(); type != null && type.Assembly != typeof(Page).Assembly; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(page) is BindableObject element && !fieldNames.ContainsKey(element))
                            fieldNames[element] = field.Name;
                text.AppendLine($"=== {page.GetType().Name} ===");
                Walk(page);
            }

            public string Text => text.ToString();

            public object Find(string name) =>
                targets.FirstOrDefault(t => t.name == name).target
                ?? targets.FirstOrDefault(t => t.text != null && t.text.Trim() == name.Trim()).target;

            string NameOf(Element element) => fieldNames.TryGetValue(element, out var name) ? name : element.StyleId;

            string TargetName(Element element, string shownText)
            {
                var name = NameOf(element) ?? "tap" + ++unnamed;
                targets.Add((name, shownText, element));
                return name;
            }

            void Line(string line) => text.AppendLine(line.TrimEnd('\n', '\r', ' '));

            void Walk(object node)
            {
                if (node is VisualElement visual && !visual.IsVisible)
                    return;
                switch (node)
                {
                    case ContentPage page:
                        Walk(page.Content);
                        break;
                    case ScrollView scroll:
                        Walk(scroll.Content);
                        break;
                    case ContentView content:
                        Walk(content.Content);
                        break;
                    case Grid grid:
                        foreach (var child in grid.Children.OrderBy(Grid.GetRow).ThenBy(Grid.GetColumn))
                            Walk(child);
                        break;
                    case Layout<View> layout:
                        foreach (var child in layout.Children)
                            Walk(child);
                        break;
                    case Label label:
                        ShowLabel(label);
                        break;
                    case Button button:
                        var buttonText = (button.Text ?? "").Trim();
                        Line($"[{TargetName(button, buttonText)}]"
                            + (buttonText.Length > 0 ? " " + buttonText : "")
                            + (button.ImageSource != null ? $" (image {button.ImageSource})" : "")
                            + StyleKey(button.Style)
                            + (button.BorderWidth > 1 ? $" (border {button.BorderWidth})" : "")
                            + (button.IsEnabled ? "" : " (disabled)"));
                        break;
                    case Image image when image.Source != null:
                        Line($"(image {image.Source})");
                        break;
                    case Picker picker:
                        ShowPicker(picker);
                        break;
                    case View view when view.GetType().GetProperty("Chart")?.GetValue(view) is object chart:
                        ShowChart(view, chart);
                        break;
                }
            }

            // The application resource key of a button's style, which is how the app marks answers and quizzes.
            static string StyleKey(Style style)
            {
                if (style == null)
                    return "";
                var key = Application.Current.Resources.FirstOrDefault(pair => ReferenceEquals(pair.Value, style)).Key;
                return key == null ? "" : $" {{{key}}}";
            }

            void ShowLabel(Label label)
            {
                string shown;
                if (label.FormattedText != null && label.FormattedText.Spans.Count > 0)
                    shown = string.Concat(label.FormattedText.Spans.Select(span =>
                        span.GestureRecognizers.OfType<TapGestureRecognizer>().Any()
                            ? $"[{TargetName(span, span.Text)}: {span.Text}]"
                            : span.Text));
                else
                    shown = label.Text;
                if (label.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    shown = $"[{TargetName(label, shown)}] {shown}";
                if (!string.IsNullOrWhiteSpace(shown))
                    Line(shown);
            }

            void ShowPicker(Picker picker)
            {
                var name = NameOf(picker) ?? "picker" + ++unnamed;
                targets.Add((name, null, picker));
                var selected = picker.SelectedIndex >= 0 ? $"{picker.SelectedIndex}) {picker.Items[picker.SelectedIndex]}" : "(none)";
                Line($"[{name}] picker \"{picker.Title}\": {selected}");
                Line("    items: " + string.Join(" | ", picker.Items.Select((item, i) => $"{i}) {item}")));
            }

            void ShowChart(View view, object chart)
            {
                Line($"[{NameOf(view) ?? "chart"}] chart:");
                if (chart.GetType().GetProperty("Entries")?.GetValue(chart) is System.Collections.IEnumerable entries)
                    foreach (var entry in entries)
                    {
                        var type = entry.GetType();
                        var label = type.GetProperty("Label")?.GetValue(entry);
                        var value = Convert.ToDouble(type.GetProperty("Value")?.GetValue(entry) ?? 0, CultureInfo.InvariantCulture);
                        var valueLabel = (type.GetProperty("ValueLabel")?.GetValue(entry) as string)?.Trim();
                        Line($"    {label}: {value.ToString("0.##", CultureInfo.InvariantCulture)}"
                            + (string.IsNullOrEmpty(valueLabel) ? "" : $" ({valueLabel})"));
                    }
            }
        }
    }
}
