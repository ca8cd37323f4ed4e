using System.Collections.Generic;

namespace Syncfusion.UI.Xaml.Grid.ScrollAxis
{
    /// <summary>
    /// The part of an axis a line belongs to: the lines that do not scroll at the start, the
    /// scrolling body, and the lines that do not scroll at the end.
    /// </summary>
    public enum ScrollAxisRegion
    {
        Header,
        Body,
        Footer
    }

    /// <summary>
    /// A line shown in the view: where it starts (Origin, which lies before the clip start for
    /// a partly scrolled-out line), its size, and the part of it that is visible.
    /// </summary>
    public class VisibleLineInfo
    {
        public VisibleLineInfo(int visibleIndex, int lineIndex, double size, double origin, double clipStart, double clipEnd, ScrollAxisRegion region)
        {
            this.VisibleIndex = visibleIndex;
            this.LineIndex = lineIndex;
            this.Size = size;
            this.Origin = origin;
            this.ClippedOrigin = origin < clipStart ? clipStart : origin;
            this.ClippedCorner = origin + size > clipEnd ? clipEnd : origin + size;
            this.Region = region;
        }

        /// <summary>
        /// Position of the line in the list of visible lines.
        /// </summary>
        public int VisibleIndex { get; private set; }

        public int LineIndex { get; private set; }

        public double Size { get; private set; }

        public double Origin { get; private set; }

        /// <summary>
        /// Where the line ends: Origin + Size.
        /// </summary>
        public double Corner
        {
            get { return Origin + Size; }
        }

        public double ClippedOrigin { get; private set; }

        public double ClippedCorner { get; private set; }

        public double ClippedSize
        {
            get { return ClippedCorner - ClippedOrigin; }
        }

        /// <summary>
        /// How far the start of the line is scrolled out of view.
        /// </summary>
        public double ScrollOffset
        {
            get { return ClippedOrigin - Origin; }
        }

        public ScrollAxisRegion Region { get; private set; }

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
            get { return ClippedOrigin > Origin; }
        }

        public bool IsClippedCorner
        {
            get { return ClippedCorner < Corner; }
        }

        public bool IsClipped
        {
            get { return IsClippedOrigin || IsClippedCorner; }
        }

        /// <summary>
        /// True for a body line that is partly scrolled out of view.
        /// </summary>
        public bool IsClippedBody
        {
            get { return Region == ScrollAxisRegion.Body && IsClipped; }
        }

        public override string ToString()
        {
            return "VisibleLineInfo " + LineIndex + " (" + Region + ") at " + Origin + ", size " + Size;
        }
    }

    /// <summary>
    /// The visible lines of an axis in view order: header lines, body lines, footer lines.
    /// </summary>
    public class VisibleLinesCollection : List<VisibleLineInfo>
    {
        /// <summary>
        /// Position of the first body line in the list (Count when no body line shows).
        /// </summary>
        public int FirstBodyVisibleIndex { get; internal set; }

        /// <summary>
        /// Position of the first footer line in the list (Count when no footer line shows).
        /// </summary>
        public int FirstFooterVisibleIndex { get; internal set; }

        /// <summary>
        /// Position of the last body line in the list (-1 when no body line shows).
        /// </summary>
        public int LastBodyVisibleIndex
        {
            get { return FirstFooterVisibleIndex - 1 >= FirstBodyVisibleIndex ? FirstFooterVisibleIndex - 1 : -1; }
        }

        public VisibleLineInfo GetVisibleLineAtLineIndex(int lineIndex)
        {
            return this.Find(line => line.LineIndex == lineIndex);
        }

        /// <summary>
        /// The line whose visible part holds the point; null when none does.
        /// </summary>
        public VisibleLineInfo GetVisibleLineAtPoint(double point)
        {
            return this.Find(line => point >= line.ClippedOrigin && point < line.ClippedCorner);
        }
    }
}
