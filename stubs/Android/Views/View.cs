// Stands in for Mono.Android's Android.Views.View: a native control, here only the Background that
// BorderlessEntryEffect reads and replaces.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View
    {
        public Drawable Background { get; set; }
    }
}
