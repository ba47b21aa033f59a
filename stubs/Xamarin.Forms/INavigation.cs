// Stands in for Xamarin.Forms.INavigation: the application's one modal stack. Pushing and popping
// complete at once, and the page that becomes visible gets OnAppearing.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> ModalStack { get; }
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
    }

    sealed class ModalNavigation : INavigation
    {
        readonly Application application;
        readonly List<Page> modalStack = new List<Page>();

        public ModalNavigation(Application application)
        {
            this.application = application;
        }

        public IReadOnlyList<Page> ModalStack => modalStack;

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            modalStack.Add(page);
            application.AppearVisiblePage();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            if (modalStack.Count == 0)
                return Task.FromResult<Page>(null);
            var page = modalStack[modalStack.Count - 1];
            modalStack.RemoveAt(modalStack.Count - 1);
            application.AppearVisiblePage();
            return Task.FromResult(page);
        }

        internal void Clear() => modalStack.Clear();
    }
}
