/*
 * A frame layout tied to a data label. Each measure pass first refreshes the label through
 * UpdateDataLabels when ShowLabel is on, or calls DisposePresentLabel when it is off, and then
 * does the normal measuring.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// A class which inherits the base class <see cref="FrameLayout"/> to draw the data label.
    /// </summary>
    internal class SunburstLabelView : FrameLayout
    {
        private SunburstChartDataLabel dataLabel;
        /// <summary>
        /// Takes its context from the label's chart. Only this constructor links a data label; the
        /// others leave it null, so OnMeasure does only the base measuring.
        /// </summary>
        public SunburstLabelView(SunburstChartDataLabel lbl) : base(lbl.Chart.Context)
        {
            dataLabel = lbl;
        }
        public SunburstLabelView(Context context) : base(context)
        {
        }

        public SunburstLabelView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SunburstLabelView(Context context, IAttributeSet attrs, int defStyleAttr) : base(
            context, attrs, defStyleAttr)
        {
        }

        public SunburstLabelView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Both the label and its chart must be present; without them, label work is skipped.
            if (dataLabel != null && dataLabel.Chart != null)
            {
                if (dataLabel.ShowLabel)
                {
                    dataLabel.UpdateDataLabels();
                }
                else
                {
                    dataLabel.DisposePresentLabel();
                }
            }
            // The base measure always runs, including after the label work, so the view still gets
            // a measured size.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
        protected override void Dispose(bool disposing)
        {
            // Clearing the reference makes any later OnMeasure skip the label work before the base
            // class disposes.
            dataLabel = null;
            base.Dispose(disposing);
        }
    }
}
