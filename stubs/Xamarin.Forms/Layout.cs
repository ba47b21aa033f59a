// Stands in for Xamarin.Forms.Layout, Layout<T>, StackLayout, ScrollView and ContentView: containers that
// only hold their children in order (no measuring, no arranging, no scrolling).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout));

        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
    }

    [ContentProperty("Children")]
    public abstract class Layout<T> : Layout where T : View
    {
        internal Collection<T> children = new Collection<T>();

        public IList<T> Children => children;
    }

    public class StackLayout : Layout<View>
    {
    }

    [ContentProperty("Content")]
    public class ContentView : Layout
    {
        public View Content { get; set; }
    }

    [ContentProperty("Content")]
    public class ScrollView : Layout
    {
        public View Content { get; set; }

        // Completes at once: there is nothing to scroll.
        public Task ScrollToAsync(double x, double y, bool animated) => Task.CompletedTask;
    }
}
