/*
 * A TextView subclass with only the four standard Android view constructors, each passing its
 * arguments to the base class unchanged. It adds no behavior of its own, so its text and
 * appearance come entirely from the code that uses it.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;


namespace Syncfusion.SyvaBex.Android
{
    class SunburstChartLegendTitleView : TextView
    {
        public SunburstChartLegendTitleView(Context context)
        : base(context)
        {
        }

        public SunburstChartLegendTitleView(Context context, IAttributeSet attrs)
           : base(context, attrs)
        {
        }

        public SunburstChartLegendTitleView(Context context, IAttributeSet attrs, int defStyleAttr)
           : base(context, attrs, defStyleAttr)
        {
        }
        public SunburstChartLegendTitleView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
           : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }
    }



}
