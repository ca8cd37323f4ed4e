using System;
using System.Globalization;
using System.Text;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// An area of the grid: a block of cells, whole rows, whole columns, the whole table, or
    /// nothing. A range is never changed once built. For whole rows only Top and Bottom count,
    /// for whole columns only Left and Right; the other two coordinates are 0. Two ranges are
    /// equal when they have the same type and coordinates.
    /// </summary>
    public class GridRangeInfo : IEquatable<GridRangeInfo>
    {
        private static readonly GridRangeInfo empty = new GridRangeInfo(GridRangeInfoType.Empty, 0, 0, 0, 0);

        private readonly GridRangeInfoType rangeType;
        private readonly int top;
        private readonly int left;
        private readonly int bottom;
        private readonly int right;

        /// <summary>
        /// A block of cells from (top, left) to (bottom, right); the corners are put in order.
        /// </summary>
        public GridRangeInfo(int top, int left, int bottom, int right)
            : this(GridRangeInfoType.Cells, top, left, bottom, right)
        {
        }

        private GridRangeInfo(GridRangeInfoType rangeType, int top, int left, int bottom, int right)
        {
            this.rangeType = rangeType;
            this.top = Math.Min(top, bottom);
            this.bottom = Math.Max(top, bottom);
            this.left = Math.Min(left, right);
            this.right = Math.Max(left, right);
        }

        public static GridRangeInfo Empty
        {
            get { return empty; }
        }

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
        /// Number of columns between Left and Right.
        /// </summary>
        public int Width
        {
            get { return right - left + 1; }
        }

        /// <summary>
        /// Number of rows between Top and Bottom.
        /// </summary>
        public int Height
        {
            get { return bottom - top + 1; }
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
            return Rows(row, row);
        }

        public static GridRangeInfo Rows(int top, int bottom)
        {
            return new GridRangeInfo(GridRangeInfoType.Rows, top, 0, bottom, 0);
        }

        public static GridRangeInfo Col(int column)
        {
            return Cols(column, column);
        }

        public static GridRangeInfo Cols(int left, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cols, 0, left, 0, right);
        }

        public static GridRangeInfo Table()
        {
            return new GridRangeInfo(GridRangeInfoType.Table, 0, 0, 0, 0);
        }

        /// <summary>
        /// The column letters of a column number as a sheet shows them: 1 is "A", 26 is "Z", 27
        /// is "AA". Numbers below 1 give an empty string.
        /// </summary>
        public static string GetAlphaLabel(int column)
        {
            var label = new StringBuilder();
            while (column > 0)
            {
                column--;
                label.Insert(0, (char)('A' + (column % 26)));
                column /= 26;
            }

            return label.ToString();
        }

        /// <summary>
        /// True when every cell of range lies in this range. Nothing contains an empty range.
        /// </summary>
        public bool Contains(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty || this.IsEmpty)
            {
                return false;
            }

            switch (rangeType)
            {
                case GridRangeInfoType.Table:
                    return true;
                case GridRangeInfoType.Rows:
                    return (range.IsRows || range.IsCells) && range.top >= top && range.bottom <= bottom;
                case GridRangeInfoType.Cols:
                    return (range.IsCols || range.IsCells) && range.left >= left && range.right <= right;
                default:
                    return range.IsCells && range.top >= top && range.bottom <= bottom && range.left >= left && range.right <= right;
            }
        }

        /// <summary>
        /// True when this range and range share at least one cell.
        /// </summary>
        public bool IntersectsWith(GridRangeInfo range)
        {
            return !IntersectRange(range).IsEmpty;
        }

        /// <summary>
        /// The cells both ranges share, as the narrowest range type that holds them; Empty when
        /// they share none.
        /// </summary>
        public GridRangeInfo IntersectRange(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty || this.IsEmpty)
            {
                return Empty;
            }

            if (this.IsTable)
            {
                return range;
            }

            if (range.IsTable)
            {
                return this;
            }

            bool boundsRows = !this.IsCols || !range.IsCols;
            bool boundsCols = !this.IsRows || !range.IsRows;
            int t = 0, b = 0, l = 0, r = 0;
            if (boundsRows)
            {
                t = this.IsCols ? range.top : range.IsCols ? top : Math.Max(top, range.top);
                b = this.IsCols ? range.bottom : range.IsCols ? bottom : Math.Min(bottom, range.bottom);
                if (t > b)
                {
                    return Empty;
                }
            }

            if (boundsCols)
            {
                l = this.IsRows ? range.left : range.IsRows ? left : Math.Max(left, range.left);
                r = this.IsRows ? range.right : range.IsRows ? right : Math.Min(right, range.right);
                if (l > r)
                {
                    return Empty;
                }
            }

            if (!boundsCols)
            {
                return Rows(t, b);
            }

            if (!boundsRows)
            {
                return Cols(l, r);
            }

            return Cells(t, l, b, r);
        }

        /// <summary>
        /// The smallest range that holds both ranges: whole rows stay whole rows, whole columns
        /// stay whole columns, and rows joined with columns give the table.
        /// </summary>
        public GridRangeInfo UnionRange(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty)
            {
                return this;
            }

            if (this.IsEmpty)
            {
                return range;
            }

            if (this.IsTable || range.IsTable || (this.IsRows && range.IsCols) || (this.IsCols && range.IsRows))
            {
                return Table();
            }

            if (this.IsRows || range.IsRows)
            {
                return Rows(Math.Min(top, range.top), Math.Max(bottom, range.bottom));
            }

            if (this.IsCols || range.IsCols)
            {
                return Cols(Math.Min(left, range.left), Math.Max(right, range.right));
            }

            return Cells(Math.Min(top, range.top), Math.Min(left, range.left), Math.Max(bottom, range.bottom), Math.Max(right, range.right));
        }

        /// <summary>
        /// The range as a block of cells: whole rows take their columns from firstColumn to
        /// lastColumn, whole columns their rows from firstRow to lastRow, and the table both.
        /// A block of cells or an empty range comes back unchanged.
        /// </summary>
        public GridRangeInfo ExpandRange(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            switch (rangeType)
            {
                case GridRangeInfoType.Rows:
                    return Cells(top, firstColumn, bottom, lastColumn);
                case GridRangeInfoType.Cols:
                    return Cells(firstRow, left, lastRow, right);
                case GridRangeInfoType.Table:
                    return Cells(firstRow, firstColumn, lastRow, lastColumn);
                default:
                    return this;
            }
        }

        public GridRangeInfo Clone()
        {
            return new GridRangeInfo(rangeType, top, left, bottom, right);
        }

        public static bool operator ==(GridRangeInfo a, GridRangeInfo b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(GridRangeInfo a, GridRangeInfo b)
        {
            return !(a == b);
        }

        public bool Equals(GridRangeInfo other)
        {
            return !ReferenceEquals(other, null) && other.rangeType == rangeType
                && other.top == top && other.left == left && other.bottom == bottom && other.right == right;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GridRangeInfo);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((((int)rangeType * 31 + top) * 31 + left) * 31 + bottom) * 31 + right;
            }
        }

        public override string ToString()
        {
            switch (rangeType)
            {
                case GridRangeInfoType.Cells:
                    return string.Format(CultureInfo.InvariantCulture, "R{0}C{1}:R{2}C{3}", top, left, bottom, right);
                case GridRangeInfoType.Rows:
                    return string.Format(CultureInfo.InvariantCulture, "R{0}:R{1}", top, bottom);
                case GridRangeInfoType.Cols:
                    return string.Format(CultureInfo.InvariantCulture, "C{0}:C{1}", left, right);
                case GridRangeInfoType.Table:
                    return "Table";
                default:
                    return "Empty";
            }
        }
    }
}
