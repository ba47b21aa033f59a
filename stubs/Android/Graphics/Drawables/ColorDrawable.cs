// Stands in for Mono.Android's Android.Graphics.Drawables.ColorDrawable: a background of one colour.
namespace Android.Graphics.Drawables
{
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}
