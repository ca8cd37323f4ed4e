// Stand-in for the maker's UWP sparklines (not among the parts): plain controls that keep the values,
// brushes and settings the sparkline cells (002) give them; they draw nothing.
using System.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Charts
{
    /// <summary>
    /// How empty points are plotted.
    /// </summary>
    public enum EmptyPointValues
    {
        None,
        Zero,
        Average
    }

    /// <summary>
    /// A small chart drawn in a cell.
    /// </summary>
    public class SparklineBase : Control
    {
        public IEnumerable ItemsSource { get; set; }

        public Brush Stroke { get; set; }

        public Brush Interior { get; set; }

        public EmptyPointValues EmptyPointValue { get; set; }

        public bool ShowAxis { get; set; }
    }

    /// <summary>
    /// The brushes of the highlighted points of a sparkline.
    /// </summary>
    public class SparklineTemplateSelectorBase
    {
        public Brush HighPointBrush { get; set; }

        public Brush LowPointBrush { get; set; }

        public Brush NegativePointBrush { get; set; }

        public Brush FirstPointBrush { get; set; }

        public Brush LastPointBrush { get; set; }
    }

    /// <summary>
    /// The brushes of the highlighted columns of a column sparkline.
    /// </summary>
    public class SegmentTemplateSelector : SparklineTemplateSelectorBase
    {
    }

    /// <summary>
    /// The brushes and size of the markers of a line sparkline.
    /// </summary>
    public class MarkerTemplateSelector : SparklineTemplateSelectorBase
    {
        public Brush MarkerBrush { get; set; }

        public double MarkerHeight { get; set; }

        public double MarkerWidth { get; set; }
    }

    /// <summary>
    /// A sparkline of win and loss bars.
    /// </summary>
    public class SfWinLossSparkline : SparklineBase
    {
        public Brush NegativePointBrush { get; set; }
    }

    /// <summary>
    /// A sparkline of columns.
    /// </summary>
    public class SfColumnSparkline : SparklineBase
    {
        public SegmentTemplateSelector SegmentTemplateSelector { get; set; }
    }

    /// <summary>
    /// A sparkline of a line.
    /// </summary>
    public class SfLineSparkline : SparklineBase
    {
        public Visibility MarkerVisibility { get; set; }

        public MarkerTemplateSelector MarkerTemplateSelector { get; set; }

        public double StrokeThickness { get; set; }
    }
}
