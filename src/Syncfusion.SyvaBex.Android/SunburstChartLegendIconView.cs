/*
 * Draws a legend icon. OnDraw builds one path for the legend's icon type and fills it with Color
 * at Opacity. When StrokeWidth is positive it outlines the same path with StrokeColor. The shape
 * spans the box given by LayoutParameters rather than the measured size, so whoever hosts the icon
 * must set that width and height along with Legend, the colours and the stroke. Nothing is drawn
 * without a Legend or with the None icon type.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// The icon of a legend item: the legend's icon shape in the item's colour, opacity and stroke.
    /// </summary>
    internal class SunburstChartLegendIconView : View
    {
        /// <summary>
        /// One paint serves both the fill pass and the stroke pass, so each pass sets its own style
        /// and colour again.
        /// </summary>
        private readonly Paint paint = new Paint { AntiAlias = true };

        public SunburstChartLegendIconView(Context context) : this(context, null)
        {
        }

        public SunburstChartLegendIconView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        internal SunburstChartLegend Legend { get; set; }

        internal Color Color { get; set; }

        /// <summary>
        /// Ranges from 0 to 1 and becomes the fill's alpha, 0 to 255.
        /// </summary>
        internal double Opacity { get; set; } = 1;

        internal Color StrokeColor { get; set; }

        internal double StrokeWidth { get; set; }

        protected override void OnDraw(Canvas canvas)
        {
            if (Legend == null || Legend.IconType == SunburstLegendIcon.None)
                return;

            // The shape is drawn from the top-left corner into the layout parameters' width and
            // height, not into the measured size of the view.
            float width = LayoutParameters.Width, height = LayoutParameters.Height;
            var path = new Path();
            // An icon type with no case here leaves the path empty, so the draw calls below paint
            // nothing.
            switch (Legend.IconType)
            {
                case SunburstLegendIcon.Circle:
                    path.AddOval(new RectF(0, 0, width, height), Path.Direction.Cw);
                    break;
                case SunburstLegendIcon.Rectangle:
                    path.AddRect(new RectF(0, 0, width, height), Path.Direction.Cw);
                    break;
                case SunburstLegendIcon.Cross:
                    SunburstChartShapeUtils.DrawCross(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.Plus:
                    SunburstChartShapeUtils.DrawPlus(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.Diamond:
                    SunburstChartShapeUtils.DrawDiamond(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.Pentagon:
                    SunburstChartShapeUtils.DrawPentagon(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.Triangle:
                    SunburstChartShapeUtils.DrawTriangle(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.HorizontalLine:
                    SunburstChartShapeUtils.DrawHorizontalLine(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.InvertedTriangle:
                    SunburstChartShapeUtils.DrawInvertedTriangle(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.VerticalLine:
                    SunburstChartShapeUtils.DrawVerticalLine(path, 0, 0, width, height);
                    break;
                case SunburstLegendIcon.Hexagon:
                    SunburstChartShapeUtils.DrawHexagon(path, 0, 0, width, height);
                    break;
            }

            paint.SetStyle(Paint.Style.Fill);
            paint.Color = Color;
            // Alpha must be set after Color, because assigning Color also replaces the alpha with
            // the colour's own. The cast truncates, so Opacity 0.5 gives 127.
            paint.Alpha = (int)(Opacity * 255);
            canvas.DrawPath(path, paint);
            // The outline goes over the fill on the same path. Assigning StrokeColor resets the
            // alpha, so Opacity does not apply to the stroke.
            if (StrokeWidth > 0)
            {
                paint.SetStyle(Paint.Style.Stroke);
                paint.Color = StrokeColor;
                paint.StrokeWidth = (float)StrokeWidth;
                canvas.DrawPath(path, paint);
            }
        }
    }
}
