using System;
using Windows.UI;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// Gives the brush of a slice: the converter parameter is the slice index, and the colours
    /// repeat once the palette is used up. The Custom palette takes the chart's CustomBrushes;
    /// every other palette takes the Metro colours, the only colour table this build holds.
    /// </summary>
    internal class SunburstChartPaletteConverter : IValueConverter
    {
        private static readonly Color[] MetroColors =
        {
            Color.FromArgb(0xFF, 0x1B, 0xA1, 0xE2),
            Color.FromArgb(0xFF, 0xA0, 0x50, 0x00),
            Color.FromArgb(0xFF, 0x33, 0x99, 0x33),
            Color.FromArgb(0xFF, 0xA2, 0xC1, 0x39),
            Color.FromArgb(0xFF, 0xD8, 0x00, 0x73),
            Color.FromArgb(0xFF, 0xF0, 0x96, 0x09),
            Color.FromArgb(0xFF, 0xE6, 0x71, 0xB8),
            Color.FromArgb(0xFF, 0xA2, 0x00, 0xFF),
            Color.FromArgb(0xFF, 0xE5, 0x14, 0x00),
            Color.FromArgb(0xFF, 0x00, 0xAB, 0xA9)
        };

        private readonly SyvaBex chart;

        public SunburstChartPaletteConverter(SyvaBex chart)
        {
            this.chart = chart;
        }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int index = parameter is int ? (int)parameter : 0;
            if (index < 0)
            {
                index = 0;
            }

            var custom = chart == null ? null : chart.CustomBrushes;
            if (chart != null && chart.Palette == SunburstColorPalette.Custom && custom != null && custom.Count > 0)
            {
                return custom[index % custom.Count];
            }

            return new SolidColorBrush(MetroColors[index % MetroColors.Length]);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
