// Stands in for the theme-aware values of Xamarin.Forms (SetAppThemeColor, SetOnAppTheme, AppThemeBinding):
// a light/dark pair that is resolved on every read from Application.Current.RequestedTheme.
namespace Xamarin.Forms
{
    sealed class AppThemeValue
    {
        public AppThemeValue(object light, object dark)
        {
            Light = light;
            Dark = dark;
        }

        public object Light { get; }
        public object Dark { get; }

        public static object Resolve(object value)
        {
            if (value is AppThemeValue theme)
                return Application.Current?.RequestedTheme == OSAppTheme.Dark ? theme.Dark : theme.Light;
            return value;
        }
    }
}
