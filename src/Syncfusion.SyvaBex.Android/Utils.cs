/*
 * Returns black or white for text placed on a given color. Transparent gives black; any other
 * color is judged by its weighted brightness.
 */
using System;
using Android.Graphics;

namespace Syncfusion.SyvaBex.Android
{
    internal static class Utils
    {
        internal static Color GetContrastColor(Color color)
        {
            if(color == Color.Transparent)
                return Color.Black;
            var rgb = new[] { Color.GetRedComponent((int) color), Color.GetGreenComponent((int) color), Color.GetBlueComponent((int) color) };
            // Weighted root of the squared channels. White (255, 255, 255) gives 255 and returns
            // black, while mid gray at 128 gives 128, which is below 202 and returns white.
            var brightness = (int) Math.Sqrt(rgb[0] * rgb[0] * .241 + rgb[1] * rgb[1] * .691 + rgb[2] * rgb[2] * .068);
            if (brightness < 202)
                return Color.White;
            return Color.Black;
        }
    }
}
