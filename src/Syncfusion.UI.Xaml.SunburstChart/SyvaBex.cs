using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// The sunburst chart: concentric rings of <see cref="SunburstSegment"/>s, one ring per
    /// hierarchical level, drawn around <see cref="Center"/>.
    /// </summary>
    public class SyvaBex : Control
    {
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register("Stroke", typeof(Brush), typeof(SyvaBex), new PropertyMetadata(null));

        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register("StrokeThickness", typeof(double), typeof(SyvaBex), new PropertyMetadata(1d));

        public static readonly DependencyProperty PaletteProperty =
            DependencyProperty.Register("Palette", typeof(SunburstColorPalette), typeof(SyvaBex), new PropertyMetadata(SunburstColorPalette.Metro));

        public static readonly DependencyProperty CustomBrushesProperty =
            DependencyProperty.Register("CustomBrushes", typeof(IList<Brush>), typeof(SyvaBex), new PropertyMetadata(null));

        public SyvaBex()
        {
            this.DefaultStyleKey = typeof(SyvaBex);
            this.Levels = new ObservableCollection<SunburstHierarchicalLevel>();
            this.Segments = new List<SunburstSegment>();
            this.LegendItems = new ObservableCollection<SunburstLegendItem>();
        }

        /// <summary>
        /// Raised when a segment is selected, and with IsSelected false when a selection is reset.
        /// </summary>
        public event EventHandler<SunburstSelectionChangedEventArgs> SelectionChanged;

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        /// <summary>
        /// The palette the segments are filled from, one colour a slice.
        /// </summary>
        public SunburstColorPalette Palette
        {
            get { return (SunburstColorPalette)GetValue(PaletteProperty); }
            set { SetValue(PaletteProperty, value); }
        }

        /// <summary>
        /// The brushes used when <see cref="Palette"/> is Custom.
        /// </summary>
        public IList<Brush> CustomBrushes
        {
            get { return (IList<Brush>)GetValue(CustomBrushesProperty); }
            set { SetValue(CustomBrushesProperty, value); }
        }

        public ObservableCollection<SunburstHierarchicalLevel> Levels { get; private set; }

        internal List<SunburstSegment> Segments { get; private set; }

        internal ObservableCollection<SunburstLegendItem> LegendItems { get; private set; }

        internal bool IsZoomed { get; set; }

        /// <summary>
        /// The slice index the chart is zoomed into; while zoomed, every segment takes its colour.
        /// </summary>
        internal int ZoomingSlice { get; set; }

        internal bool IsAnimating { get; set; }

        internal Size? RootPanelDesiredSize { get; set; }

        internal Point Center { get; set; }

        internal double OuterRadius { get; set; }

        /// <summary>
        /// The width of one ring.
        /// </summary>
        internal double Size { get; set; }

        internal void OnSelectionChanged(SunburstSelectionChangedEventArgs args)
        {
            var handler = this.SelectionChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnResetSelectionChanged(SunburstSelectionChangedEventArgs args)
        {
            OnSelectionChanged(args);
        }
    }
}
