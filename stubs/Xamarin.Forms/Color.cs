// Stands in for Xamarin.Forms.Color: an RGBA colour (components 0..1) with the named colours and the
// factory methods the app's code and XAML use. Equal colours compare equal.
using System;
using System.Globalization;
using System.Reflection;

namespace Xamarin.Forms
{
    /// <summary>
    /// There is no Color.Default here: an unset colour property reads default(Color), whose
    /// components are all 0, while Xamarin.Forms reads Color.Default, whose components are -1.
    /// </summary>
    public readonly struct Color : IEquatable<Color>
    {
        public Color(double r, double g, double b, double a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);

        // "#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB", the '#' optional.
        public static Color FromHex(string hex)
        {
            var h = hex.Trim().TrimStart('#');
            if (h.Length == 3 || h.Length == 4)
            {
                var expanded = "";
                foreach (var c in h)
                    expanded += new string(c, 2);
                h = expanded;
            }
            if (h.Length == 6)
                h = "FF" + h;
            // Throws on bad input, where the FromHex of Xamarin.Forms gives Color.Default instead.
            if (h.Length != 8 || !uint.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb))
                throw new FormatException($"'{hex}' is not a hex colour.");
            return FromRgba((int)(argb >> 16) & 0xFF, (int)(argb >> 8) & 0xFF, (int)argb & 0xFF, (int)(argb >> 24) & 0xFF);
        }

        // A colour name ("Red", case ignored) or a hex colour, as XAML writes them.
        internal static Color Parse(string text)
        {
            var name = text.Trim();
            if (name.StartsWith("#"))
                return FromHex(name);
            var named = typeof(Color).GetProperty(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (named != null && named.PropertyType == typeof(Color))
                return (Color)named.GetValue(null);
            return FromHex(name);
        }

        public static Color Black => FromHex("#000000");
        public static Color CornflowerBlue => FromHex("#6495ED");
        public static Color Crimson => FromHex("#DC143C");
        public static Color DeepSkyBlue => FromHex("#00BFFF");
        public static Color ForestGreen => FromHex("#228B22");
        public static Color Green => FromHex("#008000");
        public static Color LightGray => FromHex("#D3D3D3");
        public static Color Red => FromHex("#FF0000");
        public static Color Transparent => new Color(1, 1, 1, 0);
        public static Color White => FromHex("#FFFFFF");

        public bool Equals(Color other) => R == other.R && G == other.G && B == other.B && A == other.A;
        public override bool Equals(object obj) => obj is Color other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(R, G, B, A);
        public static bool operator ==(Color a, Color b) => a.Equals(b);
        public static bool operator !=(Color a, Color b) => !a.Equals(b);

        /// <summary>
        /// Gives "#AARRGGBB", while the Color.ToString of Xamarin.Forms gives a bracketed list of
        /// A, R, G, B, hue, saturation and luminosity.
        /// </summary>
        public override string ToString() =>
            $"#{(int)Math.Round(A * 255):X2}{(int)Math.Round(R * 255):X2}{(int)Math.Round(G * 255):X2}{(int)Math.Round(B * 255):X2}";
    }
}
