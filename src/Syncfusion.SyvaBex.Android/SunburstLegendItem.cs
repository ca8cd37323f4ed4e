using System;
using Android.Graphics;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// One legend entry for a top-level segment. The Legend* flags choose item values over values
    /// taken from the color model.
    /// </summary>
    class SunburstLegendItem
    {
        SunburstChartLegend legend;
        Color color;
        double opacity;
        bool legendColor;
        bool legendOpacity;
        object item;
        double iconWidth;
        double iconHeight;
        string label;
        float strokeWidth;
        Color strokeColor = Color.Transparent;

        /// <summary>
        /// Gets or sets the width of the legend icon to be generated based on this series.
        /// </summary>
        internal double IconWidth
        {
            get { return iconWidth; }
            // Stored only; the icon size actually comes from the legend, through IconWidth and
            // IconHeight, at build time.
            set { if (!value.Equals(iconWidth)) { iconWidth = value;  } }
        }

        /// <summary>
        /// Gets or sets the height of the legend icon to be generated based on this series.
        /// </summary>
        internal double IconHeight
        {
            get { return iconHeight; }
            set { if (!value.Equals(iconHeight)) { iconHeight = value; } }
        }

        /// <summary>
        /// Gets or sets the text to be displayed on the legend item.
        /// </summary>
        internal string Label
        {
            get { return label; }
            set { label = value; }
        }

        /// <summary>
        /// Gets or sets width of the stroke of the legend icon.
        /// </summary>
        internal float StrokeWidth
        {
            get { return strokeWidth; }
            set { if (!value.Equals(strokeWidth)) { strokeWidth = value; } }
        }
        /// <summary>
        /// Gets or sets the color of the stroke for the legend icon.
        /// </summary>
        internal Color StrokeColor
        {
            get { return strokeColor; }
            set { if (strokeColor != value) { strokeColor = value; } }
        }

        /// <summary>
        /// Gets or sets the opacity of the series icon to be shown in the legend.
        /// </summary>
        internal double Opacity
        {
            get { return opacity; }
            // Used only when LegendOpacity is set; otherwise the icon and label use full opacity
            // of 1.
            set { if (opacity != value) { opacity = value; } }
        }

        /// <summary>
        /// Gets or sets the color of the legend icon to be generated based on this series.
        /// </summary>
        internal bool LegendColor
        {
            get { return legendColor; }
            // When false, the icon color comes from the color model for the segment's slice index.
            set { if (legendColor != value) { legendColor = value; } }
        }

        /// <summary>
        /// Gets or sets the legend stroke color of the legend.
        /// </summary>
        internal bool LegendStrokeColor { get;set; }

        /// <summary>
        /// Gets or sets the legend opacity of legend.
        /// </summary>
        internal bool LegendOpacity
        {
            get { return legendOpacity; }
            set { if (legendOpacity != value) { legendOpacity = value; } }
        }

        /// <summary>
        /// Gets or sets the color of the legend item.
        /// </summary>
        internal Color Color
        {
            get { return color; }
            set { if (color != value) { color = value; } }
        }
        /// <summary>
        /// Gets or sets the label style of the legend
        /// </summary>
        internal SunburstChartLegendLabelStyle LegendLabelStyle { get; set; }
        /// <summary>
        /// Gets or sets the chart legend associated with this item
        /// </summary>
        internal SunburstChartLegend Legend
        {
            get { return legend; }
            set
            {
                if (legend != value)
                {
                    // Icon size and label style are copied at assignment time. Later changes on
                    // the legend are not picked up by this item.
                    legend = value;
                    if (legend != null)
                    {
                        IconHeight = legend.IconHeight;
                        IconWidth = legend.IconWidth;
                        LegendLabelStyle = legend.LabelStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Item  associated with this legend
        /// </summary>
        internal object Item
        {
            get { return item; }
            set { item = value; }
        }

        /// <summary>
        /// Gets or sets the chart instance
        /// </summary>
        internal SyvaBex Chart { get; set; }
        /// <summary>
        /// Gets or sets the segment instance 
        /// </summary>
        internal SunburstSegment Segment { get; set; }
    }

}
