using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using PointF = System.Drawing.PointF;
using RectangleF = System.Drawing.RectangleF;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// The sunburst chart: the items of <see cref="ItemsSource"/> are grouped on each of the
    /// <see cref="Levels"/> by its group member path, one ring a level, and each group is a
    /// segment whose angle is its share of the parent's value (the sum of
    /// <see cref="ValueMemberPath"/> over its items). A tap selects a segment, a double tap drills
    /// down into it, and the toolbar zooms back or resets.
    /// </summary>
    public class SyvaBex : FrameLayout
    {
        #region Fields

        private readonly DrawingContext drawingContext = new DrawingContext();

        private IEnumerable itemsSource;

        private IEnumerable internalDataSource;

        private string valueMemberPath;

        private bool enableAnimation;

        private SunburstChartDataLabel dataLabel;

        private DrilldownSettings drilldownSettings;

        private SelectionSettings selectionSettings;

        private SunburstTooltipSettings tooltipSettings;

        private SunburstSegment drillDownSegment;

        private SunburstSegment drilledSegment;

        #endregion

        #region Constructor

        public SyvaBex(Context context) : this(context, null)
        {
        }

        public SyvaBex(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetWillNotDraw(false);
            Density = Resources.DisplayMetrics.Density;
            Levels = new SunburstLevelCollection();
            Levels.CollectionChanged += (sender, e) => BuildSegments();
            Segments = new SunburstSegmentCollection();
            LegendItems = new ObservableCollection<SunburstLegendItem>();
            ColorModel = new SunburstChartColorModel();
            Legend = new SunburstChartLegend(context, this);
            DataLabel = new SunburstChartDataLabel();
            DrilldownSettings = new DrilldownSettings();
            SelectionSettings = new SelectionSettings();
            TooltipSettings = new SunburstTooltipSettings();
            ZoomingToolbar = new SunburstZoomingToolbar(context, this);
            ValidateLicenseKey();
        }

        /// <summary>
        /// Checks the licence as the other Android controls do: skipped in the designer; the message
        /// is posted to the main looper so it is shown after construction has finished.
        /// </summary>
        private void ValidateLicenseKey()
        {
            if (IsInEditMode)
            {
                return;
            }

            string message = Syncfusion.Licensing.FusionLicenseProvider.GetLicenseType(Syncfusion.Licensing.Platform.Xamarin);
            if (!string.IsNullOrEmpty(message))
            {
                new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper).Post(() => ShowLicenseMessage(message));
            }
        }

        private void ShowLicenseMessage(string message)
        {
            global::Android.App.AlertDialog alert = new global::Android.App.AlertDialog.Builder(Context).Create();
            alert.SetMessage(message);
            alert.SetButton("OK", (sender, e) => { });
            alert.Show();
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a segment is selected, or the selection is cleared.
        /// </summary>
        public event EventHandler<SunburstSelectionChangedEventArgs> SelectionChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the data: objects whose properties the levels and the value path name.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return itemsSource;
            }

            set
            {
                itemsSource = value;
                InternalDataSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the numeric property that sizes the segments.
        /// </summary>
        public string ValueMemberPath
        {
            get
            {
                return valueMemberPath;
            }

            set
            {
                valueMemberPath = value;
                BuildSegments();
            }
        }

        public SunburstLevelCollection Levels { get; private set; }

        public SunburstChartColorModel ColorModel { get; set; }

        public Color StrokeColor { get; set; } = Color.White;

        public float StrokeWidth { get; set; } = 1;

        public SunburstChartLegend Legend { get; private set; }

        public SunburstChartDataLabel DataLabel
        {
            get
            {
                return dataLabel;
            }

            set
            {
                if (dataLabel != null && dataLabel.DataLabelView != null)
                    RemoveView(dataLabel.DataLabelView);
                dataLabel = value;
                dataLabel.Chart = this;
                dataLabel.DataLabelView = new SunburstLabelView(dataLabel);
                AddView(dataLabel.DataLabelView);
            }
        }

        public DrilldownSettings DrilldownSettings
        {
            get
            {
                return drilldownSettings;
            }

            set
            {
                drilldownSettings = value;
                drilldownSettings.SunburstChart = this;
            }
        }

        public SelectionSettings SelectionSettings
        {
            get
            {
                return selectionSettings;
            }

            set
            {
                selectionSettings = value;
                selectionSettings.Chart = this;
            }
        }

        public SunburstTooltipSettings TooltipSettings
        {
            get
            {
                return tooltipSettings;
            }

            set
            {
                tooltipSettings = value;
                tooltipSettings.Chart = this;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the rings sweep out from the centre when the
        /// data is shown.
        /// </summary>
        public bool EnableAnimation
        {
            get
            {
                return enableAnimation;
            }

            set
            {
                enableAnimation = value;
                if (value && ZoomAnimator == null)
                    ZoomAnimator = new SunburstAnimator(this);
            }
        }

        #endregion

        #region Internal Properties

        internal SunburstSegmentCollection Segments { get; private set; }

        internal ObservableCollection<SunburstLegendItem> LegendItems { get; private set; }

        internal float Density { get; private set; }

        internal bool IsDesigner => IsInEditMode;

        /// <summary>
        /// The data the segments are built from: the items source, or the items of the segment
        /// drilled into. Setting it rebuilds the segments, and after a zoom back or reset fades
        /// them in.
        /// </summary>
        internal IEnumerable InternalDataSource
        {
            get
            {
                return internalDataSource;
            }

            set
            {
                internalDataSource = value;
                BuildSegments();
                if (IsFadeInAnimated && ZoomAnimator != null)
                {
                    IsFadeInNeeded = true;
                    ZoomAnimator.Animate(500);
                }
                else if (EnableAnimation && !IsZoomed && ZoomAnimator != null)
                {
                    AnimationValue = 0;
                    ZoomAnimator.Animate(800);
                }
            }
        }

        internal PointF ChartCenter { get; private set; }

        /// <summary>
        /// The outer diameter of the outermost ring.
        /// </summary>
        internal double OuterRadius { get; private set; }

        /// <summary>
        /// The width of one ring, as a difference of diameters.
        /// </summary>
        internal double Size { get; private set; }

        internal int LevelsCount => Levels.Count;

        internal float AnimationValue { get; set; } = 1;

        internal float ZoomAnimationValue { get; set; } = 1;

        internal bool AnimationUpdate { get; set; }

        internal SunburstAnimator ZoomAnimator { get; set; }

        internal SunburstZoomingToolbar ZoomingToolbar { get; private set; }

        internal bool IsZoomed { get; set; }

        internal bool IsDoubleClicked { get; set; }

        internal bool IsBackButtonClicked { get; set; }

        internal bool IsResetButtonClicked { get; set; }

        internal bool IsFadeInAnimated { get; set; }

        internal bool IsFadeInNeeded { get; set; }

        internal bool IsUnZoomAnimated { get; set; }

        internal int ZoomingLevel { get; set; } = -1;

        internal int ZoomingSlice { get; set; }

        /// <summary>
        /// The number of levels drawn while zoomed: those from the zooming level outwards.
        /// </summary>
        internal int EnumerateLevels { get; set; } = -1;

        internal double PreviousSize { get; set; }

        internal double ZoomingSize { get; set; }

        /// <summary>
        /// The angles, in degrees, of the segment a zoom animation starts from.
        /// </summary>
        internal float PreviousStartAngle { get; set; }

        internal float PreviousEndAngle { get; set; }

        internal SunburstSegment FirstTappedSegment { get; set; }

        /// <summary>
        /// The segment drilled into; the zoom animation starts from its angles.
        /// </summary>
        internal SunburstSegment DrillDownSegment
        {
            get
            {
                return drillDownSegment;
            }

            set
            {
                drillDownSegment = value;
                KeepAngles(value);
            }
        }

        /// <summary>
        /// The segment at the centre while zooming back or resetting.
        /// </summary>
        internal SunburstSegment DrilledSegment
        {
            get
            {
                return drilledSegment;
            }

            set
            {
                drilledSegment = value;
                KeepAngles(value);
            }
        }

        #endregion

        #region Internal Methods

        internal void ScheduleUpdate()
        {
            Invalidate();
        }

        internal void OnSelectionChanged(SunburstSelectionChangedEventArgs args)
        {
            SelectionChanged?.Invoke(this, args);
            Invalidate();
        }

        internal void OnResetSelectionChanged(SunburstSelectionChangedEventArgs args)
        {
            OnSelectionChanged(args);
        }

        /// <summary>
        /// The first segment whose drawn region holds the point, or null.
        /// </summary>
        internal SunburstSegment GetSegment(float x, float y)
        {
            return Segments.FirstOrDefault(segment => segment.SegmentRegion.Contains((int)x, (int)y));
        }

        #endregion

        #region Protected Methods

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            UpdateGeometry();
        }

        protected override void OnDraw(Canvas canvas)
        {
            UpdateGeometry();
            drawingContext.Canvas = canvas;
            foreach (SunburstSegment segment in Segments)
            {
                segment.RenderSegment(drawingContext);
            }

            if (DataLabel.ShowLabel && DataLabel.DataLabelView.Visibility == ViewStates.Visible)
            {
                DataLabel.UpdateDataLabels();
                DataLabel.DrawLabels(drawingContext);
            }
        }

        /// <summary>
        /// A tap selects the segment under it and shows its tooltip; the touches also go to the
        /// drill-down settings, where a double tap drills down.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up)
            {
                if (SelectionSettings.EnableSelection)
                {
                    var segment = GetSegment(e.GetX(), e.GetY());
                    if (segment != null)
                    {
                        SelectionSettings.SelectedSegment = segment;
                        SelectionSettings.LegendItem = null;
                        SelectionSettings.OnSelectedSegmentChanged(segment);
                        Legend.OnPropertyChanged();
                    }
                }

                if (TooltipSettings.ShowTooltip)
                {
                    TooltipSettings.OnTouchUp(e.GetX(), e.GetY());
                }
            }

            if (DrilldownSettings.Enable)
            {
                DrilldownSettings.OnTouch(e);
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (SunburstSegment segment in Segments)
                {
                    segment.Dispose();
                }

                Segments.Clear();
                Legend?.Dispose();
                DrilldownSettings?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void KeepAngles(SunburstSegment segment)
        {
            if (segment != null)
            {
                PreviousStartAngle = (float)(segment.ArcStartAngle * 180 / Math.PI);
                PreviousEndAngle = (float)(segment.ArcEndAngle * 180 / Math.PI);
            }
        }

        /// <summary>
        /// Centres the rings in the area the legend leaves; the outermost ring's diameter is the
        /// smaller side, and the drawn levels and a centre hole of one ring share it.
        /// </summary>
        private void UpdateGeometry()
        {
            var rect = new RectangleF(0, 0, Width, Height);
            if (Legend.IsVisible && Legend.LegendLayout != null)
            {
                rect = Legend.Measure(rect);
            }

            ChartCenter = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            OuterRadius = Math.Max(0, Math.Min(rect.Width, rect.Height));
            int drawnLevels = IsZoomed && EnumerateLevels > 0 ? EnumerateLevels : Levels.Count;
            Size = OuterRadius / (drawnLevels + 1);

            if (ZoomingToolbar.Parent != null)
                ZoomingToolbar.Measure(rect);
        }

        /// <summary>
        /// The zooming toolbar is shown while the chart is drilled down.
        /// </summary>
        private void UpdateZoomingToolbar()
        {
            if (IsZoomed && DrilldownSettings.Enable)
            {
                if (ZoomingToolbar.Parent == null)
                    AddView(ZoomingToolbar);
            }
            else if (ZoomingToolbar.Parent != null)
            {
                RemoveView(ZoomingToolbar);
            }
        }

        /// <summary>
        /// Groups the data into one ring a level, from the zooming level when drilled down, and
        /// lists the segments level by level; the legend gets the innermost ring.
        /// </summary>
        private void BuildSegments()
        {
            Segments.Clear();
            var rows = InternalDataSource?.Cast<object>().ToList();
            if (rows != null && Levels.Count > 0)
            {
                int first = IsZoomed && ZoomingLevel >= 0 ? ZoomingLevel : 0;
                var segments = new List<SunburstSegment>();
                AddSegments(rows, first, null, 0, 2 * Math.PI, segments);
                int key = 0;
                foreach (var segment in segments.OrderBy(s => s.CurrentLevel))
                {
                    segment.UniqueKey = key++;
                    segment.CreateSegmentVisual(this);
                    Segments.Add(segment);
                }
            }

            UpdateZoomingToolbar();
            LegendItems.Clear();
            if (Segments.Count > 0)
            {
                Legend.Update = true;
                Legend.SetLegendItemsSource();
            }
            else
            {
                Legend.OnPropertyChanged();
            }

            ScheduleUpdate();
        }

        private void AddSegments(List<object> rows, int level, SunburstSegment parent, double start, double sweep, List<SunburstSegment> segments)
        {
            if (level >= Levels.Count)
                return;

            string path = Levels[level].GroupMemberPath;
            var groups = rows.GroupBy(row => GetValue(row, path))
                .Where(g => g.Key != null)
                .Select(g => new SunburstItem { Key = g.Key, Values = g.ToList() })
                .ToList();

            var values = groups.Select(g => g.Values.Sum(row => GetNumber(row))).ToList();
            double total = parent != null ? parent.Value : values.Sum();
            if (total <= 0)
                return;

            double angle = start;
            for (int i = 0; i < groups.Count; i++)
            {
                double groupSweep = sweep * values[i] / total;
                var segment = new SunburstSegment
                {
                    Category = groups[i].Key,
                    Value = values[i],
                    CurrentLevel = level,
                    SliceIndex = parent != null ? parent.SliceIndex : IsZoomed ? ZoomingSlice : i,
                    Item = groups[i],
                    ArcStartAngle = angle,
                    ArcEndAngle = angle + groupSweep,
                    Parent = parent,
                    HasParent = parent != null,
                    SelectionBehavior = SelectionSettings,
                    Childs = new List<SunburstSegment>()
                };
                segment.Childs.Add(segment);
                segments.Add(segment);
                AddSegments(groups[i].Values, level + 1, segment, angle, groupSweep, segments);

                // Childs holds the segment and everything below it.
                if (parent != null)
                {
                    parent.HasChild = true;
                    parent.Childs.AddRange(segment.Childs);
                }

                angle += groupSweep;
            }
        }

        private double GetNumber(object row)
        {
            var value = GetValue(row, ValueMemberPath);
            return value == null ? 0 : Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static object GetValue(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path))
                return null;
            return row.GetType().GetProperty(path)?.GetValue(row);
        }

        #endregion
    }
}
