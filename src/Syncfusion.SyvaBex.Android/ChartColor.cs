/*
 * Static color helpers. An ARGB value of int.MaxValue marks an "empty" color: CreateEmtpy makes it
 * and IsEmptyColor tests for it. The float overload of CreateColor takes channels in the range 0
 * to 1.
 */
using Android.Graphics;

namespace Syncfusion.SyvaBex.Android
{
    internal static class ChartColor
    {
        internal static bool IsEmptyColor(Color color)
        {
            return color.ToArgb() == int.MaxValue;
        }

        internal static Color CreateEmtpy()
        {
            return new Color(int.MaxValue);
        }

        internal static Color CreateTransparent()
        {
            return Color.Transparent;
        }

        internal static Color CreateColor(int r, int g, int b, int a)
        {
            return new Color(r, g, b, a);
        }

        internal static Color CreateColor(float r, float g, float b, float a)
        {
            // Each channel is multiplied by 255 and cast to byte, so the fraction is dropped: 0.5
            // becomes 127 and 1.0 becomes 255.
            return new Color((byte)(r * 255), (byte)(g * 255), (byte)(b * 255), (byte)(a * 255));
        }
    }
}
