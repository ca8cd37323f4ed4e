using System;

namespace Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    /// <summary>
    /// The scroll position of an axis, in pixels of its scrollable body.
    /// </summary>
    public class ScrollInfo
    {
        private double value;

        public event EventHandler ValueChanged;

        public event ValueChangingEventHandler ValueChanging;

        public double Minimum { get; set; }

        public double Maximum { get; set; }

        public double LargeChange { get; set; }

        public double SmallChange { get; set; }

        /// <summary>
        /// The scroll position, kept between Minimum and Maximum - LargeChange.
        /// </summary>
        public double Value
        {
            get
            {
                return value;
            }
            set
            {
                double newValue = Math.Max(Minimum, Math.Min(value, Math.Max(Minimum, Maximum - LargeChange)));
                if (newValue == this.value)
                    return;
                if (ValueChanging != null)
                {
                    ValueChangingEventArgs e = new ValueChangingEventArgs(newValue, this.value);
                    ValueChanging(this, e);
                    if (e.Cancel)
                        return;
                }
                this.value = newValue;
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        internal void SetValueWithoutEvent(double newValue)
        {
            value = Math.Max(Minimum, Math.Min(newValue, Math.Max(Minimum, Maximum - LargeChange)));
        }
    }

    /// <summary>
    /// One axis (rows or columns) of a scrolling grid: header lines that stay at the start, body
    /// lines that scroll by pixels, footer lines at the end. Gives the lines in view and turns
    /// points into lines and lines into points.
    /// </summary>
    public class ScrollAxisBase : IDisposable
    {
        private readonly LineSizeCollection lineSizes;
        private readonly ScrollInfo scrollBar;
        private VisibleLinesCollection visibleLines;
        private double viewSize;
        private int headerLineCount;
        private int footerLineCount;

        public event ScrollChangedEventHandler Changed;

        public ScrollAxisBase(LineSizeCollection lineSizes)
        {
            this.lineSizes = lineSizes;
            this.scrollBar = new ScrollInfo { SmallChange = lineSizes.DefaultLineSize };
            this.scrollBar.ValueChanged += (s, e) =>
            {
                MarkDirty();
                RaiseChanged(ScrollChangedAction.ScrollBarValueChanged);
            };
            lineSizes.LineSizeChanged += (s, e) => OnLinesChanged(ScrollChangedAction.LineResized);
            lineSizes.LineHiddenChanged += (s, e) => OnLinesChanged(ScrollChangedAction.HiddenLineChanged);
            lineSizes.LinesInserted += (s, e) => OnLinesChanged(ScrollChangedAction.LinesInserted);
            lineSizes.LinesRemoved += (s, e) => OnLinesChanged(ScrollChangedAction.LinesRemoved);
            lineSizes.DefaultLineSizeChanged += (s, e) => OnLinesChanged(ScrollChangedAction.DefaultLineSizeChanged);
        }

        #region Properties

        public LineSizeCollection LineSizes
        {
            get { return lineSizes; }
        }

        public ScrollInfo ScrollBar
        {
            get { return scrollBar; }
        }

        public int LineCount
        {
            get { return lineSizes.LineCount; }
        }

        public double DefaultLineSize
        {
            get { return lineSizes.DefaultLineSize; }
        }

        /// <summary>
        /// Number of lines kept at the start (headers and frozen lines).
        /// </summary>
        public int HeaderLineCount
        {
            get { return headerLineCount; }
            set { if (headerLineCount != value) { headerLineCount = value; OnLinesChanged(ScrollChangedAction.HeaderLineCountChanged); } }
        }

        /// <summary>
        /// Number of lines kept at the end.
        /// </summary>
        public int FooterLineCount
        {
            get { return footerLineCount; }
            set { if (footerLineCount != value) { footerLineCount = value; OnLinesChanged(ScrollChangedAction.FooterLineCountChanged); } }
        }

        /// <summary>
        /// Size of the view in pixels.
        /// </summary>
        public double ViewSize
        {
            get { return viewSize; }
            set { if (viewSize != value) { viewSize = value; UpdateScrollBar(); MarkDirty(); } }
        }

        public double HeaderExtent
        {
            get { return lineSizes.GetCumulatedSize(Math.Min(headerLineCount, LineCount)); }
        }

        public double FooterExtent
        {
            get { return footerLineCount == 0 ? 0 : lineSizes.GetRangeSize(LineCount - footerLineCount, LineCount - 1); }
        }

        /// <summary>
        /// First body line (or the header count when there is none) at the scroll position.
        /// </summary>
        public int ScrollLineIndex
        {
            get
            {
                int line = lineSizes.GetLineAtDistance(HeaderExtent + scrollBar.Value);
                return Math.Max(line, headerLineCount);
            }
            set
            {
                ScrollBar.Value = lineSizes.GetCumulatedSize(value) - HeaderExtent;
            }
        }

        /// <summary>
        /// Index of the last body line in view, or -1.
        /// </summary>
        public int LastBodyVisibleLineIndex
        {
            get
            {
                VisibleLineInfo line = LastBodyVisibleLine;
                return line == null ? -1 : line.LineIndex;
            }
        }

        public VisibleLineInfo LastBodyVisibleLine
        {
            get
            {
                VisibleLinesCollection lines = GetVisibleLines();
                return lines.LastBodyVisibleIndex >= 0 && lines.LastBodyVisibleIndex < lines.Count ? lines[lines.LastBodyVisibleIndex] : null;
            }
        }

        #endregion

        #region Changes

        private void OnLinesChanged(ScrollChangedAction action)
        {
            UpdateScrollBar();
            MarkDirty();
            RaiseChanged(action);
        }

        private void RaiseChanged(ScrollChangedAction action)
        {
            if (Changed != null)
                Changed(this, new ScrollChangedEventArgs(action));
        }

        /// <summary>
        /// Drops the computed visible lines so they are computed again.
        /// </summary>
        public void MarkDirty()
        {
            visibleLines = null;
        }

        /// <summary>
        /// Sets the scroll range from the size of the body lines and the view.
        /// </summary>
        public void UpdateScrollBar()
        {
            double body = lineSizes.GetRangeSize(headerLineCount, LineCount - footerLineCount - 1);
            double view = Math.Max(0, viewSize - HeaderExtent - FooterExtent);
            scrollBar.Minimum = 0;
            scrollBar.Maximum = body;
            scrollBar.LargeChange = view;
            scrollBar.SmallChange = lineSizes.DefaultLineSize;
            scrollBar.SetValueWithoutEvent(scrollBar.Value);
        }

        #endregion

        #region Visible lines

        /// <summary>
        /// The lines in view, computed for the current scroll position and view size.
        /// </summary>
        public VisibleLinesCollection GetVisibleLines()
        {
            if (visibleLines != null)
                return visibleLines;

            VisibleLinesCollection lines = new VisibleLinesCollection();
            int lineCount = LineCount;
            int headerCount = Math.Min(headerLineCount, lineCount);
            int footerStart = Math.Max(headerCount, lineCount - footerLineCount);
            double footerExtent = FooterExtent;
            double point = 0;
            int visibleIndex = 0;

            // Header lines.
            for (int i = 0; i < headerCount && point < viewSize; i++)
            {
                double size = lineSizes.GetVisibleSize(i);
                if (size <= 0)
                    continue;
                VisibleLineInfo line = new VisibleLineInfo(visibleIndex++, i, size, point, 0, ScrollAxisRegion.Header);
                line.ClippedCornerExtent = Math.Max(0, point + size - viewSize);
                lines.Add(line);
                point += size;
            }
            lines.FirstBodyVisibleIndex = lines.Count;

            // Body lines from the scroll position.
            double bodyEnd = Math.Max(point, viewSize - footerExtent);
            double scrolled = HeaderExtent + scrollBar.Value;
            int first = Math.Max(headerCount, lineSizes.GetLineAtDistance(scrolled));
            for (int i = first; i < footerStart && point < bodyEnd; i++)
            {
                double size = lineSizes.GetVisibleSize(i);
                if (size <= 0)
                    continue;
                double offset = 0;
                if (i == first)
                    offset = Math.Max(0, Math.Min(size, scrolled - lineSizes.GetCumulatedSize(i)));
                VisibleLineInfo line = new VisibleLineInfo(visibleIndex++, i, size, point, offset, ScrollAxisRegion.Body);
                line.ClippedCornerExtent = Math.Max(0, point + size - offset - bodyEnd);
                lines.Add(line);
                point += size - offset;
            }
            lines.LastBodyVisibleIndex = lines.Count - 1;
            if (lines.LastBodyVisibleIndex < lines.FirstBodyVisibleIndex)
                lines.LastBodyVisibleIndex = -1;
            lines.FirstFooterVisibleIndex = lines.Count;

            // Footer lines at the end of the view.
            point = Math.Max(point, viewSize - footerExtent);
            for (int i = footerStart; i < lineCount && point < viewSize; i++)
            {
                double size = lineSizes.GetVisibleSize(i);
                if (size <= 0)
                    continue;
                VisibleLineInfo line = new VisibleLineInfo(visibleIndex++, i, size, point, 0, ScrollAxisRegion.Footer);
                line.ClippedCornerExtent = Math.Max(0, point + size - viewSize);
                lines.Add(line);
                point += size;
            }

            visibleLines = lines;
            return lines;
        }

        public VisibleLineInfo GetVisibleLineAtLineIndex(int lineIndex)
        {
            return GetVisibleLines().GetVisibleLineAtLineIndex(lineIndex);
        }

        public VisibleLineInfo GetVisibleLineAtPoint(double point)
        {
            return GetVisibleLineAtPoint(point, false, false);
        }

        /// <summary>
        /// The line under the point; with allowOutsideLines a point before the first or after the
        /// last line gives that line.
        /// </summary>
        public VisibleLineInfo GetVisibleLineAtPoint(double point, bool allowOutsideLines, bool isRightToLeft)
        {
            VisibleLinesCollection lines = GetVisibleLines();
            VisibleLineInfo line = lines.GetVisibleLineAtPoint(point);
            if (line == null && allowOutsideLines && lines.Count > 0)
                line = point < lines[0].ClippedOrigin ? lines[0] : lines[lines.Count - 1];
            return line;
        }

        /// <summary>
        /// The line whose far edge (corner) lies within hitTestPrecision of the point, or null.
        /// </summary>
        public VisibleLineInfo GetLineNearCorner(double point, double hitTestPrecision)
        {
            return GetLineNearCorner(point, hitTestPrecision, CornerSide.Both);
        }

        public VisibleLineInfo GetLineNearCorner(double point, double hitTestPrecision, CornerSide side)
        {
            VisibleLinesCollection lines = GetVisibleLines();
            foreach (VisibleLineInfo line in lines)
            {
                double corner = line.Corner;
                double delta = point - corner;
                bool near = side == CornerSide.Left || side == CornerSide.Top
                    ? delta <= 0 && delta > -hitTestPrecision
                    : side == CornerSide.Right || side == CornerSide.Bottom
                        ? delta >= 0 && delta < hitTestPrecision
                        : Math.Abs(delta) <= hitTestPrecision;
                if (near)
                    return line;
            }
            return null;
        }

        /// <summary>
        /// The points taken by the header, body or footer area of the view.
        /// </summary>
        public DoubleSpan GetClipPoints(ScrollAxisRegion region, bool allowEstimatesForOutOfViewLines)
        {
            double header = Math.Min(HeaderExtent, viewSize);
            double footerStart = Math.Max(header, viewSize - FooterExtent);
            switch (region)
            {
                case ScrollAxisRegion.Header:
                    return new DoubleSpan(0, header);
                case ScrollAxisRegion.Footer:
                    return new DoubleSpan(footerStart, viewSize);
                default:
                    return new DoubleSpan(header, footerStart);
            }
        }

        /// <summary>
        /// The points from the start of the first line to the end of the last line. Lines out of
        /// view give an estimate when allowed, else the span is empty when neither end is in view.
        /// </summary>
        public DoubleSpan RangeToPoints(ScrollAxisRegion region, int first, int last, bool allowEstimatesForOutOfViewLines)
        {
            VisibleLinesCollection lines = GetVisibleLines();
            VisibleLineInfo firstLine = lines.GetVisibleLineAtLineIndex(first);
            VisibleLineInfo lastLine = lines.GetVisibleLineAtLineIndex(last);
            if (firstLine != null && lastLine != null)
                return new DoubleSpan(firstLine.Origin, lastLine.Corner);
            if (!allowEstimatesForOutOfViewLines && firstLine == null && lastLine == null)
            {
                // Both ends out of view: the range is shown only when it spans the view.
                if (lines.Count == 0)
                    return DoubleSpan.Empty;
                bool spans = false;
                foreach (VisibleLineInfo line in lines)
                {
                    if (line.LineIndex >= first && line.LineIndex <= last)
                    {
                        spans = true;
                        break;
                    }
                }
                if (!spans)
                    return DoubleSpan.Empty;
            }
            double start = firstLine != null ? firstLine.Origin : PointOf(first);
            double end = lastLine != null ? lastLine.Corner : PointOf(last) + lineSizes.GetVisibleSize(last);
            return new DoubleSpan(start, end);
        }

        /// <summary>
        /// The point where the line would start in the view.
        /// </summary>
        private double PointOf(int lineIndex)
        {
            if (lineIndex < headerLineCount)
                return lineSizes.GetCumulatedSize(lineIndex);
            return lineSizes.GetCumulatedSize(lineIndex) - scrollBar.Value;
        }

        #endregion

        #region Navigation

        /// <summary>
        /// The next body line after the index that takes space (the index itself when there is none).
        /// </summary>
        public int GetNextScrollLineIndex(int index)
        {
            int next = lineSizes.NextVisibleLine(index + 1);
            return next >= LineCount - footerLineCount ? index : next;
        }

        /// <summary>
        /// The previous body line before the index that takes space (the index itself when there is none).
        /// </summary>
        public int GetPreviousScrollLineIndex(int index)
        {
            int previous = lineSizes.PreviousVisibleLine(index - 1);
            return previous < headerLineCount ? index : previous;
        }

        /// <summary>
        /// The line one view further than the index.
        /// </summary>
        public int GetNextPage(int index)
        {
            double target = lineSizes.GetCumulatedSize(index) + Math.Max(DefaultLineSize, viewSize - HeaderExtent - FooterExtent);
            int line = lineSizes.GetLineAtDistance(target);
            return Math.Min(Math.Max(line, index + 1), Math.Max(LineCount - 1, 0));
        }

        /// <summary>
        /// The line one view before the index.
        /// </summary>
        public int GetPreviousPage(int index)
        {
            double target = lineSizes.GetCumulatedSize(index) - Math.Max(DefaultLineSize, viewSize - HeaderExtent - FooterExtent);
            int line = lineSizes.GetLineAtDistance(target);
            return Math.Max(Math.Min(line, index - 1), headerLineCount);
        }

        /// <summary>
        /// Scrolls so the body line is fully in view.
        /// </summary>
        public void ScrollInView(int lineIndex)
        {
            if (lineIndex < headerLineCount || lineIndex >= LineCount - footerLineCount)
                return;
            double lineStart = lineSizes.GetCumulatedSize(lineIndex) - HeaderExtent;
            double lineSize = lineSizes.GetVisibleSize(lineIndex);
            double bodySize = Math.Max(0, viewSize - HeaderExtent - FooterExtent);
            if (lineStart < scrollBar.Value)
                scrollBar.Value = lineStart;
            else if (lineStart + lineSize > scrollBar.Value + bodySize)
                scrollBar.Value = Math.Min(lineStart, lineStart + lineSize - bodySize);
        }

        #endregion

        public void Dispose()
        {
            visibleLines = null;
        }
    }
}
