/*
 * Converts a Forms style into a native tree map style by copying its colours, text size and
 * margin, and choosing a typeface from its font attributes and family.
 */
using Android.Graphics;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the style mapping: a Forms style becomes a native style.
    /// </summary>
    public class StyleMapping
    {
        /// <summary>
        /// Builds the native style of a Forms style: text color and size, background, font and margin.
        /// </summary>
        public Com.Syncfusion.Treemap.Style GetNativeStyle(Style style)
        {
            var nativeStyle = new Com.Syncfusion.Treemap.Style();
            // A null style returns a native style that keeps its own default values.
            if (style == null)
                return nativeStyle;
            nativeStyle.TextColor = (int)ObviTroRenderer.GetAndroidColor(style.Color);
            nativeStyle.BackgroundColor = (int)ObviTroRenderer.GetAndroidColor(style.BackgroundColor);
            nativeStyle.TextSize = style.FontSize;
            nativeStyle.Margin = new Com.Syncfusion.Treemap.Margin(style.Margin.Left, style.Margin.Top, style.Margin.Right, style.Margin.Bottom);
            var typefaceStyle = TypefaceStyle.Normal;
            // The font attributes must match exactly. Bold and Italic together become BoldItalic,
            // and any other value stays Normal.
            if (style.FontAttributes == global::Xamarin.Forms.FontAttributes.Bold)
                typefaceStyle = TypefaceStyle.Bold;
            else if (style.FontAttributes == global::Xamarin.Forms.FontAttributes.Italic)
                typefaceStyle = TypefaceStyle.Italic;
            else if (style.FontAttributes == (global::Xamarin.Forms.FontAttributes.Bold | global::Xamarin.Forms.FontAttributes.Italic))
                typefaceStyle = TypefaceStyle.BoldItalic;
            // A null or empty family falls back to the default typeface in the chosen style.
            // Otherwise the typeface is created by family name.
            nativeStyle.TextStyle = string.IsNullOrEmpty(style.FontFamily)
                ? Typeface.Create(Typeface.Default, typefaceStyle)
                : Typeface.Create(style.FontFamily, typefaceStyle);
            return nativeStyle;
        }
    }
}
