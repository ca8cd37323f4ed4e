using Android.Graphics;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// The text style of the tooltip and data labels: colour, size and font ("Normal", "Bold",
    /// "Italic" or "BoldItalic").
    /// </summary>
    public class SunburstChartLabelStyle
    {
        public Color Color { get; set; } = Color.Black;

        public float TextSize { get; set; } = 12f;

        public string Font { get; set; } = "Normal";
    }
}
