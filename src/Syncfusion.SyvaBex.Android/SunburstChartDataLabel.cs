using System;
using Android.Graphics;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// The data labels of the sunburst: each drawn segment shows its category at the middle of its
    /// arc, level with the screen or turned along the radius, and is trimmed or hidden when it
    /// does not fit in the segment.
    /// </summary>
    public class SunburstChartDataLabel
    {
        private readonly Paint paint = new Paint();

        private bool showLabel;

        public SunburstChartDataLabel()
        {
            LabelStyle = new SunburstChartLabelStyle();
            Labels = new SunburstDataLabelCollection();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the segments show their labels.
        /// </summary>
        public bool ShowLabel
        {
            get
            {
                return showLabel;
            }

            set
            {
                if (showLabel != value)
                {
                    showLabel = value;
                    if (Chart != null)
                        Chart.ScheduleUpdate();
                }
            }
        }

        public SunburstChartLabelStyle LabelStyle { get; set; }

        public SunburstLabelRotationMode RotationMode { get; set; } = SunburstLabelRotationMode.Normal;

        public SunburstLabelOverflowMode OverflowMode { get; set; } = SunburstLabelOverflowMode.Trim;

        internal SyvaBex Chart { get; set; }

        internal SunburstLabelView DataLabelView { get; set; }

        internal SunburstDataLabelCollection Labels { get; private set; }

        /// <summary>
        /// Works out the label of every segment from the bounds and angles of its last render.
        /// </summary>
        internal void UpdateDataLabels()
        {
            Labels.Clear();
            if (Chart == null)
                return;

            paint.TextSize = LabelStyle.TextSize * Chart.Density;
            foreach (SunburstSegment segment in Chart.Segments)
            {
                if (segment.Category == null || segment.ActualBounds.Width <= 0)
                    continue;

                // The bounds are the ring's outer and inner diameters; the label sits half way.
                double outer = segment.ActualBounds.Width / 2;
                double inner = segment.CurrentBounds.Width / 2;
                double radius = (outer + inner) / 2;
                double middle = (segment.ArcStartAngle + segment.ArcEndAngle) / 2;
                double sweep = segment.ArcEndAngle - segment.ArcStartAngle;

                // Turned along the radius, the text has the ring's thickness; level, the chord of
                // the arc at the middle radius.
                double room = RotationMode == SunburstLabelRotationMode.Angle
                    ? outer - inner
                    : 2 * radius * Math.Sin(Math.Min(sweep, Math.PI) / 2);
                string text = Fit(segment.Category.ToString(), (float)room);
                if (string.IsNullOrEmpty(text))
                    continue;

                float width = paint.MeasureText(text);
                var center = Chart.ChartCenter;
                float x = (float)(center.X + radius * Math.Cos(middle));
                float y = (float)(center.Y + radius * Math.Sin(middle));
                var item = new SunburstDataLabelItem { Segment = segment, Text = text };
                if (RotationMode == SunburstLabelRotationMode.Angle)
                {
                    // The text starts half its width before the middle, along the radius.
                    item.Angle = (float)middle;
                    item.X = x - (float)(width / 2 * Math.Cos(middle));
                    item.Y = y - (float)(width / 2 * Math.Sin(middle));
                }
                else
                {
                    item.X = x - width / 2;
                    item.Y = y - paint.TextSize / 2;
                }

                Labels.Add(item);
            }
        }

        /// <summary>
        /// Drops the labels worked out last.
        /// </summary>
        internal void DisposePresentLabel()
        {
            Labels.Clear();
        }

        internal void DrawLabels(Drawing drawing)
        {
            int textSize = (int)(LabelStyle.TextSize * Chart.Density);
            foreach (var label in Labels)
            {
                if (label.Angle != 0)
                    drawing.DrawLabelText(label.Text, label.X, label.Y, textSize, LabelStyle.Color, LabelStyle.Font, label.Angle);
                else
                    drawing.DrawText(label.Text, label.X, label.Y, textSize, LabelStyle.Color, LabelStyle.Font);
            }
        }

        /// <summary>
        /// The text as it fits in the room: whole, trimmed with "..", or none when hidden.
        /// </summary>
        private string Fit(string text, float room)
        {
            if (paint.MeasureText(text) <= room)
                return text;
            if (OverflowMode == SunburstLabelOverflowMode.Hide)
                return null;
            for (int length = text.Length - 1; length > 0; length--)
            {
                var trimmed = text.Substring(0, length) + "..";
                if (paint.MeasureText(trimmed) <= room)
                    return trimmed;
            }

            return null;
        }
    }

    /// <summary>
    /// One data label: its text, where it starts and, when turned, its angle in radians.
    /// </summary>
    internal class SunburstDataLabelItem
    {
        internal SunburstSegment Segment { get; set; }

        internal string Text { get; set; }

        internal float X { get; set; }

        internal float Y { get; set; }

        internal float Angle { get; set; }
    }
}
