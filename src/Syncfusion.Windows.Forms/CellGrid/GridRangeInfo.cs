/*
 * Holds an immutable rectangle of the grid whose kind decides which bounds count: cells use all
 * four, whole rows use only Top and Bottom, whole columns only Left and Right, and the table and
 * the empty range use none. Every instance passes through the private constructor, which orders
 * the corners, so the factories, the set operations (intersection, containment, union, expansion)
 * and equality can rely on Top <= Bottom and Left <= Right. Rows and Cols ranges store 0 for their
 * unused bounds, which keeps equal ranges equal field by field.
 */
using System;
using System.Text;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// The kind of a <see cref="GridRangeInfo"/>.
    /// </summary>
    public enum GridRangeInfoType
    {
        /// <summary>
        /// No cells.
        /// </summary>
        Empty,
        /// <summary>
        /// A block of cells from Top, Left to Bottom, Right.
        /// </summary>
        Cells,
        /// <summary>
        /// Whole rows from Top to Bottom.
        /// </summary>
        Rows,
        /// <summary>
        /// Whole columns from Left to Right.
        /// </summary>
        Cols,
        /// <summary>
        /// The whole table.
        /// </summary>
        Table
    }

    /// <summary>
    /// A rectangular range of the grid: cells, whole rows, whole columns or the whole table.
    /// Row and column indexes are inclusive. Instances are immutable.
    /// </summary>
    public sealed class GridRangeInfo : IEquatable<GridRangeInfo>
    {
        /// <summary>
        /// The kind decides which of the four bounds are meaningful; the others are stored as 0 by
        /// the factories and ignored by the overlap, containment and equality tests.
        /// </summary>
        private readonly GridRangeInfoType rangeType;
        private readonly int top;
        private readonly int left;
        private readonly int bottom;
        private readonly int right;

        /// <summary>
        /// The empty range.
        /// </summary>
        public static readonly GridRangeInfo Empty = new GridRangeInfo(GridRangeInfoType.Empty, 0, 0, -1, -1);

        /// <summary>
        /// Initializes a range of cells; the corners are ordered so Top &lt;= Bottom and Left &lt;= Right.
        /// </summary>
        public GridRangeInfo(int top, int left, int bottom, int right)
            : this(GridRangeInfoType.Cells, top, left, bottom, right)
        {
        }

        /// <summary>
        /// Initializes a range of one cell.
        /// </summary>
        public GridRangeInfo(int row, int column)
            : this(GridRangeInfoType.Cells, row, column, row, column)
        {
        }

        /// <summary>
        /// A copy of the range (ranges do not change, so the copy equals it).
        /// </summary>
        public object Clone()
        {
            // Copies the stored fields through the private constructor so the kind is kept; the
            // public four-argument constructor would always make a Cells range.
            return new GridRangeInfo(rangeType, top, left, bottom, right);
        }

        /// <summary>
        /// Every range is built here, so this is the one place the ordering invariant is set.
        /// </summary>
        private GridRangeInfo(GridRangeInfoType rangeType, int top, int left, int bottom, int right)
        {
            this.rangeType = rangeType;
            if (rangeType != GridRangeInfoType.Empty)
            {
                // Swaps reversed corners, e.g. (top 5, left 3, bottom 2, right 7) is stored as top
                // 2, left 3, bottom 5, right 7.
                this.top = Math.Min(top, bottom);
                this.bottom = Math.Max(top, bottom);
                this.left = Math.Min(left, right);
                this.right = Math.Max(left, right);
            }
            else
            {
                // The empty range keeps its coordinates as given, so its bottom and right of -1
                // stay below top and left.
                this.top = top;
                this.left = left;
                this.bottom = bottom;
                this.right = right;
            }
        }

        #region Factory methods

        public static GridRangeInfo Cell(int row, int column)
        {
            return new GridRangeInfo(GridRangeInfoType.Cells, row, column, row, column);
        }

        public static GridRangeInfo Cells(int top, int left, int bottom, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cells, top, left, bottom, right);
        }

        public static GridRangeInfo Row(int row)
        {
            // A Row range stores 0 for both column bounds, which are never read for the Rows kind.
            return new GridRangeInfo(GridRangeInfoType.Rows, row, 0, row, 0);
        }

        public static GridRangeInfo Rows(int top, int bottom)
        {
            return new GridRangeInfo(GridRangeInfoType.Rows, top, 0, bottom, 0);
        }

        public static GridRangeInfo Col(int column)
        {
            return new GridRangeInfo(GridRangeInfoType.Cols, 0, column, 0, column);
        }

        public static GridRangeInfo Cols(int left, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cols, 0, left, 0, right);
        }

        public static GridRangeInfo Table()
        {
            return new GridRangeInfo(GridRangeInfoType.Table, 0, 0, 0, 0);
        }

        #endregion

        #region Properties

        public GridRangeInfoType RangeType
        {
            get { return rangeType; }
        }

        public int Top
        {
            get { return top; }
        }

        public int Left
        {
            get { return left; }
        }

        public int Bottom
        {
            get { return bottom; }
        }

        public int Right
        {
            get { return right; }
        }

        /// <summary>
        /// Number of rows (for whole rows and cells).
        /// </summary>
        public int Height
        {
            // Height comes from the stored rows alone; for a Cols or Table range these are both 0,
            // so it gives 1 there.
            get { return IsEmpty ? 0 : bottom - top + 1; }
        }

        /// <summary>
        /// Number of columns (for whole columns and cells).
        /// </summary>
        public int Width
        {
            get { return IsEmpty ? 0 : right - left + 1; }
        }

        public bool IsEmpty
        {
            get { return rangeType == GridRangeInfoType.Empty; }
        }

        public bool IsCells
        {
            get { return rangeType == GridRangeInfoType.Cells; }
        }

        public bool IsRows
        {
            get { return rangeType == GridRangeInfoType.Rows; }
        }

        public bool IsCols
        {
            get { return rangeType == GridRangeInfoType.Cols; }
        }

        public bool IsTable
        {
            get { return rangeType == GridRangeInfoType.Table; }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Turns whole rows, columns or the table into a block of cells within the given bounds;
        /// a block of cells is returned as it is.
        /// </summary>
        public GridRangeInfo ExpandRange(int minRow, int minColumn, int maxRow, int maxColumn)
        {
            // Uses the given bounds only where the range has none, e.g. Rows(2, 4).ExpandRange(1,
            // 1, 10, 8) gives Cells(2, 1, 4, 8); a Cells range is not clipped to the bounds, and
            // Empty is returned as is.
            switch (rangeType)
            {
                case GridRangeInfoType.Rows:
                    return Cells(top, minColumn, bottom, maxColumn);
                case GridRangeInfoType.Cols:
                    return Cells(minRow, left, maxRow, right);
                case GridRangeInfoType.Table:
                    return Cells(minRow, minColumn, maxRow, maxColumn);
                default:
                    return this;
            }
        }

        private bool RowsOverlap(GridRangeInfo other)
        {
            // A Cols or Table range spans every row, so rows overlap whatever the other range's
            // row bounds are; the test below is the usual closed-interval overlap.
            if (IsCols || IsTable || other.IsCols || other.IsTable)
                return true;
            return top <= other.bottom && other.top <= bottom;
        }

        private bool ColumnsOverlap(GridRangeInfo other)
        {
            if (IsRows || IsTable || other.IsRows || other.IsTable)
                return true;
            return left <= other.right && other.left <= right;
        }

        /// <summary>
        /// Whether the two ranges share at least one cell.
        /// </summary>
        public bool IntersectsWith(GridRangeInfo range)
        {
            // A null or empty range shares no cell with anything, including another empty range.
            if (range == null || IsEmpty || range.IsEmpty)
                return false;
            return RowsOverlap(range) && ColumnsOverlap(range);
        }

        /// <summary>
        /// Whether every cell of the given range is inside this range.
        /// </summary>
        public bool Contains(GridRangeInfo range)
        {
            if (range == null || IsEmpty || range.IsEmpty)
                return false;
            if (IsTable)
                return true;
            // Rows are inside when this range spans all rows (Cols), or when the other has bounded
            // rows lying within Top to Bottom; e.g. Rows(2, 5) contains Cells(3, 0, 4, 9) because
            // a Rows range covers every column.
            bool rowsInside = IsCols || (!range.IsCols && !range.IsTable && range.top >= top && range.bottom <= bottom);
            bool columnsInside = IsRows || (!range.IsRows && !range.IsTable && range.left >= left && range.right <= right);
            return rowsInside && columnsInside;
        }

        /// <summary>
        /// The cells both ranges share, or <see cref="Empty"/>.
        /// </summary>
        public GridRangeInfo IntersectRange(GridRangeInfo range)
        {
            if (!IntersectsWith(range))
                return Empty;
            if (IsTable)
                return range;
            if (range.IsTable)
                return this;
            // The result is a Cols range only when both inputs are Cols (rowsLimited false) and a
            // Rows range only when both are Rows; otherwise it is a block of cells.
            bool rowsLimited = !IsCols || !range.IsCols;
            bool columnsLimited = !IsRows || !range.IsRows;
            // Starting from the widest bounds lets a range with no bound on an axis leave the
            // other's bound unchanged; e.g. Rows(2, 5) with Cols(3, 4) takes rows 2 to 5 from the
            // first and columns 3 to 4 from the second, giving Cells(2, 3, 5, 4).
            int t = int.MinValue, b = int.MaxValue, l = int.MinValue, r = int.MaxValue;
            if (!IsCols) { t = top; b = bottom; }
            if (!range.IsCols) { t = Math.Max(t, range.top); b = Math.Min(b, range.bottom); }
            if (!IsRows) { l = left; r = right; }
            if (!range.IsRows) { l = Math.Max(l, range.left); r = Math.Min(r, range.right); }
            if (!columnsLimited)
                return Rows(t, b);
            if (!rowsLimited)
                return Cols(l, r);
            return Cells(t, l, b, r);
        }

        /// <summary>
        /// The smallest range holding both ranges.
        /// </summary>
        public GridRangeInfo UnionRange(GridRangeInfo range)
        {
            // An empty or null side adds nothing, so the other range is returned unchanged.
            if (range == null || range.IsEmpty)
                return this;
            if (IsEmpty)
                return range;
            if (IsTable || range.IsTable)
                return Table();
            if (IsRows && range.IsRows)
                return Rows(Math.Min(top, range.top), Math.Max(bottom, range.bottom));
            if (IsCols && range.IsCols)
                return Cols(Math.Min(left, range.left), Math.Max(right, range.right));
            // Whole rows joined with a block keep the Rows kind over the combined row span, e.g.
            // Rows(2, 3) with Cells(5, 1, 6, 2) gives Rows(2, 6); whole rows joined with whole
            // columns cover everything and give the table.
            if (IsRows || range.IsRows)
                return (IsRows && range.IsCells) || (range.IsRows && IsCells)
                    ? Rows(Math.Min(top, range.top), Math.Max(bottom, range.bottom))
                    : Table();
            if (IsCols || range.IsCols)
                return (IsCols && range.IsCells) || (range.IsCols && IsCells)
                    ? Cols(Math.Min(left, range.left), Math.Max(right, range.right))
                    : Table();
            // Two blocks give their bounding box, which can include cells in neither, e.g.
            // Cells(0, 0, 1, 1) with Cells(3, 3, 4, 4) gives Cells(0, 0, 4, 4).
            return Cells(Math.Min(top, range.top), Math.Min(left, range.left), Math.Max(bottom, range.bottom), Math.Max(right, range.right));
        }

        /// <summary>
        /// The column label used in sheets: 1 is "A", 26 is "Z", 27 is "AA".
        /// </summary>
        public static string GetAlphaLabel(int nCol)
        {
            // Counting has no zero digit, so each step takes one off before dividing by 26; e.g.
            // 28 gives remainder 1 ("B") and leaves 1, which gives remainder 0 ("A"), so the label
            // is "AB". Zero and negative numbers give an empty string.
            if (nCol <= 0)
                return string.Empty;
            StringBuilder label = new StringBuilder();
            while (nCol > 0)
            {
                int remainder = (nCol - 1) % 26;
                label.Insert(0, (char)('A' + remainder));
                nCol = (nCol - 1) / 26;
            }
            return label.ToString();
        }

        #endregion

        #region Equality

        public bool Equals(GridRangeInfo other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (rangeType != other.rangeType)
                return false;
            // Only the bounds the kind uses are compared, so two Table ranges, or two Empty
            // ranges, are always equal.
            switch (rangeType)
            {
                case GridRangeInfoType.Empty:
                case GridRangeInfoType.Table:
                    return true;
                case GridRangeInfoType.Rows:
                    return top == other.top && bottom == other.bottom;
                case GridRangeInfoType.Cols:
                    return left == other.left && right == other.right;
                default:
                    return top == other.top && bottom == other.bottom && left == other.left && right == other.right;
            }
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GridRangeInfo);
        }

        public override int GetHashCode()
        {
            // Mixes all four bounds with the kind; since unused bounds are always stored as 0,
            // ranges that compare equal also hash equally. Arithmetic overflow wraps, as int
            // arithmetic is unchecked by default.
            return ((int)rangeType * 31 + top) * 31 + left ^ (bottom * 17 + right);
        }

        public static bool operator ==(GridRangeInfo left, GridRangeInfo right)
        {
            // Two nulls compare equal; a null on the left only equals a null on the right, and a
            // null on the right makes Equals return false.
            if (ReferenceEquals(left, null))
                return ReferenceEquals(right, null);
            return left.Equals(right);
        }

        public static bool operator !=(GridRangeInfo left, GridRangeInfo right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            switch (rangeType)
            {
                case GridRangeInfoType.Empty:
                    return "Empty";
                case GridRangeInfoType.Table:
                    return "Table";
                case GridRangeInfoType.Rows:
                    // Rows and columns print as their spans, e.g. Rows(2, 4) as "R2:R4"; a block
                    // prints both corners, e.g. Cells(1, 2, 3, 4) as "R1C2:R3C4".
                    return string.Format("R{0}:R{1}", top, bottom);
                case GridRangeInfoType.Cols:
                    return string.Format("C{0}:C{1}", left, right);
                default:
                    return string.Format("R{0}C{1}:R{2}C{3}", top, left, bottom, right);
            }
        }

        #endregion
    }
}
