/*
 * Converts between Android Color values and red, green, blue and alpha channels given as floats
 * from 0 to 1, or as bytes passed straight through.
 */
using Android.Graphics;

namespace Syncfusion.SyvaBex.Android
{
    class SunburstChartColor
    {
        internal static Color CreateColor(float r, float g, float b, float a)
        {
            // Each channel is scaled by 255 and truncated, so 0.5 becomes 127; GetRGBA then gives
            // back 127/255, about 0.498.
            return new Color((byte)(r * 255), (byte)(g * 255), (byte)(b * 255), (byte)(a * 255));
        }

        internal static Color CreateColor(byte r, byte g, byte b, byte a)
        {
            return new Color(r, g, b, a);
        }

        internal static void GetRGBA(Color color, out float r, out float g, out float b, out float a)
        {
            r = color.R / 255f;
            g = color.G / 255f;
            b = color.B / 255f;
            a = color.A / 255f;
        }
    }
}
