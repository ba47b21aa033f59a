// Stands in for Mono.Android's Android.Graphics.Color: an ARGB colour; the app only uses Transparent.
namespace Android.Graphics
{
    public readonly struct Color
    {
        readonly int argb;

        Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Transparent => new Color(0);
    }
}
