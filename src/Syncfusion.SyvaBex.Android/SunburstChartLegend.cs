using Android.Content;
using Android.Graphics;
using Android.Widget;
using System.Drawing;
using System.Linq;
using View = Android.Views.View;
using Color = Android.Graphics.Color;


namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// The legend class is used to display the collection of labels in sunburst chart.
    /// </summary>
    public class SunburstChartLegend
    {
        // Fields

        bool iconVisible = true;
        /// <summary>
        /// Legend defaults: docked at the top with 10 by 10 circle icons.
        /// </summary>
        SunburstDockPosition legendPosition = SunburstDockPosition.Top;
        SunburstLegendIcon iconType = SunburstLegendIcon.Circle;
        double iconWidth = 10;
        double iconHeight = 10;
        Thickness itemMargin = new Thickness(0, 0, 0, 0);
        Color itemBackground = Color.Transparent;
        Color strokeColor = Color.Transparent;
        /// <summary>
        /// NaN means no explicit size has been set.
        /// </summary>
        double width = double.NaN;
        double height = double.NaN;
        RelativeLayout layout;
        int legendWidth;
        int legendHeight;
        bool isVisible;
        Color background = Color.Transparent;
        ChartOrientation orientation;
        SunburstChartLegendLabelStyle labelStyle;
        float strokeWidth;
        double legendViewPosition;
        SyvaBex chart;

        //Properties

        internal SunburstChartLegendTitleView TitleView { get; set; }
        internal bool Update { get; set; }

        /// <summary>
        /// Gets a value indicating whether the icon is visible.
        /// </summary>
        internal bool IconVisible
        {
            get { return iconVisible; }
            // Assigning always refreshes the layout, even when the value is unchanged.
            set { iconVisible = value; LegendRefresh(); }
        }
        /// <summary>
        /// Gets or sets the Orientation for the legend view.
        /// </summary>
        internal ChartOrientation Orientation
        {
            get { return orientation; }
            set
            {
                if (orientation != value)
                {
                    orientation = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the position of the legend.
        /// </summary>
        public SunburstDockPosition LegendPosition
        {
            get { return legendPosition; }
            set
            {
                if (legendPosition != value)
                {
                    legendPosition = value;
                    UpdateVisibility();
                    if (chart != null)
                        chart.ScheduleUpdate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the shape of the legend icon.
        /// </summary>
        public SunburstLegendIcon IconType
        {
            get { return iconType; }
            set
            {
                if (iconType != value)
                {
                    iconType = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the shape of the legend icon width.
        /// </summary>
        public double IconWidth
        {
            get { return iconWidth; }
            set
            {
                if (!value.Equals(iconWidth))
                {
                    iconWidth = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the shape of the legend icon height.
        /// </summary>
        public double IconHeight
        {
            get { return iconHeight; }
            set
            {
                if (!value.Equals(iconHeight))
                {
                    iconHeight = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the margin of the legend item.
        /// </summary>
        public Thickness ItemMargin
        {
            get { return itemMargin; }
            set
            {
                if (!value.Equals(itemMargin))
                {
                    itemMargin = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the label's style of the legend.
        /// </summary>
        public SunburstChartLegendLabelStyle LabelStyle
        {
            get { return labelStyle; }
            internal set
            {
                // The new style object is stored without refreshing existing items; their labels
                // keep the old style until the next rebuild.
                if (labelStyle != value)
                {
                    labelStyle = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the width of stroke.
        /// </summary>
        internal float StrokeWidth
        {
            get { return strokeWidth; }
            set
            {
                if (!value.Equals(strokeWidth))
                {
                    strokeWidth = value;
                    LegendRefresh();
                }
            }
        }
        /// <summary>
        /// Gets or sets the stroke color.
        /// </summary>
        internal Color StrokeColor
        {
            get { return strokeColor; }
            set { if (strokeColor != value) { strokeColor = value; LegendRefresh(); } }
        }
        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        internal Color ItemBackground
        {
            get { return itemBackground; }
            set { if (itemBackground != value) { itemBackground = value; LegendRefresh(); } }
        }
        /// <summary>
        /// Gets or sets the position of the legend view, when not dock.
        /// </summary>
        internal double LegendViewPosition
        {
            get
            { return legendViewPosition; }
            set
            {
                if (!value.Equals(legendViewPosition))
                {
                    // Stored only; nothing is redrawn here.
                    legendViewPosition = value;
                }
            }
        }
        /// <summary>
        /// Gets the width of the legend.
        /// </summary>
        internal double Width
        {
            get
            { return width; }
            set
            {
                if (!value.Equals(width))
                {
                    width = value;
                    if (chart != null)
                        chart.ScheduleUpdate();
                }
            }

        }
        /// <summary>
        /// Gets the height of the legend.
        /// </summary>
        internal double Height
        {
            get
            { return height; }
            set
            {
                if (!value.Equals(height))
                {
                    height = value;
                    if (chart != null)
                        chart.ScheduleUpdate();
                }
            }

        }
        /// <summary>
        /// Gets a value indicating whether the legend is visible.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                // Showing the legend builds a new layout; hiding it removes the host view from the
                // chart.
                if (isVisible != value)
                {
                    isVisible = value;
                    UpdateVisibility();
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color of the sunburst legend.
        /// </summary>
        public Color Background
        {
            get
            { return background; }
            set
            {
                if (background != value)
                {
                    this.background = value;
                    // Applied only when LegendLayout exists; it is created when the legend is made
                    // visible.
                    if (LegendLayout != null)
                        LegendLayout.SetBackgroundColor(Background);
                }
            }
        }

        /// <summary>
        /// The  Sunburst instance.
        /// </summary>
        internal SyvaBex Chart
        {
            get { return chart; }
            set { if (chart != value) { chart = value; } }
        }

        /// <summary>
        /// Gets or sets the bool check whether Legend can measure or is in process of measuring
        /// </summary>
        internal bool CanUpdate { get; set; }

        /// <summary>
        /// Gets or sets the legend view margin.
        /// </summary>
        internal Thickness LegendViewMargin { get; set; }

        /// <summary>
        /// Gets or sets the TextView for the Sunburst chart legend.
        /// </summary>
        internal SunburstChartLegendTitleView Title
        {
            get
            {
                if (TitleView == null)
                {
                    // Built on first access; the text color is reset to black on every read.
                    TitleView = new SunburstChartLegendTitleView(Chart.Context);
                    if (LegendLayout != null && IsVisible)
                        LegendLayout.SetHeaderView();
                }
                TitleView.SetTextColor(Color.Black);
                return TitleView;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="SunburstChartLegendLayout"/> instance.
        /// </summary>
        internal SunburstChartLegendLayout LegendLayout { get; set; }

        // Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstChartLegend"/> class.
        /// </summary>
        public SunburstChartLegend(Context context, SyvaBex chart)
        {
            Chart = chart;
            LabelStyle = new SunburstChartLegendLabelStyle(Chart);
            // Default 5-unit margin on each side, added to every item's ItemMargin.
            LegendViewMargin = new Thickness(5, 5, 5, 5);
        }

        internal void SetLegendItemsSource()
        {
            // TakeWhile stops at the first segment that is not level 0, so only the leading run of
            // top-level segments is used.
            var filteredGroup = Chart.Segments.TakeWhile(c => c.CurrentLevel == 0).ToList<SunburstSegment>();
            // When zoomed, the first segment may not be at level 0; it is then used alone so the
            // legend still has an entry.
            if (Chart.IsZoomed && filteredGroup.Count==0)
            {
                filteredGroup.Add(Chart.Segments[0]);
            }
            if (filteredGroup != null)
            {
                for (int i = 0; i < filteredGroup.Count; i++)
                {
                    SunburstSegment segment = filteredGroup[i];
                    SunburstLegendItem item = new SunburstLegendItem
                    {
                        Chart = Chart,
                        Legend = this,
                        Segment = segment,
                        Label = segment.Category.ToString(),
                        Item = segment.Item,
                        Color = Chart.ColorModel.GetColor(segment.SliceIndex)
                    };
                    // Items are appended to the chart's collection without clearing it first.
                    Chart.LegendItems.Add(item);
                }
            }
            // Item views are rebuilt only when Update is set, and the flag is then cleared.
            if (Update)
            {
                if (LegendLayout != null)
                    LegendLayout.AddLegendItem(chart.LegendItems);
                Update = false;
            }
        }
        internal void OnPropertyChanged()
        {
            // Any style change rebuilds every item view from the current item list.
            if (Chart != null && LegendLayout != null)
                LegendLayout.AddLegendItem(Chart.LegendItems);
        }

        /// <summary>
        /// Used to update /render/display the legend view.
        /// </summary>
        internal void UpdateVisibility()
        {
            // The old host and its views are dropped before a new legend layout is built.
            if ((layout != null))
            {
                layout.RemoveAllViews();
            }
            if (IsVisible)
            {
                LegendLayout = new SunburstChartLegendLayout(Chart.Context, this);
                layout = new RelativeLayout(Chart.Context);
                layout.AddView(GetView());
                Chart.AddView(layout);
                if (Chart != null && Chart.LegendItems != null)
                {
                    LegendLayout.AddLegendItem(Chart.LegendItems);
                }
                LegendLayout.SetBackgroundColor(Background);
            }
            else if (layout != null)
            {
                chart.RemoveView(layout);
            }
        }

        /// <summary>
        /// Get the view of legend.
        /// </summary>
        protected internal View GetView()
        {
            return LegendLayout.GetView();
        }

        /// <summary>
        /// Measures the size of legend and update its positions based on legend position
        /// and returns the remaining area available for drawing chart series.
        /// </summary>
        internal RectangleF Measure(RectangleF rect)
        {
            // Position uses the measured size from the last layout pass, and it runs before the
            // no-items return, so the legend is placed even with no items.
            if (LegendLayout == null)
                return rect;
            UpdateLegendPosition(rect);
            //Get the actual legend width and height
            legendWidth = LegendLayout.MeasuredWidth;
            legendHeight = LegendLayout.MeasuredHeight;
            // With no items the full rect is returned and the legend takes no room.
            if ((LegendLayout == null || Chart.LegendItems == null || Chart.LegendItems.Count == 0))
            {
                return rect;
            }

            switch (LegendPosition)
            {
                case SunburstDockPosition.Top:
                    // For example, a rect of Y 0 and height 500 with a 40 px legend becomes Y 40
                    // and height 460.
                    rect.Y = rect.Y + legendHeight;
                    rect.Height = rect.Height - legendHeight;
                    break;

                case SunburstDockPosition.Left:
                    rect.X = rect.X + legendWidth;
                    rect.Width = rect.Width - legendWidth;
                    break;

                case SunburstDockPosition.Bottom:
                    // Bottom and Right only shrink the rect, because the legend sits after the
                    // plot area.
                    rect.Height = rect.Height - legendHeight;
                    break;

                case SunburstDockPosition.Right:
                    rect.Width = rect.Width - legendWidth;
                    break;
            }
            return rect;
        }
        /// <summary>
        /// Used to update the position for legend.
        /// </summary>
        internal void UpdateLegendPosition(RectangleF rect)
        {
            switch (LegendPosition)
            {
                case SunburstDockPosition.Top:
                    // The legend is centered on the free axis: left + (width - legend width) / 2.
                    LegendLayout.SetX((float)rect.Left + ((float)rect.Width / 2 - (LegendLayout.MeasuredWidth) / 2));
                    LegendLayout.SetY((float)rect.Top);
                    break;
                case SunburstDockPosition.Left:
                    LegendLayout.SetX((float)rect.Left);
                    LegendLayout.SetY((float)rect.Top + ((float)rect.Height / 2 - (LegendLayout.MeasuredHeight) / 2));
                    break;
                case SunburstDockPosition.Bottom:
                    LegendLayout.SetX((float)rect.Left + ((float)rect.Width / 2 - (LegendLayout.MeasuredWidth) / 2));
                    LegendLayout.SetY((float)rect.Bottom - (LegendLayout.MeasuredHeight));
                    break;
                case SunburstDockPosition.Right:
                    LegendLayout.SetX((float)rect.Right - (LegendLayout.MeasuredWidth));
                    LegendLayout.SetY((float)rect.Top + ((float)rect.Height / 2 - (LegendLayout.MeasuredHeight) / 2));
                    break;
            }
        }
        internal void LegendRefresh()
        {
            if (LegendLayout != null)
            {
                // Measure again before redraw, since icon and stroke changes can alter the
                // legend's size.
                LegendLayout.RequestLayout();
                LegendLayout.Invalidate();
            }
        }
        /// <summary>
        /// The Dispose method called when the Sunburst chart is disposed
        /// </summary>
        internal void Dispose()
        {
            // Only references are dropped here; the views stay attached to the chart.
            Chart = null;
            layout = null;
            TitleView = null;
        }

    }

}
