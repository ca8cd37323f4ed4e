using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    /// <summary>
    /// A line (row or column) shown in the view: where it starts, how big it is and how much of it
    /// can be seen.
    /// </summary>
    public class VisibleLineInfo
    {
        public VisibleLineInfo(int visibleIndex, int lineIndex, double size, double clippedOrigin, double scrollOffset, ScrollAxisRegion region)
        {
            VisibleIndex = visibleIndex;
            LineIndex = lineIndex;
            Size = size;
            ClippedOrigin = clippedOrigin;
            ScrollOffset = scrollOffset;
            Region = region;
        }

        /// <summary>
        /// Position of the line in the list of visible lines.
        /// </summary>
        public int VisibleIndex { get; internal set; }

        /// <summary>
        /// Index of the row or column.
        /// </summary>
        public int LineIndex { get; internal set; }

        /// <summary>
        /// Full size of the line.
        /// </summary>
        public double Size { get; internal set; }

        /// <summary>
        /// Where the visible part of the line starts.
        /// </summary>
        public double ClippedOrigin { get; internal set; }

        /// <summary>
        /// How much of the line is scrolled out of view at its start.
        /// </summary>
        public double ScrollOffset { get; internal set; }

        /// <summary>
        /// Header, body or footer.
        /// </summary>
        public ScrollAxisRegion Region { get; internal set; }

        /// <summary>
        /// Where the line would start if it were not clipped (may be before the view).
        /// </summary>
        public double Origin
        {
            get { return ClippedOrigin - ScrollOffset; }
        }

        /// <summary>
        /// Where the line ends.
        /// </summary>
        public double Corner
        {
            get { return Origin + Size; }
        }

        /// <summary>
        /// Where the visible part of the line ends.
        /// </summary>
        public double ClippedCorner
        {
            get { return ClippedOrigin + ClippedSize; }
        }

        /// <summary>
        /// Size of the visible part of the line.
        /// </summary>
        public double ClippedSize
        {
            get { return Size - ScrollOffset - ClippedCornerExtent; }
        }

        /// <summary>
        /// How much of the line is cut off at its end by the edge of the view.
        /// </summary>
        public double ClippedCornerExtent { get; internal set; }

        public bool IsHeader
        {
            get { return Region == ScrollAxisRegion.Header; }
        }

        public bool IsFooter
        {
            get { return Region == ScrollAxisRegion.Footer; }
        }

        public bool IsClippedOrigin
        {
            get { return ScrollOffset > 0; }
        }

        public bool IsClippedCorner
        {
            get { return ClippedCornerExtent > 0; }
        }

        public bool IsClipped
        {
            get { return IsClippedOrigin || IsClippedCorner; }
        }

        /// <summary>
        /// Whether this body line is cut by the edge of the scrolled area.
        /// </summary>
        public bool IsClippedBody
        {
            get { return Region == ScrollAxisRegion.Body && IsClipped; }
        }

        public override string ToString()
        {
            return string.Format("Line {0} at {1} size {2} ({3})", LineIndex, ClippedOrigin, Size, Region);
        }
    }

    /// <summary>
    /// The lines shown in the view, in order: header lines, body lines, footer lines.
    /// </summary>
    public class VisibleLinesCollection : List<VisibleLineInfo>
    {
        private Dictionary<int, VisibleLineInfo> lineIndexes;

        /// <summary>
        /// Position of the first body line in this list.
        /// </summary>
        public int FirstBodyVisibleIndex { get; internal set; }

        /// <summary>
        /// Position of the last body line in this list (-1 when there is none).
        /// </summary>
        public int LastBodyVisibleIndex { get; internal set; }

        /// <summary>
        /// Position of the first footer line in this list (Count when there is none).
        /// </summary>
        public int FirstFooterVisibleIndex { get; internal set; }

        /// <summary>
        /// The visible line of the given row or column, or null.
        /// </summary>
        public VisibleLineInfo GetVisibleLineAtLineIndex(int lineIndex)
        {
            if (lineIndexes == null)
                lineIndexes = this.GroupBy(l => l.LineIndex).ToDictionary(g => g.Key, g => g.First());
            VisibleLineInfo line;
            return lineIndexes.TryGetValue(lineIndex, out line) ? line : null;
        }

        /// <summary>
        /// The visible line under the point, or null.
        /// </summary>
        public VisibleLineInfo GetVisibleLineAtPoint(double point)
        {
            foreach (VisibleLineInfo line in this)
            {
                if (point >= line.ClippedOrigin && point < line.ClippedCorner)
                    return line;
            }
            return null;
        }

        internal void ResetLineIndexes()
        {
            lineIndexes = null;
        }
    }
}
