// Stands in for Xamarin.Forms.GridLength and GridUnitType: a row height or column width
// ("Auto", "*", "2*" or a number in XAML).
using System;
using System.Globalization;

namespace Xamarin.Forms
{
    public enum GridUnitType
    {
        Absolute,
        Star,
        Auto,
    }

    public readonly struct GridLength
    {
        public GridLength(double value) : this(value, GridUnitType.Absolute) { }

        /// <summary>
        /// Accepts any value; Xamarin.Forms throws ArgumentException for a negative or NaN length.
        /// </summary>
        public GridLength(double value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }

        public static GridLength Auto => new GridLength(1, GridUnitType.Auto);
        public static GridLength Star => new GridLength(1, GridUnitType.Star);

        public static implicit operator GridLength(double absoluteValue) => new GridLength(absoluteValue);

        internal static GridLength Parse(string text)
        {
            var t = text.Trim();
            if (t.Equals("auto", StringComparison.OrdinalIgnoreCase))
                return Auto;
            if (t.EndsWith("*"))
                return t.Length == 1 ? Star : new GridLength(double.Parse(t.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star);
            return new GridLength(double.Parse(t, CultureInfo.InvariantCulture));
        }
    }
}
