// Stands in for Xamarin.Forms.Xaml.AppThemeBindingExtension: {AppThemeBinding Light=…, Dark=…} in XAML,
// a value that follows the application's theme (Default serves a theme that has no value of its own).
using System;

namespace Xamarin.Forms.Xaml
{
    public sealed class AppThemeBindingExtension : IMarkupExtension
    {
        public object Light { get; set; }
        public object Dark { get; set; }
        public object Default { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) => new AppThemeValue(Light ?? Default, Dark ?? Default);
    }
}
