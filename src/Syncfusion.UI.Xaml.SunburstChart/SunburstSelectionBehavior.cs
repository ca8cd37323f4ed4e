/*
 * Stores the look of selected sunburst segments, how a selection is made and shown, and which part
 * of the hierarchy it covers. These are dependency properties, so they can be bound or styled.
 * Alongside them it keeps the state of the current selection in internal properties: the chosen
 * segment or legend item and a selected flag. It also keeps the selection type that applied before
 * the last change, which the change callback records so the previous highlight can be undone.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// Selection settings of a chart and the current selection: the segments bind their fill,
    /// stroke and opacity to the brushes here while they are highlighted.
    /// </summary>
    public class SunburstSelectionBehavior : DependencyObject
    {
        /// <summary>
        /// Both brushes default to null, so a segment bound to them gets no selection fill or
        /// stroke until one is set.
        /// </summary>
        public static readonly DependencyProperty SelectionBrushProperty =
            DependencyProperty.Register("SelectionBrush", typeof(Brush), typeof(SunburstSelectionBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectionStrokeBrushProperty =
            DependencyProperty.Register("SelectionStrokeBrush", typeof(Brush), typeof(SunburstSelectionBehavior), new PropertyMetadata(null));

        /// <summary>
        /// The defaults are stroke thickness 1, opacity 0.5 for the other segments, selection by
        /// mouse click, highlighting by opacity and Child as the selection type.
        /// </summary>
        public static readonly DependencyProperty SelectionStrokeThicknessProperty =
            DependencyProperty.Register("SelectionStrokeThickness", typeof(double), typeof(SunburstSelectionBehavior), new PropertyMetadata(1d));

        public static readonly DependencyProperty OpacityProperty =
            DependencyProperty.Register("Opacity", typeof(double), typeof(SunburstSelectionBehavior), new PropertyMetadata(0.5d));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(SunburstSelectionMode), typeof(SunburstSelectionBehavior), new PropertyMetadata(SunburstSelectionMode.MouseClick));

        public static readonly DependencyProperty SelectionDisplayModeProperty =
            DependencyProperty.Register("SelectionDisplayMode", typeof(SelectionDisplayMode), typeof(SunburstSelectionBehavior), new PropertyMetadata(SelectionDisplayMode.HighlightByOpacity));

        /// <summary>
        /// Only this property has a change callback, so PrevSelectionType follows it alone. As with
        /// any dependency property, setting the value it already holds raises no callback and
        /// leaves PrevSelectionType as it was.
        /// </summary>
        public static readonly DependencyProperty SelectionTypeProperty =
            DependencyProperty.Register("SelectionType", typeof(SelectionType), typeof(SunburstSelectionBehavior), new PropertyMetadata(SelectionType.Child, OnSelectionTypeChanged));

        public Brush SelectionBrush
        {
            get { return (Brush)GetValue(SelectionBrushProperty); }
            set { SetValue(SelectionBrushProperty, value); }
        }

        public Brush SelectionStrokeBrush
        {
            get { return (Brush)GetValue(SelectionStrokeBrushProperty); }
            set { SetValue(SelectionStrokeBrushProperty, value); }
        }

        public double SelectionStrokeThickness
        {
            get { return (double)GetValue(SelectionStrokeThicknessProperty); }
            set { SetValue(SelectionStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Opacity given to the segments outside the selection in HighlightByOpacity mode.
        /// </summary>
        public double Opacity
        {
            get { return (double)GetValue(OpacityProperty); }
            set { SetValue(OpacityProperty, value); }
        }

        public SunburstSelectionMode SelectionMode
        {
            get { return (SunburstSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public SelectionDisplayMode SelectionDisplayMode
        {
            get { return (SelectionDisplayMode)GetValue(SelectionDisplayModeProperty); }
            set { SetValue(SelectionDisplayModeProperty, value); }
        }

        public SelectionType SelectionType
        {
            get { return (SelectionType)GetValue(SelectionTypeProperty); }
            set { SetValue(SelectionTypeProperty, value); }
        }

        /// <summary>
        /// The selection type in force before the last change, so a reset can undo that highlight.
        /// </summary>
        internal SelectionType PrevSelectionType { get; set; }

        /// <summary>
        /// SelectedSegment, SelectedLegend and IsSelected are plain properties, not dependency
        /// properties, so changing them raises no notification and nothing here keeps them in step
        /// with one another.
        /// </summary>
        internal SunburstSegment SelectedSegment { get; set; }

        internal SunburstLegendItem SelectedLegend { get; set; }

        internal bool IsSelected { get; set; }

        /// <summary>
        /// Copies the old value into PrevSelectionType. Until the first change, PrevSelectionType
        /// holds the enum's default value, which need not be Child.
        /// </summary>
        private static void OnSelectionTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SunburstSelectionBehavior)d).PrevSelectionType = (SelectionType)e.OldValue;
        }
    }
}
