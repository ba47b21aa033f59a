// Stands in for Xamarin.Forms.Page and ContentPage: a screen with its content, the appearing and
// back-button hooks, and the alerts, which the stand-in asks on the console (see Alerts).
using System.Threading.Tasks;
using Xamarin.Forms.PlatformConfiguration;

namespace Xamarin.Forms
{
    public class Page : VisualElement, IElementConfiguration<Page>
    {
        protected virtual void OnAppearing() { }

        // True when the page handled the back button itself.
        protected virtual bool OnBackButtonPressed() => false;

        // The hardware back button, as the phone delivers it.
        public bool SendBackButtonPressed() => OnBackButtonPressed();

        internal void SendAppearing() => OnAppearing();

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel) =>
            Task.FromResult(Alerts.Ask(title, message, accept, cancel));

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons) =>
            Task.FromResult(Alerts.Choose(title, cancel, destruction, buttons));

        public IPlatformElementConfiguration<T, Page> On<T>() where T : IConfigPlatform => new PlatformElementConfiguration<T, Page>(this);
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public View Content { get; set; }
    }
}
