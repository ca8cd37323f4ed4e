/*
 * Scrolls a two-axis content panel by keeping one ScrollInfo per direction and moving the whole
 * panel with a render translation. The constructor creates the horizontal and vertical bars and
 * routes their ValueChanged to OnScrolled. CreateAxes later wraps the bars in ScrollAxisBase
 * instances over the row heights and column widths; until it runs, the extent and viewport
 * properties report 0. The offset setters write the bar values, and OnScrolled turns the current
 * values into a negative translation and requests a new layout pass. ScrollableContentViewer reads
 * its scroll state from here.
 */
using System;
using System.Numerics;
using Syncfusion.UI.Xaml.Grid.GridCommon;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// A panel that scrolls its content along two axes, the rows (<see cref="ScrollRows"/>) and
    /// the columns (<see cref="ScrollColumns"/>). Children are arranged in content coordinates,
    /// that is their place in the view plus the scroll offsets, and the panel shifts itself back
    /// by the offsets, so lines that do not scroll stay put.
    /// </summary>
    public class ScrollableFrame : Panel, IDisposable
    {
        public ScrollableFrame()
        {
            // Both bars exist from construction, so HorizontalOffset, VerticalOffset and the
            // offset setters work before CreateAxes runs.
            this.HScrollBar = new ScrollInfo();
            this.VScrollBar = new ScrollInfo();
            // A value change on either bar re-runs OnScrolled, which reads both offsets, so the
            // translation always reflects the current pair.
            this.HScrollBar.ValueChanged += (s, e) => OnScrolled();
            this.VScrollBar.ValueChanged += (s, e) => OnScrolled();
            // Both directions start out scrollable by pixel, with their bars shown only when
            // needed.
            this.CanHorizontallyScroll = true;
            this.CanVerticallyScroll = true;
            this.HorizontalPixelScroll = true;
            this.VerticalPixelScroll = true;
            this.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            this.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        public ObdeDex Grid { get; internal set; }

        public ScrollInfo HScrollBar { get; private set; }

        public ScrollInfo VScrollBar { get; private set; }

        public ScrollAxisBase ScrollRows { get; private set; }

        public ScrollAxisBase ScrollColumns { get; private set; }

        public ScrollableContentViewer ScrollOwner { get; set; }

        public bool CanHorizontallyScroll { get; set; }

        public bool CanVerticallyScroll { get; set; }

        public bool HorizontalPixelScroll { get; set; }

        public bool VerticalPixelScroll { get; set; }

        public double HorizontalPadding { get; set; }

        public double VerticalPadding { get; set; }

        public double HorizontalScrollBarOffset { get; set; }

        public double VerticalScrollBarOffset { get; set; }

        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }

        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        public double HorizontalOffset
        {
            get { return HScrollBar.Value; }
        }

        public double VerticalOffset
        {
            get { return VScrollBar.Value; }
        }

        public double ExtentWidth
        {
            // Adds HorizontalPadding to the sum of all column widths; widths totalling 1000 with
            // padding 20 give 1020. A null axis means CreateAxes has not run, and the extent is
            // then 0.
            get { return ScrollColumns == null ? 0 : ScrollColumns.LineSizes.TotalExtent + HorizontalPadding; }
        }

        public double ExtentHeight
        {
            get { return ScrollRows == null ? 0 : ScrollRows.LineSizes.TotalExtent + VerticalPadding; }
        }

        public double ViewportWidth
        {
            // The viewport comes from the axis view size, not from the panel's own layout size.
            get { return ScrollColumns == null ? 0 : ScrollColumns.ViewSize; }
        }

        public double ViewportHeight
        {
            get { return ScrollRows == null ? 0 : ScrollRows.ViewSize; }
        }

        public void SetHorizontalOffset(double offset)
        {
            // When horizontal scrolling is off, the request is dropped silently and the offset
            // keeps its old value.
            if (CanHorizontallyScroll)
            {
                HScrollBar.Value = offset;
            }
        }

        public void SetVerticalOffset(double offset)
        {
            if (CanVerticallyScroll)
            {
                VScrollBar.Value = offset;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Builds the two axes over the grid's row heights and column widths.
        /// </summary>
        internal void CreateAxes(LineSizeCollection rowHeights, LineSizeCollection columnWidths)
        {
            // Rows scroll with the vertical bar and columns with the horizontal bar.
            this.ScrollRows = new ScrollAxisBase(VScrollBar, rowHeights);
            this.ScrollColumns = new ScrollAxisBase(HScrollBar, columnWidths);
            // Any change an axis reports, such as new line sizes, triggers a fresh measure pass.
            this.ScrollRows.Changed += (s, e) => InvalidateMeasure();
            this.ScrollColumns.Changed += (s, e) => InvalidateMeasure();
        }

        protected virtual void OnScrolled()
        {
            // The panel moves opposite to the offsets: a horizontal offset of 120 and a vertical
            // offset of 40 give the translation (-120, -40, 0). The offsets are narrowed to float
            // for the vector.
            this.Translation = new Vector3((float)-HorizontalOffset, (float)-VerticalOffset, 0);
            // Layout is redone after every scroll, so children are measured and arranged against
            // the new offsets.
            InvalidateMeasure();
            InvalidateArrange();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the reference to the owning viewer is released here.
            if (disposing)
            {
                this.ScrollOwner = null;
            }
        }
    }
}
