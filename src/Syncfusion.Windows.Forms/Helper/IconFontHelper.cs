using System.Drawing;

namespace Syncfusion.Windows.Forms.Helper
{
    /// <summary>
    /// The icon glyphs the renderers draw as text (arrows, chevrons, check marks, pins, ...).
    /// Stand-in for the embedded icon font, which is not among the parts: each icon is a Unicode
    /// character of the same shape, drawn in the system's sans-serif family.
    /// </summary>
    public static class IconFontHelper
    {
        /// <summary>
        /// The icons, by the names the renderers ask for.
        /// </summary>
        public enum IconFont
        {
            AddNewRow,
            ArrowLeft,
            ArrowRight,
            BottomArrow,
            CalendarSettings,
            CheckMark,
            Chevron,
            chevronUp,
            Close,
            dropdown,
            DropDownHorizontal,
            ExpandRightDouble,
            FontArrow1D,
            FontArrow1L,
            FontArrow1R,
            FontCheck11,
            IconFontArrowReflect_RightDown,
            IconFontLunarcher_16_16_Normal,
            Minimize,
            Pin,
            SmallDownArrow,
            SplitScreenHorizontal,
            Unpin
        }

        private static readonly string[] glyphs =
        {
            "+", "\u25C0", "\u25B6", "\u25BC", "\u2699", "\u2713", "\u00BB", "\u02C4", "\u2715", "\u25BE", "\u25B8",
            "\u00BB", "\u25BE", "\u25C2", "\u25B8", "\u2713", "\u25E2", "\u2198", "\u2013", "\u22A5", "\u25BE",
            "\u229F", "\u22A3"
        };

        private static FontFamily[] fontFamilies;

        /// <summary>
        /// The font families the icons are drawn in.
        /// </summary>
        public static FontFamily[] FontFamilies
        {
            get
            {
                if (fontFamilies == null)
                {
                    fontFamilies = new[] { FontFamily.GenericSansSerif };
                }
                return fontFamilies;
            }
        }

        /// <summary>
        /// The text that draws the icon in a font of <see cref="FontFamilies"/>.
        /// </summary>
        public static string GetFontAsString(IconFont icon)
        {
            return glyphs[(int)icon];
        }
    }
}
