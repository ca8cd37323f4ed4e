namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The kind of area a <see cref="GridRangeInfo"/> covers. Cell, Row and Column are other names
    /// of Cells, Rows and Cols, so callers may use either.
    /// </summary>
    public enum GridRangeInfoType
    {
        /// <summary>
        /// No cells.
        /// </summary>
        Empty,

        /// <summary>
        /// A block of cells between Top, Left, Bottom and Right.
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
        Table,

        /// <summary>
        /// Same as <see cref="Cells"/>.
        /// </summary>
        Cell = Cells,

        /// <summary>
        /// Same as <see cref="Rows"/>.
        /// </summary>
        Row = Rows,

        /// <summary>
        /// Same as <see cref="Cols"/>.
        /// </summary>
        Column = Cols
    }
}
