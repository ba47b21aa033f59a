// Stands in for Xamarin.Essentials.Share and ShareTextRequest: there is no share sheet here, so
// RequestAsync prints one line saying what would be shared and completes at once:
//   [share] <Title>: <Text> <Uri>     (line breaks in the text are written as \n)
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class ShareTextRequest
    {
        public string Subject { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Uri { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            string text = (request.Text ?? "").Replace("\r", "").Replace("\n", "\\n");
            string uri = string.IsNullOrEmpty(request.Uri) ? "" : " " + request.Uri;
            Console.WriteLine($"[share] {request.Title}: {text}{uri}");
            return Task.CompletedTask;
        }
    }
}
