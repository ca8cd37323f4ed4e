/*
 * Builds the view of one sunburst legend entry and turns a tap on it into a selection request.
 * GetView remembers the item and inflates the item layout into this view only on the first call,
 * while LabelView is still null. It then sets the label, so one view can be reused for another
 * item. OnTouchEvent takes the Down so that Android delivers the matching Up. On the Up it passes
 * the item's label to the chart's selection settings.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// The view of one legend item (icon and label, from the legend item layout); tapping it
    /// selects the segments of its slice when the chart allows selection.
    /// </summary>
    internal class SunburstChartItemView : LinearLayout
    {
        private SunburstLegendItem legendItem;

        public SunburstChartItemView(Context context) : base(context)
        {
            LayoutParameters = new MarginLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        public SunburstChartItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal SunburstChartLegendIconView LegendIcon { get; set; }

        internal TextView LabelView { get; set; }

        internal View GetView(SunburstLegendItem item)
        {
            legendItem = item;
            // Inflating only once keeps a reused view from gaining a second icon and label on
            // every call.
            if (LabelView == null)
            {
                var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
                inflater.Inflate(Resource.Layout.SunburstChart_Legend_Item, this, true);
                LegendIcon = FindViewById<SunburstChartLegendIconView>(Resource.Id.iconView);
                LabelView = FindViewById<TextView>(Resource.Id.label);
            }

            LabelView.Text = item.Label;
            return this;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            var selection = legendItem?.Chart?.SelectionSettings;
            if (e.Action == MotionEventActions.Up && selection != null && selection.EnableSelection)
            {
                selection.OnTouchLegendUp(legendItem.Label);
                return true;
            }

            // Android sends the rest of a gesture only to the view that took its Down, so claiming
            // it here is what lets the Up reach the branch above. When selection is off, or the
            // item has no chart, every event is declined.
            return e.Action == MotionEventActions.Down && selection != null && selection.EnableSelection;
        }
    }
}
