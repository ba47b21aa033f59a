// Stands in for Xamarin.Forms.NavigationPage: a page that shows its root page (the app pushes no further
// pages onto it; it uses the application's modal stack). The navigation bar is only a flag.
namespace Xamarin.Forms
{
    public class NavigationPage : Page
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);

        public NavigationPage(Page root)
        {
            RootPage = root;
        }

        public Page RootPage { get; }
        public Page CurrentPage => RootPage;

        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);

        protected override bool OnBackButtonPressed() => CurrentPage.SendBackButtonPressed();
    }
}
