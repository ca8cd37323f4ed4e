namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// A block of cells from (Top, Left) to (Bottom, Right) that is drawn as one cell.
    /// </summary>
    public class CellSpanInfoBase
    {
        public CellSpanInfoBase()
        {
        }

        public CellSpanInfoBase(int top, int left, int bottom, int right)
        {
            this.Top = top;
            this.Left = left;
            this.Bottom = bottom;
            this.Right = right;
        }

        public int Top { get; set; }

        public int Left { get; set; }

        public int Bottom { get; set; }

        public int Right { get; set; }

        public int Width
        {
            get { return Right - Left + 1; }
        }

        public int Height
        {
            get { return Bottom - Top + 1; }
        }

        /// <summary>
        /// The span as a block of cells.
        /// </summary>
        public GridRangeInfo Range
        {
            get { return GridRangeInfo.Cells(Top, Left, Bottom, Right); }
        }

        /// <summary>
        /// True when the cell (row, column) lies in the span.
        /// </summary>
        public bool Contains(int row, int column)
        {
            return row >= Top && row <= Bottom && column >= Left && column <= Right;
        }

        /// <summary>
        /// True when this span and other share a cell.
        /// </summary>
        public bool IntersectsWith(CellSpanInfoBase other)
        {
            return other != null && other.Top <= Bottom && other.Bottom >= Top && other.Left <= Right && other.Right >= Left;
        }
    }

    /// <summary>
    /// A span that may be clipped where it meets frozen rows or columns.
    /// </summary>
    public class CellSpanInfo : CellSpanInfoBase
    {
        public CellSpanInfo()
        {
        }

        public CellSpanInfo(int top, int left, int bottom, int right)
            : base(top, left, bottom, right)
        {
        }

        public bool ClipRows { get; set; }

        public bool ClipColumns { get; set; }
    }

    /// <summary>
    /// A merged block of cells: its content is that of its top-left cell.
    /// </summary>
    public class CoveredCellInfo : CellSpanInfo
    {
        public CoveredCellInfo()
        {
        }

        public CoveredCellInfo(int top, int left, int bottom, int right)
            : base(top, left, bottom, right)
        {
        }

        public bool SpanWholeRow { get; set; }

        public bool SpanWholeColumn { get; set; }
    }
}
