/*
 * Models one arc of a multi-level ring chart, with its value, category, ring level, slice index,
 * colours and links to parent and child arcs. Each property with a backing field asks the owning
 * chart to schedule a redraw when set, but only once Chart is attached through
 * CreateSegmentVisual. SelectionChanged and OnLegendClicked copy the selected segment and legend
 * item from SelectionBehavior, then either flag segments and legend items for highlighting by
 * colour, opacity or stroke, or clear those flags on every segment and legend item. RenderSegment
 * later reads the flags together with the chart's size and animation values to build the ring
 * bounds and sweep angles it hands to DrawingContext.DrawSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Animation;
using RectangleF = System.Drawing.RectangleF;

namespace Syncfusion.SyvaBex.Android
{
    public class SunburstSegment
    {
        #region Fields

        private double values;

        private object category;

        private Color color;

        private Color strokeColor;

        private float strokeWidth;

        private float opacity = 1.0f;

        private int currentLevel;

        private int sliceIndex;

        private bool hasChild;

        private bool hasParent;

        /// <summary>
        /// Set during RenderSegment once a segment that is not in Update mode still carries its
        /// palette colour under colour highlighting; while set, the fill becomes SelectionBrush. It
        /// is cleared only when the segment is deselected.
        /// </summary>
        private bool selectedColor;

        /// <summary>
        /// Created on first use and then reused, so every raised event gets the same instance with
        /// SelectedSegment and IsSelected overwritten.
        /// </summary>
        private SunburstSelectionChangedEventArgs selectionChangedEventArgs;
        #endregion

        #region Internal Property

        /// <summary>
        /// While true, RenderSegment takes the fill from the chart's ColorModel by SliceIndex and
        /// ignores Color; deselecting sets it back to true.
        /// </summary>
        internal bool Update { get; set; } = true;

        #endregion

        #region Constructor
        /// <summary>
        /// Chart is still null here, so property setters called before CreateSegmentVisual do not
        /// schedule a redraw.
        /// </summary>
        public SunburstSegment()
        {
            SegmentRegion = new Region();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The category's ToString result is compared with legend item labels in ApplyColor,
        /// ApplyLegendStrokeColor and ApplyOpacity, so it needs a value there.
        /// </summary>
        public object Category
        {
            get
            {
                return category;
            }
            internal set
            {
                category = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        public double Value
        {
            get
            {
                return values;
            }
            internal set
            {
                values = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        /// <summary>
        /// RenderSegment keeps this colour only when Update is false and selectedColor is not
        /// latched; otherwise it overwrites the backing field.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        /// <summary>
        /// Used as SegmentOpacity only when CanUpdate is set and the segment is not dimmed by
        /// selection.
        /// </summary>
        public float Opacity
        {
            get
            {
                return opacity;
            }
            set
            {
                opacity = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        /// <summary>
        /// Level 0 is the innermost ring: RenderSegment subtracts chartSize once for each level
        /// above this one, so level LevelsCount minus 1 gets the full OuterRadius.
        /// </summary>
        public int CurrentLevel
        {
            get { return currentLevel; }
            internal set
            {
                currentLevel = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        /// <summary>
        /// Selects this segment's palette colour from ColorModel, and segments sharing it form one
        /// slice for group and legend selection.
        /// </summary>
        public int SliceIndex
        {
            get { return sliceIndex; }
            internal set
            {
                sliceIndex = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        public Color StrokeColor
        {
            get
            {
                return strokeColor;
            }
            set
            {
                strokeColor = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        /// <summary>
        /// RenderSegment rewrites the backing field on every pass, so a value set here lasts only
        /// when CanUpdate is set and no selection flag applies.
        /// </summary>
        public float StrokeWidth
        {
            get
            {
                return strokeWidth;
            }

            set
            {
                strokeWidth = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        /// <summary>
        /// Square around the inner edge of the ring; ActualBounds is the square around the outer
        /// edge. Both are rebuilt on each render.
        /// </summary>
        internal RectangleF CurrentBounds { get; set; }

        internal RectangleF ActualBounds { get; set; }

        internal bool HasChild
        {
            get { return hasChild; }
            set
            {
                hasChild = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        /// <summary>
        /// GetParents walks Parent for as long as this is true, so it must be true only when Parent
        /// is set.
        /// </summary>
        internal bool HasParent
        {
            get { return hasParent; }
            set
            {
                hasParent = value;
                if (Chart != null)
                    Chart.ScheduleUpdate();
            }
        }

        //Properties for drilling
        internal int UniqueKey { get; set; }
        internal float PreviousStartAngle { get; set; }

        internal float PreviousEndAngle { get; set; }

        /// <summary>
        /// Set by ApplySelectionBrush and cleared by ApplySelectionOpacity or deselection; it
        /// forces the SelectionBrush fill and the selection stroke width.
        /// </summary>
        internal bool IsSelectedColor { get; set; }

        internal bool IsSelectedStroke { get; set; }

        /// <summary>
        /// Set for segments dimmed under opacity highlighting; RenderSegment then uses
        /// SelectionBehavior.Opacity.
        /// </summary>
        internal bool IsSelectedOpacity { get; set; }

        /// <summary>
        /// Direct children highlighted by Child selection; it may be null, and the Child branches
        /// then skip the per-segment work.
        /// </summary>
        internal List<SunburstSegment> Childs { get; set; }

        internal SunburstSegment Parent { get; set; }

        internal SunburstItem Item { get; set; }

        internal double ArcStartAngle { get; set; }

        internal double ArcEndAngle { get; set; }

        internal SyvaBex Chart { get; set; }

        internal SelectionSettings SelectionBehavior { get; set; }

        /// <summary>
        /// While true, IsSegmentSelected is false, and the selection entry points take their reset
        /// branch instead of highlighting.
        /// </summary>
        internal bool ReselectableSegment { get; set; }

        /// <summary>
        /// When set, RenderSegment uses this segment's own Color, Opacity, StrokeColor and
        /// StrokeWidth instead of the chart defaults.
        /// </summary>
        internal bool CanUpdate { get; set; }

        internal SunburstSegment SelectedSegment { get; set; }

        /// <summary>
        /// Fill and opacity worked out on each render and passed to DrawSegment.
        /// </summary>
        internal Color SegmentColor { get; set; }

        internal double SegmentOpacity { get; set; }

        internal SunburstLegendItem LegendItem { get; set; }

        internal Region SegmentRegion { get; set; }
        #endregion

        #region Internal Method

        /// <summary>
        /// Must run before selection or rendering, because those paths dereference Chart without
        /// checking it.
        /// </summary>
        internal void CreateSegmentVisual(SyvaBex chart)
        {
            Chart = chart;
        }

        /// <summary>
        /// Follows the same path as SelectionChanged but highlights through OnLegendSelected and
        /// raises no event.
        /// </summary>
        internal void OnLegendClicked()
        {
            if (SelectionBehavior != null)
            {
                SelectedSegment = SelectionBehavior.SelectedSegment;
                LegendItem = SelectionBehavior.LegendItem;
            }

            // A missing SelectionBehavior or a reselectable segment clears all highlighting
            // instead of applying it.
            if (SelectionBehavior != null && !ReselectableSegment)
            {
                OnLegendSelected();
            }
            else
            {
                ResetAllSegments();
                ResetAllLegends();
            }
        }

        internal void SelectionChanged()
        {
            if (SelectionBehavior != null)
            {
                SelectedSegment = SelectionBehavior.SelectedSegment;
                LegendItem = SelectionBehavior.LegendItem;
            }

            // On reset every segment and legend item is cleared before the reset event is raised,
            // so handlers see the unhighlighted state.
            if (SelectionBehavior != null && !ReselectableSegment)
            {
                OnSelectedSegment();
                RaiseSelectionChanged();
            }
            else
            {
                ResetAllSegments();
                ResetAllLegends();
                RaiseResetSelectionChanged();
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Gives the selected segment this segment's SelectionBehavior so it renders with the same
        /// settings; the args then name this segment with IsSelected true.
        /// </summary>
        private void RaiseSelectionChanged()
        {
            SelectedSegment.SelectionBehavior = SelectionBehavior;
            selectionChangedEventArgs = selectionChangedEventArgs ?? new SunburstSelectionChangedEventArgs();
            SetSelectionChangedEventArgs();
            Chart.OnSelectionChanged(selectionChangedEventArgs);
        }

        private void RaiseResetSelectionChanged()
        {
            selectionChangedEventArgs = selectionChangedEventArgs ?? new SunburstSelectionChangedEventArgs();
            selectionChangedEventArgs.SelectedSegment = this;
            selectionChangedEventArgs.IsSelected = false;
            Chart.OnResetSelectionChanged(selectionChangedEventArgs);
        }

        private void SetSelectionChangedEventArgs()
        {
            selectionChangedEventArgs.SelectedSegment = this;
            selectionChangedEventArgs.IsSelected = true;
        }


        /// <summary>
        /// Setting ReselectableSegment first makes IsSegmentSelected false, so OnSelectedSegment
        /// takes its else branch and clears the flags on every segment, this one included.
        /// </summary>
        private void ResetAllSegments()
        {
            foreach (SunburstSegment segment in Chart.Segments)
            {
                segment.ReselectableSegment = true;
                segment.OnSelectedSegment();
            }
        }

        /// <summary>
        /// Clears only the highlight flags; the legend item Color, Opacity and StrokeColor values
        /// written during selection stay as they are.
        /// </summary>
        private void ResetAllLegends()
        {
            foreach (SunburstLegendItem legendItem in Chart.LegendItems)
            {
                legendItem.LegendColor = false;
                legendItem.LegendOpacity = false;
                legendItem.LegendStrokeColor = false;
            }
        }

        /// <summary>
        /// SunburstSegment does not override Equals, so this is a reference check that this
        /// instance is the selected one.
        /// </summary>
        private bool IsSegmentSelected()
        {
            return SelectedSegment != null && !ReselectableSegment && object.Equals(this, SelectedSegment);
        }

        /// <summary>
        /// Clears the opacity flag so a segment is not filled and dimmed at the same time;
        /// IsSelectedStroke is left unchanged.
        /// </summary>
        private void ApplySelectionBrush(SunburstSegment segment)
        {
            segment.IsSelectedColor = true;
            segment.IsSelectedOpacity = false;
            segment.SelectionBehavior = SelectionBehavior;
        }

        private void ApplySelectionStroke(SunburstSegment segment)
        {
            segment.IsSelectedStroke = true;
            segment.IsSelectedOpacity = false;
            segment.SelectionBehavior = SelectionBehavior;
        }

        /// <summary>
        /// Only runs when no legend item came with the selection; it then paints every legend item
        /// whose label matches the segment's category string.
        /// </summary>
        private void ApplyColor(SunburstSegment segment)
        {
            if (LegendItem == null)
            {
                foreach (var item in Chart.LegendItems)
                {
                    if (item.Label == segment.category.ToString())
                    {
                        item.LegendColor = true;
                        item.Color = SelectionBehavior.SelectionBrush;
                    }
                }
            }
        }

        /// <summary>
        /// Like ApplyColor but sets the legend stroke, and again only when LegendItem is null.
        /// </summary>
        private void ApplyLegendStrokeColor(SunburstSegment segment)
        {
            if (LegendItem == null)
            {
                foreach (var item in Chart.LegendItems)
                {
                    if (item.Label == segment.category.ToString())
                    {
                        item.LegendStrokeColor = true;
                        item.StrokeColor = SelectionBehavior.SelectionStrokeBrush;
                        item.StrokeWidth = (float)SelectionBehavior.SelectionStrokeWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Returns this segment first and then each ancestor up to the root; for a level-2 segment
        /// that is self, its level-1 parent and its level-0 grandparent, so Parent selection also
        /// highlights the clicked segment.
        /// </summary>
        private IEnumerable<SunburstSegment> GetParents()
        {
            var segment = this;
            var segments = new List<SunburstSegment> { this };

            while (segment.HasParent)
            {
                segments.Add(segment.Parent);
                segment = segment.Parent;
            }

            return segments;
        }

        /// <summary>
        /// Marks a segment to be dimmed and clears its colour flag so the two highlights do not
        /// combine.
        /// </summary>
        private void ApplySelectionOpacity(SunburstSegment segment)
        {
            segment.IsSelectedOpacity = true;
            segment.IsSelectedColor = false;
            segment.SelectionBehavior = SelectionBehavior;
        }

        /// <summary>
        /// A legend click always acts on the whole slice, meaning every segment with this
        /// SliceIndex, whatever SelectionType is set.
        /// </summary>
        private void OnLegendSelected()
        {
            if (IsSegmentSelected())
            {
                var selectionDisplayMode = SelectionBehavior.SelectionDisplayMode;
                switch (selectionDisplayMode)
                {
                    case SelectionDisplayMode.HighlightByColor:
                        {
                            var selectedSegments = Chart.Segments.Where(seg => seg.SliceIndex == SliceIndex);
                            foreach (SunburstSegment segment in selectedSegments)
                            {
                                ApplySelectionBrush(segment);
                            }
                            ApplyLegendColor();
                        }
                        break;

                    case SelectionDisplayMode.HighlightByOpacity:
                        {
                            var selectedSegments = Chart.Segments.Where(seg => seg.SliceIndex == SliceIndex);
                            // Opacity mode dims every segment outside the slice instead of marking
                            // the slice itself.
                            var segmentsToHighlight = Chart.Segments.Except(selectedSegments);
                            foreach (SunburstSegment segment in segmentsToHighlight)
                            {
                                ApplySelectionOpacity(segment);
                            }
                            ApplyLegendOpacity();
                        }
                        break;

                    case SelectionDisplayMode.HighlightByStroke:
                        {
                            var selectedSegments = Chart.Segments.Where(seg => seg.SliceIndex == SliceIndex);
                            foreach (SunburstSegment segment in selectedSegments)
                            {
                                ApplySelectionStroke(segment);
                            }
                            ApplyLegendBorderColor();
                        }
                        break;
                }
            }
            else
            {
                // When not selected, only this segment's fill and opacity flags and those of its
                // legend item are cleared.
                IsSelectedColor = false;
                IsSelectedOpacity = false;
                LegendItem.LegendColor = false;
                LegendItem.LegendOpacity = false;
            }
        }

        /// <summary>
        /// Dims every legend item whose label differs from the selected one; it does nothing when
        /// no legend item came with the selection.
        /// </summary>
        private void ApplyLegendOpacity()
        {
            if (LegendItem != null)
            {
                foreach (var item in Chart.LegendItems)
                {
                    if (item.Label != LegendItem.Label)
                    {
                        item.Opacity = SelectionBehavior.Opacity;
                        item.LegendOpacity = true;
                    }
                }
            }
        }

        private void ApplyLegendColor()
        {
            if (LegendItem != null)
            {
                LegendItem.LegendColor = true;
                LegendItem.Color = SelectionBehavior.SelectionBrush;
            }
        }

        private void ApplyLegendBorderColor()
        {
            if (LegendItem != null)
            {
                LegendItem.LegendStrokeColor = true;
                LegendItem.StrokeColor = SelectionBehavior.SelectionStrokeBrush;
                LegendItem.StrokeWidth = (float)SelectionBehavior.SelectionStrokeWidth;
            }
        }

        /// <summary>
        /// Chooses the affected segments first by display mode and then by selection type; the
        /// colour and stroke modes mark the chosen segments, while opacity mode dims everything
        /// else.
        /// </summary>
        private void OnSelectedSegment()
        {
            if (IsSegmentSelected())
            {
                var selectionDisplayMode = SelectionBehavior.SelectionDisplayMode;
                switch (selectionDisplayMode)
                {
                    case SelectionDisplayMode.HighlightByColor:
                        switch (SelectionBehavior.SelectionType)
                        {
                            // Marks only the segments in Childs, not this segment, although the
                            // legend entry for this segment is still coloured.
                            case SelectionType.Child:
                                {
                                    if (Childs != null)
                                    {
                                        foreach (SunburstSegment segment in Childs)
                                        {
                                            ApplySelectionBrush(segment);
                                            ApplyColor(segment);
                                        }
                                    }
                                    ApplyLegendColor();
                                }
                                break;

                            // Group covers every segment with the same SliceIndex, which is the
                            // whole slice across all levels.
                            case SelectionType.Group:
                                {
                                    var selectedSegments = Chart.Segments.Where(seg => seg.SliceIndex == SliceIndex);
                                    foreach (SunburstSegment segment in selectedSegments)
                                    {
                                        ApplySelectionBrush(segment);
                                        ApplyColor(segment);
                                    }
                                    ApplyLegendColor();
                                }
                                break;

                            case SelectionType.Parent:
                                {
                                    var parents = GetParents();
                                    foreach (SunburstSegment segment in parents)
                                    {
                                        ApplySelectionBrush(segment);
                                        ApplyColor(segment);
                                    }
                                    ApplyLegendColor();
                                }
                                break;

                            case SelectionType.Single:
                                ApplySelectionBrush(this);
                                ApplyLegendColor();
                                break;
                        }
                        break;

                    case SelectionDisplayMode.HighlightByOpacity:
                        switch (SelectionBehavior.SelectionType)
                        {
                            case SelectionType.Child:
                                if (Childs != null)
                                {
                                    // Dims every segment not in Childs, this one included; if
                                    // Childs is null nothing is dimmed, but the legend is still
                                    // updated.
                                    var childsNotSelected = Chart.Segments.Except(Childs);
                                    foreach (SunburstSegment segment in childsNotSelected)
                                    {
                                        ApplySelectionOpacity(segment);
                                        ApplyOpacity(segment);
                                    }
                                }
                                ApplyLegendOpacity();
                                break;

                            case SelectionType.Group:
                                {
                                    var selectedSegments = Chart.Segments.Where(seg => seg.SliceIndex == SliceIndex);
                                    var notSelectedSegments = Chart.Segments.Except(selectedSegments);
                                    foreach (SunburstSegment segment in notSelectedSegments)
                                    {
                                        ApplySelectionOpacity(segment);
                                        ApplyOpacity(segment);
                                    }
                                    ApplyLegendOpacity();
                                }
                                break;

                            case SelectionType.Parent:
                                {
                                    var parents = GetParents();
                                    var notParents = Chart.Segments.Except(parents);
                                    foreach (SunburstSegment segment in notParents)
                                    {
                                        ApplySelectionOpacity(segment);
                                        ApplyOpacity(segment);
                                    }
                                    ApplyLegendOpacity();
                                }
                                break;

                            case SelectionType.Single:
                                // Single selection dims every other segment without touching
                                // legend items one by one; with no legend item every entry is
                                // dimmed, and otherwise ApplyLegendOpacity dims all entries except
                                // the matching one.
                                var singleNotSelectedSegments = Chart.Segments.Where(seg => seg != this);
                                foreach (SunburstSegment segment in singleNotSelectedSegments)
                                {
                                    ApplySelectionOpacity(segment);
                                }
                                if (LegendItem == null)
                                {
                                    foreach (var item in Chart.LegendItems)
                                    {
                                        item.Opacity = SelectionBehavior.Opacity;
                                        item.LegendOpacity = true;
                                    }
                                }
                                ApplyLegendOpacity();
                                break;
                        }
                        break;

                    case SelectionDisplayMode.HighlightByStroke:
                        switch (SelectionBehavior.SelectionType)
                        {
                            case SelectionType.Child:
                                {
                                    if (Childs != null)
                                    {
                                        foreach (SunburstSegment segment in Childs)
                                        {
                                            ApplySelectionStroke(segment);
                                            ApplyLegendStrokeColor(segment);
                                        }
                                    }
                                    ApplyLegendBorderColor();
                                }
                                break;

                            case SelectionType.Group:
                                {
                                    var selectedSegments = Chart.Segments.Where(seg => seg.SliceIndex == SliceIndex);
                                    foreach (SunburstSegment segment in selectedSegments)
                                    {
                                        ApplySelectionStroke(segment);
                                        ApplyLegendStrokeColor(segment);
                                    }
                                    ApplyLegendBorderColor();
                                }
                                break;

                            case SelectionType.Parent:
                                {
                                    var parents = GetParents();
                                    foreach (SunburstSegment segment in parents)
                                    {
                                        ApplySelectionStroke(segment);
                                        ApplyLegendStrokeColor(segment);
                                    }
                                    ApplyLegendBorderColor();
                                }
                                break;

                            case SelectionType.Single:
                                ApplySelectionStroke(this);
                                ApplyLegendBorderColor();
                                break;
                        }
                        break;
                }
            }
            else
            {
                // Deselection restores chart defaults: Update makes the next render read the
                // palette colour again, and selectedColor is cleared so that colour is not
                // replaced by SelectionBrush.
                IsSelectedColor = false;
                IsSelectedOpacity = false;
                IsSelectedStroke = false;
                CanUpdate = false;
                Update = true;
                selectedColor = false;
            }
        }

        /// <summary>
        /// Dims the legend entries whose label matches the segment's category, but only when no
        /// legend item came with the selection.
        /// </summary>
        private void ApplyOpacity(SunburstSegment segment)
        {
            if (LegendItem == null)
            {
                foreach (var item in Chart.LegendItems)
                {
                    if (item.Label == segment.category.ToString())
                    {
                        item.Opacity = SelectionBehavior.Opacity;
                        item.LegendOpacity = true;
                    }
                }
            }
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Works out the stroke, then the fill, then the geometry from the selection flags and the
        /// chart's animation state, and draws one arc.
        /// </summary>
        internal void RenderSegment(DrawingContext drawing)
        {
            // Under colour highlighting with CanUpdate set, a stroke width still equal to the
            // chart default is raised to the selection width scaled by Density; going through the
            // setter also schedules a redraw.
            if (CanUpdate && StrokeWidth == Chart.StrokeWidth && SelectionBehavior.SelectionDisplayMode == SelectionDisplayMode.HighlightByColor)
            {
                StrokeWidth = (float)(SelectionBehavior.SelectionStrokeWidth * Chart.Density);
            }
            // Priority runs selection flag, then CanUpdate, then chart default, for example
            // SelectionStrokeWidth 2 at Density 3 gives 6. It writes the backing field, so no
            // redraw is scheduled.
            strokeWidth = IsSelectedColor ? (float)(SelectionBehavior.SelectionStrokeWidth * Chart.Density) : IsSelectedStroke ? (float)(SelectionBehavior.SelectionStrokeWidth * Chart.Density) : CanUpdate ? StrokeWidth : Chart.StrokeWidth;
            // Only an unset stroke colour takes the chart's colour when CanUpdate is set.
            if (CanUpdate && StrokeColor == default(Color))
            {
                StrokeColor = Chart.StrokeColor;
            }
            // A colour-highlighted segment keeps its own stroke colour, a stroke-highlighted one
            // takes SelectionStrokeBrush, and otherwise CanUpdate chooses between its own colour
            // and the chart's.
            strokeColor = IsSelectedColor ? StrokeColor : IsSelectedStroke ? SelectionBehavior.SelectionStrokeBrush : CanUpdate ? StrokeColor : Chart.StrokeColor;

            // Latches selectedColor once a segment outside Update mode still has its palette
            // colour under colour highlighting.
            if (!Update && Color == Chart.ColorModel.GetColor(SliceIndex) && SelectionBehavior.SelectionDisplayMode == SelectionDisplayMode.HighlightByColor)
            {
                selectedColor = true;
            }

            // Writes the backing field without scheduling a redraw: the palette colour in Update
            // mode, SelectionBrush once latched, and otherwise the colour already set.
            color = Update ? Chart.ColorModel.GetColor(SliceIndex) : selectedColor ? SelectionBehavior.SelectionBrush : Color;
            var center = Chart.ChartCenter;

            var levels = Chart.LevelsCount;
            //handling double click animation
            double chartSize;
            // The ring thickness moves from the previous drill size to Size as ZoomAnimationValue
            // goes from 0 to 1; with previous 40, Size 60 and a value of 0.25 it gives 60 − 20 ×
            // 0.75 = 45.
            if (Chart.IsDoubleClicked)
            {
                var previousChartSize = Chart.DrilldownSettings.PreviousSize.Last();
                var chartSizeValue = Chart.Size;
                var animatedValue = (chartSizeValue - previousChartSize) * (1 - Chart.ZoomAnimationValue);
                chartSize = chartSizeValue - animatedValue;
            }
            //handling backbutton clicked animation
            else if (Chart.IsBackButtonClicked || Chart.IsResetButtonClicked)
            {
                // Back and reset animate from ZoomingSize instead of the last stored drill size.
                var previousChartSize = Chart.ZoomingSize;
                var chartSizeValue = Chart.Size;
                var animatedValue = (chartSizeValue - previousChartSize) * (1 - Chart.ZoomAnimationValue);
                chartSize = chartSizeValue - animatedValue;
            }
            else
            {
                chartSize = Chart.Size;
            }

            // Each ring takes chartSize of diameter counted inward from OuterRadius; with
            // OuterRadius 300, chartSize 50 and 3 levels, level 0 gets an outer size of 200 and an
            // inner size of 150, while level 2 gets 300 and 250.
            var outerDia = Math.Abs(Chart.OuterRadius - chartSize * ((levels) - (CurrentLevel + 1)));

            var innerDia = outerDia - chartSize;

            SegmentColor = IsSelectedColor ? SelectionBehavior.SelectionBrush : CanUpdate ? Color : Chart.ColorModel.GetColor(SliceIndex);
            SegmentOpacity = IsSelectedOpacity ? SelectionBehavior.Opacity : CanUpdate ? Opacity : 1.0f;
            // Scaling both sizes by AnimationValue makes the rings grow out from the centre during
            // the load animation.
            outerDia = outerDia * Chart.AnimationValue;
            innerDia = innerDia * Chart.AnimationValue;
            // Both bounds are squares centred on ChartCenter, with the outer and inner sizes used
            // as side lengths.
            ActualBounds = new RectangleF(center.X - (float)outerDia / 2, center.Y - (float)outerDia / 2, (float)outerDia, (float)outerDia);
            CurrentBounds = new RectangleF(center.X - (float)innerDia / 2, center.Y - (float)innerDia / 2, (float)innerDia, (float)innerDia);
            // Point found by moving innerDia from the centre along the start angle, where
            // ArcStartAngle is in radians.
            float x = (float)(center.X + innerDia * Math.Cos(ArcStartAngle));
            float y = (float)(center.Y + innerDia * Math.Sin(ArcStartAngle));

            var continuedAngle = 0f;
            var startAngle = 0f;
            var endAngle = 0f;
            // Multiplying by 57.29578, which is 180/π, turns radians into degrees, so π/2 becomes
            // 90.
            float segmentStartAngle = (float)ArcStartAngle * 57.29578f;
            float segmentEndAngle = (float)ArcEndAngle * 57.29578f;

            //handling double click animation
            if (Chart.IsDoubleClicked || Chart.IsBackButtonClicked || Chart.IsResetButtonClicked)
            {
                // Drill animations interpolate the angles, so start equals PreviousStartAngle +
                // (segmentStart − PreviousStartAngle) × ZoomAnimationValue; from 0 toward 90 at
                // 0.5 that gives 45, and the end angle moves the same way.
                continuedAngle = (Chart.PreviousStartAngle - segmentStartAngle) * -Chart.ZoomAnimationValue;
                var endContinuedAngle = (segmentEndAngle - Chart.PreviousEndAngle) * (Chart.ZoomAnimationValue);
                startAngle = continuedAngle + Chart.PreviousStartAngle;
                endAngle = endContinuedAngle + Chart.PreviousEndAngle;
            }
            //handling fade in animation after drill up action is performed
            else if (Chart.IsFadeInAnimated)
            {
                startAngle = segmentStartAngle;
                endAngle = segmentEndAngle;

                // After drilling up, the segment fades in with ZoomAnimationValue as its opacity,
                // overriding any selection opacity.
                if (Chart.IsFadeInNeeded)
                {
                    SegmentOpacity = Chart.ZoomAnimationValue;
                }
                else
                {
                    SegmentOpacity = 1.0f;
                }
            }
            else
            {
                // Without drill or fade animation, both angles scale with AnimationValue, so the
                // arcs sweep out from 0 degrees while the chart loads.
                startAngle = segmentStartAngle * Chart.AnimationValue;
                endAngle = segmentEndAngle * Chart.AnimationValue;
            }

            // StrokeWidth and StrokeColor now return the values just written to their backing
            // fields, so the stroke drawn matches the priority rules above.
            drawing.DrawSegment(CurrentBounds, ActualBounds, x, y, startAngle, endAngle, SegmentColor, StrokeWidth, StrokeColor, this, SegmentOpacity);
        }

        /// <summary>
        /// Detaches the segment from the chart so later setters no longer schedule redraws, and
        /// empties the existing Childs list in place instead of replacing it.
        /// </summary>
        internal void Dispose()
        {
            if (Chart != null)
                Chart = null;
            if (Childs != null)
                Childs.Clear();
            if (SelectedSegment != null)
                SelectedSegment = null;
        }
        #endregion
    }
}
