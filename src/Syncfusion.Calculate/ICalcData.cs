namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Represents the method that handles a cell value change raised by an <see cref="ICalcData"/> object.
    /// </summary>
    /// <param name="sender">The data object whose value changed.</param>
    /// <param name="e">The row, column and new value.</param>
    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);

    /// <summary>
    /// Gives the calculation engine access to the cells of a grid or sheet.
    /// </summary>
    /// <remarks>
    /// Rows and columns are one-based: A1 is row 1, column 1. The engine reads cell values and
    /// formulas through <see cref="GetValueRowCol"/>, writes computed values back through
    /// <see cref="SetValueRowCol"/> and listens to <see cref="ValueChanged"/> to recompute the
    /// formulas that depend on a changed cell.
    /// </remarks>
    public interface ICalcData
    {
        /// <summary>
        /// Occurs when the value of a cell changes.
        /// </summary>
        event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Gets the value (or the formula text, starting with the formula character) of a cell.
        /// </summary>
        /// <param name="row">The one-based row index.</param>
        /// <param name="col">The one-based column index.</param>
        /// <returns>The cell value; an empty cell gives null or an empty string.</returns>
        object GetValueRowCol(int row, int col);

        /// <summary>
        /// Sets the value of a cell.
        /// </summary>
        /// <param name="value">The value to store.</param>
        /// <param name="row">The one-based row index.</param>
        /// <param name="col">The one-based column index.</param>
        void SetValueRowCol(object value, int row, int col);

        /// <summary>
        /// Called when the data object is registered with an engine, so it can start raising
        /// <see cref="ValueChanged"/>.
        /// </summary>
        void WireParentObject();
    }

    /// <summary>
    /// An <see cref="ICalcData"/> that also knows the bounds of its used area, so whole-row and
    /// whole-column references (such as A:A or 1:1) can be resolved.
    /// </summary>
    public interface ISheetData : ICalcData
    {
        /// <summary>
        /// Gets the first used row.
        /// </summary>
        int GetFirstRow();

        /// <summary>
        /// Gets the last used row.
        /// </summary>
        int GetLastRow();

        /// <summary>
        /// Gets the first used column.
        /// </summary>
        int GetFirstColumn();

        /// <summary>
        /// Gets the last used column.
        /// </summary>
        int GetLastColumn();
    }
}
