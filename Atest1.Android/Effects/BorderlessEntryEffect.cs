/*
 * Makes the native EditText under a Xamarin.Forms control borderless by giving it a transparent
 * background, and keeps the original background so detaching the effect puts it back.
 */
using Android.Widget;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;

namespace Atest1.Droid.Effects
{
    public class BorderlessEntryEffect : PlatformEffect
    {
        EditText _nativeControl;
        Drawable _initialControlBackground;

        protected override void OnAttached()
        {
            _nativeControl = (EditText)Control;
            // This must be saved before the replacement below, or OnDetached would restore the
            // transparent drawable.
            _initialControlBackground = Control.Background;

            _nativeControl.Background = new ColorDrawable(global::Android.Graphics.Color.Transparent);
        }

        protected override void OnDetached()
        {
            // This depends on OnAttached having run first to set both fields.
            _nativeControl.Background = _initialControlBackground;
        }
    }

}
