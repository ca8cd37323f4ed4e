using System;
using System.Globalization;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// What a cell of the PivotTable holds; a cell may be several of these at once.
    /// </summary>
    [Flags]
    public enum PivotCellType
    {
        /// <summary>A value of the value area.</summary>
        ValueCell = 1,
        /// <summary>A header.</summary>
        HeaderCell = 2,
        /// <summary>A header of a row.</summary>
        RowHeaderCell = 4,
        /// <summary>A header of a column.</summary>
        ColumnHeaderCell = 8,
        /// <summary>A subtotal.</summary>
        TotalCell = 16,
        /// <summary>A grand total.</summary>
        GrandTotalCell = 32,
        /// <summary>The header naming a calculation.</summary>
        CalculationHeaderCell = 64,
        /// <summary>The area above the row headers and left of the column headers.</summary>
        TopLeftCell = 128
    }

    /// <summary>
    /// A rectangle of cells shown as one (merged) cell.
    /// </summary>
    public class CoveredCellRange
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoveredCellRange"/> class.
        /// </summary>
        public CoveredCellRange(int top, int left, int bottom, int right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        /// <summary>Gets the first row.</summary>
        public int Top { get; private set; }

        /// <summary>Gets the first column.</summary>
        public int Left { get; private set; }

        /// <summary>Gets the last row.</summary>
        public int Bottom { get; private set; }

        /// <summary>Gets the last column.</summary>
        public int Right { get; private set; }

        /// <summary>
        /// Answers whether this range shares a cell with the other.
        /// </summary>
        public bool Intersects(CoveredCellRange other)
        {
            return other != null && Top <= other.Bottom && other.Top <= Bottom && Left <= other.Right && other.Left <= Right;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1})-({2},{3})", Top, Left, Bottom, Right);
        }
    }

    /// <summary>
    /// One cell of the PivotTable computed by the PivotEngine.
    /// </summary>
    public class PivotCellInfo
    {
        private PivotCellType cellType = PivotCellType.ValueCell;

        /// <summary>Gets or sets the row of the cell in the PivotTable.</summary>
        public int RowIndex { get; set; }

        /// <summary>Gets or sets the column of the cell in the PivotTable.</summary>
        public int ColumnIndex { get; set; }

        /// <summary>Gets or sets the value: a header value or the computed result.</summary>
        public object Value { get; set; }

        /// <summary>Gets or sets the text shown for the value.</summary>
        public string FormattedText { get; set; }

        /// <summary>Gets or sets the path of the header, its field values joined by dots.</summary>
        public string UniqueText { get; set; }

        /// <summary>Gets or sets the key of a header cell.</summary>
        public string Key { get; set; }

        /// <summary>Gets or sets the format string of a value cell.</summary>
        public string Format { get; set; }

        /// <summary>Gets or sets what the cell holds.</summary>
        public PivotCellType CellType
        {
            get { return cellType; }
            set { cellType = value; }
        }

        /// <summary>Gets or sets the merged range that starts at this cell.</summary>
        public CoveredCellRange CellRange { get; set; }

        /// <summary>Gets or sets the summary the value of a value cell comes from.</summary>
        public SummaryBase Summary { get; set; }

        /// <summary>
        /// Gets the value as a number; 0 when the cell holds no number.
        /// </summary>
        public double DoubleValue
        {
            get
            {
                double number;
                if (SummaryBase.TryGetNumber(Value, out number))
                    return number;
                string text = Value as string;
                if (text != null && double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
                    return number;
                return 0;
            }
        }

        public override string ToString()
        {
            return FormattedText;
        }
    }

    /// <summary>
    /// The grid of cells the PivotEngine computes.
    /// </summary>
    public class PivotCellInfos
    {
        private readonly PivotCellInfo[,] cells;

        /// <summary>
        /// Initializes a new instance of the <see cref="PivotCellInfos"/> class.
        /// </summary>
        public PivotCellInfos(int rowCount, int columnCount)
        {
            cells = new PivotCellInfo[rowCount, columnCount];
        }

        /// <summary>
        /// Gets or sets the cell at the given row and column.
        /// </summary>
        public PivotCellInfo this[int rowIndex, int columnIndex]
        {
            get { return cells[rowIndex, columnIndex]; }
            set { cells[rowIndex, columnIndex] = value; }
        }

        /// <summary>
        /// Gets the number of rows (dimension 0) or columns (dimension 1).
        /// </summary>
        public int GetLength(int dimension)
        {
            return cells.GetLength(dimension);
        }
    }
}
