/*
 * Builds the legend's view tree by inflating a layout resource into itself and filling its items
 * container with one view per legend item. AddLegendItem rebuilds that container from scratch on
 * each call. For every item it creates an item view and sizes and colors its icon from the
 * legend's settings and the chart's density and palette. It then styles the label to match the
 * icon's opacity and applies the combined margins. GetView sets the container's orientation from
 * the legend before returning the view for the legend to place in the chart.
 */
using System.Collections.ObjectModel;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;


namespace Syncfusion.SyvaBex.Android
{
    class SunburstChartLegendLayout : LinearLayout
    {
        // Properties

        View legendView;
        /// <summary>
        /// Gets or sets the item layout for the legend.
        /// </summary>
        internal LinearLayout ItemsLayout { get; set; }
        /// <summary>
        /// Gets or sets the legend items.
        /// </summary>
        internal SunburstChartItemView LegendItem { get; set; }
        /// <summary>
        /// The  SunburstChartLegend instance.
        /// </summary>
        internal SunburstChartLegend Legend { get; set; }

        // Methods
        /// <summary>
        /// Initialize the layout of the legend.
        /// </summary>
        public SunburstChartLegendLayout(Context context, SunburstChartLegend legend) : base(context)
        {
            Legend = legend;
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // With attachToRoot true, Android returns the root, so legendView is this layout
            // itself and GetView hands out this instance.
            legendView = inflater.Inflate(Resource.Layout.SunburstChart_Legend, this, true);
            LegendItem = new SunburstChartItemView(context);
            // Null if the inflated layout has no such id; the methods below check for that before
            // touching it.
            ItemsLayout = FindViewById<LinearLayout>(Resource.Id.legendItemsLayout);
        }
        /// <summary>
        /// These constructors leave Legend and ItemsLayout unset, so nothing is inflated and
        /// orientation setup returns early.
        /// </summary>
        public SunburstChartLegendLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SunburstChartLegendLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public SunburstChartLegendLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }
        /// <summary>
        /// Used to set the header view of legend.
        /// </summary>
        internal void SetHeaderView()
        {
        }

        /// <summary>
        /// Add the item for the legend.
        /// </summary>
        internal void AddLegendItem(ObservableCollection<SunburstLegendItem> items)
        {
            // Clearing first means repeated calls replace the item views instead of adding
            // duplicates.
            if (ItemsLayout != null)
                ItemsLayout.RemoveAllViews();

            // When the legend is hidden, the container is left empty.
            if (Legend.IsVisible)
            {
                foreach (SunburstLegendItem item in items)
                {
                    SunburstChartItemView view = new SunburstChartItemView(Context);
                    if (ItemsLayout != null)
                        ItemsLayout.AddView(view.GetView(item));
                    // Stays 0 when the item view has no icon, and that 0 is then passed on as the
                    // label's alpha.
                    double alpha = 0;
                    if (view.LegendIcon != null)
                    {
                        view.LegendIcon.Legend = Legend;
                        // The item's own color is used only when its LegendColor flag is set;
                        // otherwise the palette color for the segment's slice index is used.
                        Color itemColor = item.LegendColor ? item.Color : item.Chart.ColorModel.GetColor(item.Segment.SliceIndex);
                        alpha = item.LegendOpacity ? item.Opacity : 1;
                        Color strokeColor = item.LegendStrokeColor ? item.StrokeColor : item.Chart.ColorModel.GetColor(item.Segment.SliceIndex);
                        // A single flag governs both stroke color and width; with it off, the
                        // width is 0.
                        float strokeWidth = item.LegendStrokeColor ? item.StrokeWidth : 0;
                        ApplyLegendIconParams(view.LegendIcon, itemColor, alpha, strokeColor, strokeWidth);
                    }
                    // The label gets the same alpha as its icon, so an icon at opacity 0.5 has a
                    // half-transparent label.
                    ApplyLabelStyle(Legend.LabelStyle, view.LabelView, alpha);
                    ApplyLegendMargin(Legend, view);
                }
            }
        }


