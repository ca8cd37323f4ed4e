using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// One legend entry: its label, the segment it stands for, and the stroke of its icon, which
    /// follows the segment's fill until a selection binds it to the selection stroke.
    /// </summary>
    public class SunburstLegendItem : DependencyObject
    {
        public static readonly DependencyProperty StrokeBrushProperty =
            DependencyProperty.Register("StrokeBrush", typeof(Brush), typeof(SunburstLegendItem), new PropertyMetadata(null));

        public Brush StrokeBrush
        {
            get { return (Brush)GetValue(StrokeBrushProperty); }
            set { SetValue(StrokeBrushProperty, value); }
        }

        public string Label { get; set; }

        public SunburstSegment Segment { get; set; }
    }
}
