// Stands in for Xamarin.Essentials.Launcher: there is no browser here, so OpenAsync prints one line
// saying what would be opened and completes at once:
//   [open] <uri>
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri) => OpenAsync(uri.OriginalString);

        public static Task OpenAsync(string uri)
        {
            Console.WriteLine($"[open] {uri}");
            return Task.CompletedTask;
        }
    }
}
