// Stands in for Mono.Android's Android.Graphics.Drawables.Drawable: what a View's Background holds.
namespace Android.Graphics.Drawables
{
    public abstract class Drawable
    {
    }
}
