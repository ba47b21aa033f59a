// Stands in for the phone running the app: starts it, shows the visible page, and reads commands:
//   tap NAME         tap a button, a tappable span or view (by name, or by its text)
//   pick NAME INDEX  select item INDEX (0-based) of a picker
//   back             the hardware back button
//   quit
// Alerts the app shows read their answer from the next input line (a choice's number or its text).
using System;
using Host;

Screen.Start();
while (true)
{
    Console.Write(Screen.Describe(Screen.VisiblePage()));
    Console.WriteLine("> tap NAME | pick NAME INDEX | back | quit");
    var line = Console.ReadLine();
    if (line == null)
        break;
    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    Console.WriteLine($"> {line.Trim()}");
    try
    {
        switch (words[0])
        {
            case "tap" when words.Length == 2:
                Screen.Tap(Screen.VisiblePage(), words[1]);
                break;
            case "pick" when words.Length == 2 && words[1].LastIndexOf(' ') > 0:
                var split = words[1].LastIndexOf(' ');
                Screen.Pick(Screen.VisiblePage(), words[1].Substring(0, split), int.Parse(words[1].Substring(split + 1)));
                break;
            case "back":
                if (!Screen.Back())
                    Console.WriteLine("(back: nothing to go back to; the app would close)");
                break;
            case "quit":
                return;
            default:
                Console.WriteLine("? tap NAME | pick NAME INDEX | back | quit");
                break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine($"! {e.GetType().Name}: {e.Message}");
    }
}
