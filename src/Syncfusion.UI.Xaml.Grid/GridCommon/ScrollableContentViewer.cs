/*
 * Gives a scroll-viewer style surface over a ScrollableFrame held as Content. Every offset, extent
 * and viewport reading is forwarded to the frame. ScrollTo calls go through the frame's setters,
 * so the frame's CanHorizontallyScroll and CanVerticallyScroll checks still apply. When Content is
 * not a ScrollableFrame, readings are 0 and scroll requests do nothing. Scrollable sizes and
 * computed bar visibilities are derived here from the forwarded values and from this viewer's own
 * visibility settings, not the frame's.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Grid.GridCommon
{
    /// <summary>
    /// Hosts a <see cref="ScrollableFrame"/> and reports its scroll state the way a scroll
    /// viewer does; the frame does the scrolling itself.
    /// </summary>
    public class ScrollableContentViewer : ContentControl
    {
        public ScrollableContentViewer()
        {
            // Bars default to showing only when there is something to scroll, and the content
            // stretches to fill the viewer.
            this.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            this.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            this.VerticalContentAlignment = VerticalAlignment.Stretch;
        }

        /// <summary>
        /// The control the viewer scrolls for.
        /// </summary>
        public DependencyObject Owner { get; set; }

        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }

        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        private ScrollableFrame Frame
        {
            // Re-read on every access, so replacing Content redirects all readings at once.
            get { return this.Content as ScrollableFrame; }
        }

        public double HorizontalOffset
        {
            get { return Frame == null ? 0 : Frame.HorizontalOffset; }
        }

        public double VerticalOffset
        {
            get { return Frame == null ? 0 : Frame.VerticalOffset; }
        }

        public double ExtentWidth
        {
            get { return Frame == null ? 0 : Frame.ExtentWidth; }
        }

        public double ExtentHeight
        {
            get { return Frame == null ? 0 : Frame.ExtentHeight; }
        }

        public double ViewportWidth
        {
            get { return Frame == null ? 0 : Frame.ViewportWidth; }
        }

        public double ViewportHeight
        {
            get { return Frame == null ? 0 : Frame.ViewportHeight; }
        }

        public double ScrollableWidth
        {
            // Clamped at 0: an extent of 1020 with a viewport of 400 gives 620, and a viewport
            // wider than the extent gives 0 rather than a negative value.
            get { return System.Math.Max(0, ExtentWidth - ViewportWidth); }
        }

        public double ScrollableHeight
        {
            get { return System.Math.Max(0, ExtentHeight - ViewportHeight); }
        }

        public Visibility ComputedHorizontalScrollBarVisibility
        {
            get { return Computed(HorizontalScrollBarVisibility, ScrollableWidth); }
        }

        public Visibility ComputedVerticalScrollBarVisibility
        {
            get { return Computed(VerticalScrollBarVisibility, ScrollableHeight); }
        }

        public void ScrollToHorizontalOffset(double offset)
        {
            if (Frame != null)
            {
                Frame.SetHorizontalOffset(offset);
            }
        }

        public void ScrollToVerticalOffset(double offset)
        {
            if (Frame != null)
            {
                Frame.SetVerticalOffset(offset);
            }
        }

        /// <summary>
        /// Visible always shows the bar, and Auto shows it only when the scrollable size is above
        /// 0. Every other setting, such as Hidden or Disabled, collapses it.
        /// </summary>
        private static Visibility Computed(ScrollBarVisibility visibility, double scrollable)
        {
            switch (visibility)
            {
                case ScrollBarVisibility.Visible:
                    return Visibility.Visible;
                case ScrollBarVisibility.Auto:
                    return scrollable > 0 ? Visibility.Visible : Visibility.Collapsed;
                default:
                    return Visibility.Collapsed;
            }
        }
    }
}
