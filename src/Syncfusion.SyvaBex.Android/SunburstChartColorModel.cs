using System.Collections.Generic;
using Android.Graphics;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// Gives each slice (top-level group) its colour: from the custom brushes when the palette is
    /// Custom and some are set, else from the palette's colours, repeating them in turn.
    /// </summary>
    public class SunburstChartColorModel
    {
        // Only the Metro colours are known (the same list as the UWP sunburst's palette); every
        // named palette uses them.
        private static readonly Color[] MetroColors =
        {
            new Color(0x1B, 0xA1, 0xE2),
            new Color(0xA0, 0x50, 0x00),
            new Color(0x33, 0x99, 0x33),
            new Color(0xA2, 0xC1, 0x39),
            new Color(0xD8, 0x00, 0x73),
            new Color(0xF0, 0x96, 0x09),
            new Color(0xE6, 0x71, 0xB8),
            new Color(0xA2, 0x00, 0xFF),
            new Color(0xE5, 0x14, 0x00),
            new Color(0x00, 0xAB, 0xA9)
        };

        public SunburstColorPalette Palette { get; set; } = SunburstColorPalette.Metro;

        public IList<Color> CustomBrushes { get; set; }

        internal Color GetColor(int index)
        {
            if (index < 0)
            {
                index = 0;
            }

            if (Palette == SunburstColorPalette.Custom && CustomBrushes != null && CustomBrushes.Count > 0)
            {
                return CustomBrushes[index % CustomBrushes.Count];
            }

            return MetroColors[index % MetroColors.Length];
        }
    }
}
