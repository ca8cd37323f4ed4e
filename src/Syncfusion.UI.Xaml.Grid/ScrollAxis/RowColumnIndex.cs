/*
 * Value type for a grid cell position, with field-wise equality, a matching hash and an
 * invariant-culture string.
 */
using System;
using System.Globalization;

namespace Syncfusion.UI.Xaml.Grid.ScrollAxis
{
    /// <summary>
    /// A cell position in the grid: its row index and column index. <see cref="Empty"/> has both
    /// indexes at int.MinValue and stands for no cell.
    /// </summary>
    public struct RowColumnIndex : IEquatable<RowColumnIndex>
    {
        /// <summary>
        /// No cell.
        /// </summary>
        public static readonly RowColumnIndex Empty = new RowColumnIndex(int.MinValue, int.MinValue);

        /// <summary>
        /// Both fields can be changed through the setters. A default-constructed value is (0, 0),
        /// which is a real cell, not Empty.
        /// </summary>
        private int rowIndex;
        private int columnIndex;

        public RowColumnIndex(int rowIndex, int columnIndex)
        {
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
        }

        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }
        }

        public bool IsEmpty
        {
            // Any value whose two indexes are both int.MinValue counts as empty, however it was
            // built.
            get { return this == Empty; }
        }

        public static bool operator ==(RowColumnIndex left, RowColumnIndex right)
        {
            return left.rowIndex == right.rowIndex && left.columnIndex == right.columnIndex;
        }

        public static bool operator !=(RowColumnIndex left, RowColumnIndex right)
        {
            return !(left == right);
        }

        public bool Equals(RowColumnIndex other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is RowColumnIndex && this == (RowColumnIndex)obj;
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplication wrap instead of throwing in a checked context; row
            // 1, column 2 gives 397 XOR 2 = 399.
            return unchecked((rowIndex * 397) ^ columnIndex);
        }

        public override string ToString()
        {
            // Row 3, column 5 gives "RowColumnIndex = R3C5"; the invariant culture keeps the text
            // the same whatever the current culture is.
            return IsEmpty ? "RowColumnIndex = Empty" : string.Format(CultureInfo.InvariantCulture, "RowColumnIndex = R{0}C{1}", rowIndex, columnIndex);
        }
    }
}
