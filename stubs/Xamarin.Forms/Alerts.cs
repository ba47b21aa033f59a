// Stands in for the phone's alert dialogs behind Page.DisplayAlert and Page.DisplayActionSheet: the
// question and its choices are printed to standard output and the answer is one line read from standard
// input (Console.In), so the host and the tests answer them the same way.
//   DisplayAlert:       true when the line is the accept text (case ignored) or "1"; anything else is cancel.
//   DisplayActionSheet: the line is a choice's number (as printed) or its text; the chosen text is returned,
//                       and anything else (or no more input) returns the cancel text.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    static class Alerts
    {
        public static bool Ask(string title, string message, string accept, string cancel)
        {
            Console.WriteLine($"[alert] {title}: {message}");
            Console.WriteLine($"  1) {accept}");
            Console.WriteLine($"  2) {cancel}");
            var answer = Console.ReadLine()?.Trim();
            Console.WriteLine($"  > {answer}");
            return answer != null && (answer == "1" || answer.Equals(accept?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public static string Choose(string title, string cancel, string destruction, string[] buttons)
        {
            var choices = new List<string>();
            if (destruction != null)
                choices.Add(destruction);
            choices.AddRange(buttons ?? Array.Empty<string>());
            if (cancel != null)
                choices.Add(cancel);
            Console.WriteLine($"[choose] {title}");
            for (int i = 0; i < choices.Count; i++)
                Console.WriteLine($"  {i + 1}) {choices[i]}");
            var answer = Console.ReadLine()?.Trim();
            Console.WriteLine($"  > {answer}");
            if (answer == null)
                return cancel;
            if (int.TryParse(answer, out var number) && number >= 1 && number <= choices.Count)
                return choices[number - 1];
            foreach (var choice in choices)
                if (choice.Trim().Equals(answer, StringComparison.OrdinalIgnoreCase))
                    return choice;
            return cancel;
        }
    }
}
