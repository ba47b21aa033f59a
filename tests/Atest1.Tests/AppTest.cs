using System;
using System.IO;
using Xamarin.Forms;
using Xunit;
using Host;

// The app keeps static state (App's properties, Application.Current): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Atest1.Tests
{
    // Drives the app as the host does: a fresh preferences file, new App(), taps and back by name,
    // alert answers from a given list of lines, the visible page and what was printed as text.
    public abstract class AppTest : IDisposable
    {
        /// <summary>
        /// A new Guid per test gives each test its own preferences file, so no saved state carries
        /// over between tests or runs.
        /// </summary>
        readonly string prefs = Path.Combine(Path.GetTempPath(), "atest1-" + Guid.NewGuid() + ".prefs");
        readonly StringWriter output = new StringWriter();
        /// <summary>
        /// Kept so Dispose can put the real console back.
        /// </summary>
        readonly TextWriter console = Console.Out;

        protected AppTest()
        {
            // Set before any Start, so the app reads and writes this file.
            Environment.SetEnvironmentVariable("ATEST1_PREFS", prefs);
            Console.SetOut(output);
        }

        protected void Start() => Screen.Start();

        protected Page Visible => Screen.VisiblePage();

        protected string Shown => Screen.Describe(Screen.VisiblePage());

        protected string Printed => output.ToString();

        protected void Tap(string name, params string[] answers)
        {
            // Each answer is one line of input, read in order. The reader is replaced on every
            // tap, so answers left over from an earlier tap are dropped.
            Console.SetIn(new StringReader(string.Join("\n", answers)));
            Screen.Tap(Screen.VisiblePage(), name);
        }

        protected void Pick(string name, int index) => Screen.Pick(Screen.VisiblePage(), name, index);

        protected bool Back() => Screen.Back();

        public void Dispose()
        {
            Console.SetOut(console);
            File.Delete(prefs);
        }
    }
}
