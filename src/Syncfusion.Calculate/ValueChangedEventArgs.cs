namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Holds event information for a cell value change in the calculation engine.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValueChangedEventArgs"/> class.
        /// </summary>
        /// <param name="row">The row index.</param>
        /// <param name="col">The column index.</param>
        /// <param name="value">The value.</param>
        public ValueChangedEventArgs(int row, int col, string value)
        {
            // Row and column are stored without any range check, so zero or negative indexes pass
            // through unchanged. Value is kept as the string that was passed in.
            this.RowIndex = row;
            this.ColIndex = col;
            this.Value = value;
        }

        /// <summary>
        /// Gets or sets the column index.
        /// </summary>
        /// <value>The column index.</value>
        public int ColIndex { get; set; }

        /// <summary>
        /// Gets or sets the row index.
        /// </summary>
        /// <value>The row index.</value>
        public int RowIndex { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }
    }
}
