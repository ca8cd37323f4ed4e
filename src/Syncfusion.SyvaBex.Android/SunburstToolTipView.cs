/*
 * A frame layout that paints the tooltip's rounded background and border behind the content view.
 * SunburstTooltipSettings creates it, assigns Tooltip, and adds the content view as its child.
 * OnDraw reads the content's top-left position and measured size from the settings' xValue,
 * yValue, width and height fields. It pads that box by 5 density-scaled units on every side and
 * draws a fill and then a stroke with the settings' colors.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Color = Android.Graphics.Color;
using PointF = Android.Graphics.PointF;
using View = Android.Views.View;


namespace Syncfusion.SyvaBex.Android
{
    internal class SunburstToolTipView : FrameLayout
    {
        #region Internal Properties

        internal SunburstTooltipSettings Tooltip { get; set; }

        internal SunburstSegment SunburstSegment { get; set; }

        internal float XPosition { get; set; }

        internal float YPosition { get; set; }

        #endregion

        #region Constructor

        internal SunburstToolTipView(Context context) : base(context)
        {
            // Frame layouts skip OnDraw by default. Only this constructor turns drawing on, and it
            // is the one the tooltip settings use.
            SetWillNotDraw(false);
        }

        /// <summary>
        /// Constructor for the Android runtime, used when wrapping an existing Java object.
        /// </summary>
        internal SunburstToolTipView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        internal SunburstToolTipView(Context context, IAttributeSet attribute)
            : base(context, attribute)
        {
        }

        internal SunburstToolTipView(Context context, IAttributeSet attribute, int defaultStyleAttribute)
            : base(context, attribute, defaultStyleAttribute)
        {
        }

        internal SunburstToolTipView(Context context, IAttributeSet attribute, int defaultStyleAttribute, int defaultStyleResource)
            : base(context, attribute, defaultStyleAttribute, defaultStyleResource)
        {
        }

        #endregion

        #region Protected Override Methods

        /// <summary>
        /// Override for drawing the tooltip view background and border.
        /// </summary>
        /// <param name="canvas">Canvas that need to be drawn.</param>
        protected override void OnDraw(Canvas canvas)
        {
            // Tooltip must be assigned before the first draw. Nothing is painted while the
            // settings hold no content view.
            if (Tooltip.ToolTipView != null)
            {
                Paint backgroundPaint = new Paint();
                backgroundPaint.Color = Tooltip.BackgroundColor;
                backgroundPaint.SetStyle(Paint.Style.Fill);

                Paint borderPaint = new Paint();
                borderPaint.Color = Tooltip.BorderColor;
                borderPaint.StrokeWidth = Tooltip.BorderWidth;
                borderPaint.SetStyle(Paint.Style.Stroke);

                // Example with Density 2, xValue 100 and width 80: left is 90 and right is 90 + 80
                // + 20 = 190, so the box extends 10 pixels past each side of the content.
                float left = Tooltip.xValue - 5 * Tooltip.Chart.Density;
                float right = left + Tooltip.width + 10 * Tooltip.Chart.Density; ;
                float top = Tooltip.yValue - 5 * Tooltip.Chart.Density;
                float bottom = top + Tooltip.height + 10 * Tooltip.Chart.Density; ;

                // The fill goes first and the border is stroked over it with the same
                // 5-times-density corner radius, so the border stays visible.
                canvas.DrawRoundRect(left, top, right, bottom, 5 * Tooltip.Chart.Density, 5 * Tooltip.Chart.Density, backgroundPaint);
                canvas.DrawRoundRect(left, top, right, bottom, 5 * Tooltip.Chart.Density, 5 * Tooltip.Chart.Density, borderPaint);
            }
        }

        #endregion
    }
}
