// Stand-in for the maker's drawing primitives: the colour, size and point values the document
// editor (042) and the document model use.
using System;
using System.Globalization;

namespace Syncfusion.Drawing
{
    /// <summary>An ARGB colour; Empty is distinct from every real colour, black included.</summary>
    public struct Color : IEquatable<Color>
    {
        private readonly int argb;
        private readonly bool isSet;

        private Color(int argb)
        {
            this.argb = argb;
            this.isSet = true;
        }

        public static readonly Color Empty = default(Color);
        public static Color White { get { return FromArgb(255, 255, 255, 255); } }
        public static Color Black { get { return FromArgb(255, 0, 0, 0); } }

        public bool IsEmpty { get { return !isSet; } }
        public byte A { get { return (byte)((argb >> 24) & 0xFF); } }
        public byte R { get { return (byte)((argb >> 16) & 0xFF); } }
        public byte G { get { return (byte)((argb >> 8) & 0xFF); } }
        public byte B { get { return (byte)(argb & 0xFF); } }

        public static Color FromArgb(int argb) { return new Color(argb); }
        public static Color FromArgb(int r, int g, int b) { return FromArgb(255, r, g, b); }
        public static Color FromArgb(int a, int r, int g, int b)
        {
            return new Color(((a & 0xFF) << 24) | ((r & 0xFF) << 16) | ((g & 0xFF) << 8) | (b & 0xFF));
        }

        public int ToArgb() { return argb; }

        /// <summary>The RRGGBB hex form WordprocessingML writes.</summary>
        public string ToHex() { return R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }

        public bool Equals(Color other) { return isSet == other.isSet && argb == other.argb; }
        public override bool Equals(object obj) { return obj is Color && Equals((Color)obj); }
        public override int GetHashCode() { return isSet ? argb : 0; }
        public static bool operator ==(Color a, Color b) { return a.Equals(b); }
        public static bool operator !=(Color a, Color b) { return !a.Equals(b); }
        public override string ToString() { return IsEmpty ? "Color [Empty]" : "#" + A.ToString("X2") + ToHex(); }
    }

    /// <summary>Turns "#RRGGBB", "#AARRGGBB" or a known colour name into a Color.</summary>
    public static class ColorTranslator
    {
        public static Color FromHtml(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return Color.Empty;
            }
            if (html[0] == '#')
            {
                string hex = html.Substring(1);
                int value = int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                if (hex.Length == 8)
                {
                    return Color.FromArgb(value);
                }
                if (hex.Length == 3)
                {
                    int r = (value >> 8) & 0xF, g = (value >> 4) & 0xF, b = value & 0xF;
                    return Color.FromArgb(r * 17, g * 17, b * 17);
                }
                return Color.FromArgb(255, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
            }
            System.Drawing.Color known = System.Drawing.Color.FromName(html);
            if (!known.IsKnownColor)
            {
                throw new ArgumentException("Unknown colour: " + html);
            }
            return Color.FromArgb(known.A, known.R, known.G, known.B);
        }
    }

    public struct SizeF
    {
        public SizeF(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; set; }
        public float Height { get; set; }
    }
}
