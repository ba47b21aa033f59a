// Stands in for Xamarin.Forms.Platform.Android.PlatformEffect: an effect written for Android, given the
// native control of the element it is attached to. The platform (here the host or a test) hands it
// that control and attaches it with Attach(control), and later detaches it with Detach().

namespace Xamarin.Forms.Platform.Android
{
    public abstract class PlatformEffect : Effect
    {
        public global::Android.Views.View Control { get; private set; }

        protected abstract override void OnAttached();
        protected abstract override void OnDetached();

        public void Attach(global::Android.Views.View control)
        {
            Control = control;
            OnAttached();
        }

        public void Detach()
        {
            OnDetached();
        }
    }
}
