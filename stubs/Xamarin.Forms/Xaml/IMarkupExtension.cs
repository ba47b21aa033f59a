// Stands in for Xamarin.Forms.Xaml.IMarkupExtension: a XAML value written as {prefix:Name args}
// (class NameExtension or Name) that computes the value it stands for.
using System;

namespace Xamarin.Forms.Xaml
{
    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }
}
