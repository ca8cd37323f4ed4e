using System;

namespace Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    /// <summary>
    /// Identifies a cell of the grid by its row and column index.
    /// </summary>
    public struct RowColumnIndex : IEquatable<RowColumnIndex>
    {
        private int rowIndex;
        private int columnIndex;
        private bool isNotEmpty;

        /// <summary>
        /// The empty cell position (no row and no column).
        /// </summary>
        public static readonly RowColumnIndex Empty = new RowColumnIndex();

        /// <summary>
        /// Initializes a new instance of the <see cref="RowColumnIndex"/> struct.
        /// </summary>
        public RowColumnIndex(int rowIndex, int columnIndex)
        {
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
            this.isNotEmpty = true;
        }

        /// <summary>
        /// Gets or sets the row index.
        /// </summary>
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; isNotEmpty = true; }
        }

        /// <summary>
        /// Gets or sets the column index.
        /// </summary>
        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; isNotEmpty = true; }
        }

        /// <summary>
        /// Gets whether this position is <see cref="Empty"/>.
        /// </summary>
        public bool IsEmpty
        {
            get { return !isNotEmpty; }
        }

        public bool Equals(RowColumnIndex other)
        {
            return isNotEmpty == other.isNotEmpty && rowIndex == other.rowIndex && columnIndex == other.columnIndex;
        }

        public override bool Equals(object obj)
        {
            return obj is RowColumnIndex && Equals((RowColumnIndex)obj);
        }

        public override int GetHashCode()
        {
            return isNotEmpty ? (rowIndex * 397) ^ columnIndex : -1;
        }

        public static bool operator ==(RowColumnIndex left, RowColumnIndex right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(RowColumnIndex left, RowColumnIndex right)
        {
            return !left.Equals(right);
        }

        public override string ToString()
        {
            return IsEmpty ? "Empty" : string.Format("R{0}C{1}", rowIndex, columnIndex);
        }
    }
}
