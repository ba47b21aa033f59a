// Stands in for the Xamarin.Forms enumerations the app's code and XAML name.
using System;

namespace Xamarin.Forms
{
    [Flags]
    public enum FontAttributes
    {
        None = 0,
        Bold = 1,
        Italic = 2,
    }

    [Flags]
    public enum TextDecorations
    {
        None = 0,
        Underline = 1,
        Strikethrough = 2,
    }

    public enum TextAlignment
    {
        Start,
        Center,
        End,
    }

    /// <summary>
    /// Lacks Header, Title, Subtitle and Caption, which the NamedSize of Xamarin.Forms has.
    /// </summary>
    public enum NamedSize
    {
        Default,
        Micro,
        Small,
        Medium,
        Large,
        Body,
    }

    public enum TargetIdiom
    {
        Unsupported,
        Phone,
        Tablet,
        Desktop,
    }

    public enum OSAppTheme
    {
        Unspecified,
        Light,
        Dark,
    }
}
