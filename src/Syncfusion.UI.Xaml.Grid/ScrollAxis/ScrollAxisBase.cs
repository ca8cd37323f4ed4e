using System;

namespace Syncfusion.UI.Xaml.Grid.ScrollAxis
{
    /// <summary>
    /// One axis of the grid (the rows or the columns): it lays the lines of a
    /// <see cref="LineSizeCollection"/> out in a view of ViewSize pixels. Header lines stay at
    /// the start of the view and footer lines at its end; the body lines between them scroll by
    /// the pixel offset in <see cref="ScrollBar"/>.Value.
    /// </summary>
    public class ScrollAxisBase
    {
        private readonly ScrollInfo scrollBar;
        private readonly LineSizeCollection lines;
        private double viewSize;
        private VisibleLinesCollection visibleLines;

        public ScrollAxisBase(ScrollInfo scrollBar, LineSizeCollection lines)
        {
            this.scrollBar = scrollBar;
            this.lines = lines;
            this.lines.LineSizeChanged += (s, e) => OnChanged(true);
            this.scrollBar.ValueChanged += (s, e) => OnChanged(false);
            UpdateScrollBar();
        }

        /// <summary>
        /// Raised after the layout of the axis changed: a scroll, a resize or new lines.
        /// </summary>
        public event EventHandler Changed;

        public ScrollInfo ScrollBar
        {
            get { return scrollBar; }
        }

        public LineSizeCollection LineSizes
        {
            get { return lines; }
        }

        public int LineCount
        {
            get { return lines.LineCount; }
        }

        public double DefaultLineSize
        {
            get { return lines.DefaultLineSize; }
        }

        public int HeaderLineCount
        {
            get
            {
                return lines.HeaderLineCount;
            }

            set
            {
                lines.HeaderLineCount = value;
                OnChanged(true);
            }
        }

        public int FooterLineCount
        {
            get
            {
                return lines.FooterLineCount;
            }

            set
            {
                lines.FooterLineCount = value;
                OnChanged(true);
            }
        }

        /// <summary>
        /// The size of the view in pixels.
        /// </summary>
        public double ViewSize
        {
            get
            {
                return viewSize;
            }

            set
            {
                if (viewSize != value)
                {
                    viewSize = value;
                    OnChanged(true);
                }
            }
        }

        public double HeaderExtent
        {
            get { return lines.GetCumulatedSize(FirstBodyLineIndex); }
        }

        public double FooterExtent
        {
            get { return lines.TotalExtent - lines.GetCumulatedSize(FirstFooterLineIndex); }
        }

        /// <summary>
        /// The size of the view left for the body lines.
        /// </summary>
        public double BodyViewSize
        {
            get { return Math.Max(0, viewSize - HeaderExtent - FooterExtent); }
        }

        /// <summary>
        /// The first body line at the top of the view (it may be partly scrolled out).
        /// </summary>
        public int ScrollLineIndex
        {
            get
            {
                int index = lines.IndexOfCumulatedSize(HeaderExtent + scrollBar.Value);
                return Math.Max(FirstBodyLineIndex, Math.Min(index, FirstFooterLineIndex - 1));
            }

            set
            {
                scrollBar.Value = lines.GetCumulatedSize(value) - HeaderExtent;
            }
        }

        public int LastBodyVisibleLineIndex
        {
            get
            {
                var line = LastBodyVisibleLine;
                return line == null ? -1 : line.LineIndex;
            }
        }

        public VisibleLineInfo LastBodyVisibleLine
        {
            get
            {
                var visible = GetVisibleLines();
                int position = visible.LastBodyVisibleIndex;
                return position < 0 ? null : visible[position];
            }
        }

        private int FirstBodyLineIndex
        {
            get { return Math.Min(lines.HeaderLineCount, lines.LineCount); }
        }

        private int FirstFooterLineIndex
        {
            get { return Math.Max(FirstBodyLineIndex, lines.LineCount - lines.FooterLineCount); }
        }

        /// <summary>
        /// Drops the layout, so the next query lays the lines out again.
        /// </summary>
        public void MarkDirty()
        {
            visibleLines = null;
        }

        /// <summary>
        /// The lines in view; the grid lays them out left to right only, so the order is the
        /// same either way.
        /// </summary>
        public VisibleLinesCollection GetVisibleLines(bool isRightToLeft)
        {
            return GetVisibleLines();
        }

        public VisibleLinesCollection GetVisibleLines()
        {
            if (visibleLines == null)
            {
                visibleLines = LayoutLines();
            }

            return visibleLines;
        }

        public VisibleLineInfo GetVisibleLineAtLineIndex(int lineIndex)
        {
            return GetVisibleLines().GetVisibleLineAtLineIndex(lineIndex);
        }

        public VisibleLineInfo GetVisibleLineAtPoint(double point)
        {
            return GetVisibleLineAtPoint(point, false);
        }

        /// <summary>
        /// The line shown at the point; with allowOutsideLines a point before the first line
        /// gives the first line and one after the last line gives the last line.
        /// </summary>
        public VisibleLineInfo GetVisibleLineAtPoint(double point, bool allowOutsideLines)
        {
            var visible = GetVisibleLines();
            var line = visible.GetVisibleLineAtPoint(point);
            if (line == null && allowOutsideLines && visible.Count > 0)
            {
                line = point < visible[0].ClippedOrigin ? visible[0] : visible[visible.Count - 1];
            }

            return line;
        }

