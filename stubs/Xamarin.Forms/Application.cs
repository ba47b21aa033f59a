// Stands in for Xamarin.Forms.Application: the current application, its main page, its resources and
// its theme. Setting MainPage replaces the root and clears the modal stack. RequestedTheme follows
// UserAppTheme (Light when that is Unspecified).
namespace Xamarin.Forms
{
    public class Application : Element
    {
        Page mainPage;
        ResourceDictionary resources;

        public Application()
        {
            Navigation = new ModalNavigation(this);
            Current = this;
        }

        public static Application Current { get; set; }

        public Page MainPage
        {
            get => mainPage;
            set
            {
                mainPage = value;
                Navigation.Clear();
                AppearVisiblePage();
            }
        }

        public ResourceDictionary Resources
        {
            get => resources ??= new ResourceDictionary();
            set => resources = value;
        }

        public OSAppTheme UserAppTheme { get; set; }
        public OSAppTheme RequestedTheme => UserAppTheme == OSAppTheme.Unspecified ? OSAppTheme.Light : UserAppTheme;

        internal ModalNavigation Navigation { get; }

        protected virtual void OnStart() { }
        protected virtual void OnSleep() { }
        protected virtual void OnResume() { }

        // The top modal page, else the main page (its current page if it is a NavigationPage).
        internal Page VisiblePage()
        {
            var modals = Navigation.ModalStack;
            var page = modals.Count > 0 ? modals[modals.Count - 1] : mainPage;
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }

        internal void AppearVisiblePage() => VisiblePage()?.SendAppearing();
    }
}