        /// <summary>
        /// Used to get the view of legend.
        /// </summary>
        internal View GetView()
        {
            // Recomputed on every fetch, so changes to Orientation or LegendPosition take effect
            // the next time the view is requested.
            SetItemsLayoutOrientation();
            return legendView;
        }
        private void SetHeaderVisibility()
        {

        }
        internal void SetItemsLayoutOrientation()
        {
            if (Legend != null)
            {
                if (ItemsLayout == null) return;
                // An explicit orientation wins. Otherwise the dock decides: Left or Right stacks
                // items vertically, Top or Bottom lays them out horizontally, and any other case
                // falls back to vertical.
                if (Legend.Orientation == ChartOrientation.Vertical)
                    ItemsLayout.Orientation = Orientation.Vertical;
                else if (Legend.Orientation == ChartOrientation.Horizontal)
                    ItemsLayout.Orientation = Orientation.Horizontal;
                else if (Legend.LegendPosition == SunburstDockPosition.Left || Legend.LegendPosition == SunburstDockPosition.Right)
                    ItemsLayout.Orientation = Orientation.Vertical;
                else if (Legend.LegendPosition == SunburstDockPosition.Top || Legend.LegendPosition == SunburstDockPosition.Bottom)
                    ItemsLayout.Orientation = Orientation.Horizontal;
                else
                    ItemsLayout.Orientation = Orientation.Vertical;
            }
        }

        /// <summary>
        /// To dispose the SunburstChartLegendLayout class.
        /// </summary>
        /// <param name="disposing"> Flag whether dispose method is invoked from our code or by fanalizer.</param>
        protected override void Dispose(bool disposing)
        {
            // Drops references to the legend and child views before the base disposal.
            Legend = null;
            LegendItem = null;
            ItemsLayout = null;
            base.Dispose(disposing);
        }

        private void ApplyLegendIconParams(SunburstChartLegendIconView icon, Color color, double opacity, Color stroke, double strokeWidth)
        {
            // Converts dp to pixels and truncates: IconHeight 10 at density 2.5 gives 25 px.
            icon.LayoutParameters.Height = (int)(Legend.IconHeight * Legend.Chart.Density);
            icon.LayoutParameters.Width = (int)(Legend.IconWidth * Legend.Chart.Density);
            // AddLegendItem calls this inside its IsVisible check, so the icon is made visible on
            // that path.
            if (Legend.IsVisible)
            {
                icon.Visibility = ViewStates.Visible;
            }
            else
            {
                icon.Visibility = ViewStates.Gone;
            }
            icon.Color = color;
            icon.Opacity = opacity;
            icon.StrokeColor = stroke;
            icon.StrokeWidth = strokeWidth;
        }


        void ApplyLegendMargin(SunburstChartLegend legend, SunburstChartItemView legendItem)
        {
            // Null when the item view has no margin-capable layout params, and then no margin is
            // applied.
            var param = legendItem.LayoutParameters as MarginLayoutParams;
            if (param != null)
            {
                var density = Legend.Chart.Density;
                // Item margin and legend view margin are added before scaling: a left item margin
                // of 0 plus a view margin of 5 at density 2 gives 10 px.
                param.SetMargins((int)((legend.ItemMargin.Left + legend.LegendViewMargin.Left) * density), (int)((legend.ItemMargin.Top + legend.LegendViewMargin.Top) * density), (int)((legend.ItemMargin.Right + legend.LegendViewMargin.Right) * density), (int)((legend.ItemMargin.Bottom + Legend.LegendViewMargin.Bottom) * density));
                // Reassigning the params makes Android re-lay out the view with the new margins.
                legendItem.LayoutParameters = param;
            }
        }

        void ApplyLabelStyle(SunburstChartLegendLabelStyle legendLabelStyle, TextView view, double opacity)
        {
            if (view != null)
            {
                view.SetTextColor(legendLabelStyle.Color);
                view.Alpha = (float)opacity;
                view.Typeface = legendLabelStyle.Typeface;
                // Text size is given in dip, while the padding below uses the Margin values as raw
                // pixels with no density scaling.
                view.SetTextSize(ComplexUnitType.Dip, legendLabelStyle.TextSize);
                view.SetPadding((int)legendLabelStyle.Margin.Left, (int)legendLabelStyle.Margin.Top, (int)legendLabelStyle.Margin.Right, (int)legendLabelStyle.Margin.Bottom);
            }
        }
    }


}