        public VisibleLineInfo GetVisibleLineAtPoint(double point, bool allowOutsideLines, bool isRightToLeft)
        {
            return GetVisibleLineAtPoint(isRightToLeft ? viewSize - point : point, allowOutsideLines);
        }

        /// <summary>
        /// The visible line whose end lies within hitTestPrecision of the point (the closest one
        /// when several do); null when none does.
        /// </summary>
        public VisibleLineInfo GetLineNearCorner(double point, double hitTestPrecision)
        {
            VisibleLineInfo nearest = null;
            foreach (var line in GetVisibleLines())
            {
                double distance = Math.Abs(line.Corner - point);
                if (distance <= hitTestPrecision && (nearest == null || distance < Math.Abs(nearest.Corner - point)))
                {
                    nearest = line;
                }
            }

            return nearest;
        }

        /// <summary>
        /// The next line after index that is not hidden; -1 when there is none.
        /// </summary>
        public int GetNextScrollLineIndex(int index)
        {
            return lines.GetNextVisibleIndex(index);
        }

        public int GetPreviousScrollLineIndex(int index)
        {
            return lines.GetPreviousVisibleIndex(index);
        }

        /// <summary>
        /// The body line one view of the body further than line index (Page Down), at most the
        /// last body line.
        /// </summary>
        public int GetNextPage(int index)
        {
            int lastBody = lines.GetPreviousVisibleIndex(FirstFooterLineIndex);
            int next = lines.IndexOfCumulatedSize(lines.GetCumulatedSize(index) + BodyViewSize);
            if (next <= index)
            {
                next = lines.GetNextVisibleIndex(index);
            }

            return next < 0 || next > lastBody ? Math.Max(lastBody, index) : next;
        }

        /// <summary>
        /// The body line one view of the body before line index (Page Up), at least the first
        /// body line.
        /// </summary>
        public int GetPreviousPage(int index)
        {
            int firstBody = lines.GetNextVisibleIndex(FirstBodyLineIndex - 1);
            int previous = lines.IndexOfCumulatedSize(lines.GetCumulatedSize(index) - BodyViewSize);
            if (previous >= index)
            {
                previous = lines.GetPreviousVisibleIndex(index);
            }

            return previous < firstBody ? Math.Min(firstBody, index) : previous;
        }

        /// <summary>
        /// Scrolls as little as needed for the body line to be wholly in view.
        /// </summary>
        public void ScrollInView(int lineIndex)
        {
            if (lineIndex < FirstBodyLineIndex || lineIndex >= FirstFooterLineIndex)
            {
                return;
            }

            double start = lines.GetCumulatedSize(lineIndex) - HeaderExtent;
            double end = start + lines.GetSize(lineIndex);
            if (start < scrollBar.Value)
            {
                scrollBar.Value = start;
            }
            else if (end > scrollBar.Value + BodyViewSize)
            {
                scrollBar.Value = Math.Min(start, end - BodyViewSize);
            }
        }

        private VisibleLinesCollection LayoutLines()
        {
            var visible = new VisibleLinesCollection();
            int firstBody = FirstBodyLineIndex;
            int firstFooter = FirstFooterLineIndex;
            double headerEnd = Math.Min(HeaderExtent, viewSize);
            double bodyEnd = Math.Max(headerEnd, viewSize - FooterExtent);

            double origin = 0;
            for (int i = 0; i < firstBody && origin < viewSize; i++)
            {
                origin = AddLine(visible, i, origin, 0, headerEnd, ScrollAxisRegion.Header);
            }

            visible.FirstBodyVisibleIndex = visible.Count;
            origin = headerEnd + lines.GetCumulatedSize(ScrollLineIndex) - HeaderExtent - scrollBar.Value;
            for (int i = ScrollLineIndex; i < firstFooter && origin < bodyEnd; i++)
            {
                origin = AddLine(visible, i, origin, headerEnd, bodyEnd, ScrollAxisRegion.Body);
            }

            visible.FirstFooterVisibleIndex = visible.Count;
            origin = Math.Max(headerEnd, Math.Min(origin, bodyEnd));
            for (int i = firstFooter; i < lines.LineCount && origin < viewSize; i++)
            {
                origin = AddLine(visible, i, origin, origin, viewSize, ScrollAxisRegion.Footer);
            }

            return visible;
        }

        private double AddLine(VisibleLinesCollection visible, int lineIndex, double origin, double clipStart, double clipEnd, ScrollAxisRegion region)
        {
            double size = lines.GetSize(lineIndex);
            if (size <= 0)
            {
                return origin;
            }

            if (origin + size > clipStart)
            {
                visible.Add(new VisibleLineInfo(visible.Count, lineIndex, size, origin, clipStart, clipEnd, region));
            }

            return origin + size;
        }

        private void UpdateScrollBar()
        {
            double bodyExtent = lines.GetCumulatedSize(FirstFooterLineIndex) - HeaderExtent;
            scrollBar.Minimum = 0;
            scrollBar.Maximum = bodyExtent;
            scrollBar.LargeChange = BodyViewSize;
            scrollBar.SmallChange = lines.DefaultLineSize;
        }

        private void OnChanged(bool layoutChanged)
        {
            if (layoutChanged)
            {
                UpdateScrollBar();
            }

            MarkDirty();
            var handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
