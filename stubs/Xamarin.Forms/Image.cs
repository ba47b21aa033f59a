// Stands in for Xamarin.Forms.Image, BoxView and ImageSource: an image is only the name of its source
// (an embedded resource or a file); a box only its colour. Nothing is loaded or drawn.
using System.Reflection;

namespace Xamarin.Forms
{
    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(Image));

        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
    }

    public class BoxView : View
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(BoxView));

        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    }

    // ToString() gives the resource or file name.
    public abstract class ImageSource
    {
        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null) =>
            new ResourceImageSource(resource, sourceAssembly ?? Assembly.GetCallingAssembly());

        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }

        public override string ToString() => File;
    }

    sealed class ResourceImageSource : ImageSource
    {
        public ResourceImageSource(string resource, Assembly assembly)
        {
            Resource = resource;
            Assembly = assembly;
        }

        public string Resource { get; }
        public Assembly Assembly { get; }

        public override string ToString() => Resource;
    }
}
