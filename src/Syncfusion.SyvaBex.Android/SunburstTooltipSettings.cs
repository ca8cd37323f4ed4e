/*
 * Holds tooltip colors, border width, label style and display duration. OnTouchUp finds the chart
 * segment under the touch and builds its content through the virtual GetView. It measures and
 * positions that content inside the chart and shows it inside a SunburstToolTipView added to the
 * chart. A Handler then posts HideTooltip after Duration milliseconds to take both views down.
 * Chart must be assigned before OnTouchUp or GetView runs. The xValue, yValue, width and height
 * fields are written here and read by SunburstToolTipView when it draws the background.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Color = Android.Graphics.Color;
using View = Android.Views.View;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// Initializes the sunburst tooltip settings.
    /// </summary>
    public class SunburstTooltipSettings
    {
        #region Fields

        bool showTooltip;

        /// <summary>
        /// Milliseconds, passed to the handler as the hide delay.
        /// </summary>
        int duration = 1000;

        Color borderColor = Color.White;

        int borderWidth = 1;

        /// <summary>
        /// Default background is a dark gray given as a hex string.
        /// </summary>
        Color backgroundColor = Color.ParseColor("#555555");

        SunburstChartLabelStyle labelStyle;

        /// <summary>
        /// The frame most recently added to the chart. Each hit removes the old frame before
        /// creating a new one.
        /// </summary>
        SunburstToolTipView tooltipView;

        /// <summary>
        /// Created in the constructor, so it posts to the looper of the thread that built these
        /// settings.
        /// </summary>
        Handler handler;

        #endregion

        #region Constructor

        public SunburstTooltipSettings()
        {
            LabelStyle = new SunburstChartLabelStyle();
            // The label text defaults to white, against the dark default background.
            labelStyle.Color = Color.White;
            handler = new Handler();
        }

        #endregion

        #region Internal Properties

        internal SyvaBex Chart { get; set; }

        internal SunburstSegment SelectedSegment { get; set; }

        /// <summary>
        /// Content view returned by GetView. It is reset to null at the start of every touch.
        /// </summary>
        internal View ToolTipView;

        /// <summary>
        /// Top-left corner of the content view inside the chart, after clamping.
        /// </summary>
        internal float xValue;

        internal float yValue;

        /// <summary>
        /// Measured size of the content view. The drawn background adds padding around it.
        /// </summary>
        internal float width;

        internal float height;


        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the style for tooltip labels.
        /// </summary>
        public SunburstChartLabelStyle LabelStyle
        {
            get
            {
                return labelStyle;
            }

            // Only code inside this assembly can replace the style; callers change the returned
            // instance instead.
            internal set
            {
                if (labelStyle != value)
                {
                    labelStyle = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display tooltip.
        /// </summary>
        public bool ShowTooltip
        {
            get
            {
                return showTooltip;
            }

            set
            {
                if (showTooltip != value)
                {
                    showTooltip = value;
                }
            }
        }


        /// <summary>
        /// Gets or sets the duration for tooltip in tooltip chart.
        /// </summary>
        public int Duration
        {
            get
            {
                return duration;
            }

            set
            {
                if (duration != value)
                {
                    duration = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color of the chart tooltip.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }

            set
            {
                if (backgroundColor != value)
                {
                    backgroundColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the border width of the chart tooltip.
        /// </summary>
        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }

            set
            {
                if (borderWidth != value)
                {
                    borderWidth = value;
                }
            }
        }


        /// <summary>
        /// Gets or sets the border color of the chart tooltip.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }

            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                }
            }
        }

        #endregion
        #region Internal Methods


        /// <summary>
        /// This method helps to show the Tooltip
        /// </summary>
        /// <param name="pointX">x point of the touch</param>
        /// <param name="pointY">y point of the touch</param>
        internal void OnTouchUp(float pointX, float pointY)
        {
            // Clearing both first means a touch that misses every segment leaves no selection and
            // adds no tooltip.
            SelectedSegment = null;
            this.ToolTipView = null;
            // The first segment whose region contains the point wins. The point is truncated to
            // whole pixels for the region test.
            foreach (var segment in Chart.Segments)
            {
                if (segment.SegmentRegion.Contains((int)pointX, (int)pointY))
                {
                    SelectedSegment = segment;
                    break;
                }
            }

            if (SelectedSegment != null && ToolTipView == null)
            {
                // Removing the previous frame keeps at most one tooltip frame from these settings
                // on the chart.
                if (tooltipView != null)
                    Chart.RemoveView(tooltipView);
                tooltipView = new SunburstToolTipView(Chart.Context);
                tooltipView.Tooltip = this;

                tooltipView.SunburstSegment = SelectedSegment;
                tooltipView.XPosition = pointX;
                tooltipView.YPosition = pointY;

                this.ToolTipView = this.GetView(SelectedSegment);

                // A fresh view has no measured size, so it is measured against the chart's width
                // and height before its size is read.
                if (ToolTipView.MeasuredWidth == 0 && ToolTipView.MeasuredHeight == 0)
                {
                    ToolTipView.Measure(Chart.Width, Chart.Height);
                }

                this.width = ToolTipView.MeasuredWidth;
                this.height = ToolTipView.MeasuredHeight;

                // Example with touch (300, 200), content 100 by 40 and Density 2: xValue = 300 -
                // 50 - 10 = 240, yValue = 200 - 20 - 10 = 170, and right = 300 + 50 + 10 = 360.
                this.xValue = (pointX - width / 2) - (5 * Chart.Density);
                this.yValue = (pointY - height / 2) - (5 * Chart.Density);

                float right = pointX + width / 2 + (5 * Chart.Density);
                float bottom = pointY + height / 2 + (5 * Chart.Density);
                // A negative start is pinned to 0. Otherwise, when the padded right edge passes
                // the chart, the box is shifted left so that xValue + 5·density + width equals the
                // chart width. With chart width 340 in the example above, xValue becomes 340 - 110
                // = 230. yValue is handled the same way against the chart height.
                this.xValue = this.xValue < 0 ? 0 : right > Chart.Width ? (Chart.Width - (5 * Chart.Density + this.width)) : xValue;
                this.yValue = this.yValue < 0 ? 0 : bottom > Chart.Height ? (Chart.Height - height - (5 * Chart.Density)) : this.yValue;
                ToolTipView.SetX(xValue);
                ToolTipView.SetY(yValue);
                if (!Double.IsPositiveInfinity(this.Duration) || !Double.IsNegativeInfinity(this.Duration))
                {
                    // Cancelling the pending hide stops an earlier touch's timer from removing
                    // this new tooltip early.
                    handler.RemoveCallbacks(HideTooltip);
                    handler.PostDelayed(HideTooltip, this.Duration);
                }
                // The frame joins the chart first and the content goes inside it, so the frame's
                // background is drawn behind the text.
                Chart.AddView(tooltipView);
                tooltipView.AddView(ToolTipView);
            }
        }

        /// <summary>
        /// Removes the content from the frame and then the frame from the chart. Any exception
        /// raised by either removal is caught and ignored.
        /// </summary>
        void HideTooltip()
        {
            try
            {
                tooltipView.RemoveView(ToolTipView);
                Chart.RemoveView(tooltipView);
            }
            catch { }
        }

        /// <summary>
        /// Called when Tooltip View need to be updated.
        /// </summary>
        public virtual View GetView(SunburstSegment segment)
        {
            // Builds the default content: category and value text views using the label style's
            // size and color, stacked vertically.
            TextView lblCategory = new TextView(Chart.Context);
            lblCategory.TextSize = LabelStyle.TextSize;
            lblCategory.Text = segment.Category.ToString();
            lblCategory.SetTextColor(LabelStyle.Color);

            TextView lblValue = new TextView(Chart.Context);
            lblValue.Text = segment.Value.ToString();
            lblValue.TextSize = LabelStyle.TextSize;
            lblValue.SetTextColor(LabelStyle.Color);

            LinearLayout stackLayout = new LinearLayout(Chart.Context);
            // The stack is set to fill its parent in both directions.
            LinearLayout.LayoutParams parameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
            stackLayout.Orientation = Orientation.Vertical;
            stackLayout.LayoutParameters = parameters;
            stackLayout.AddView(lblCategory);
            stackLayout.AddView(lblValue);
            return stackLayout;
        }

        #endregion
    }
}
