using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents class which stores event arguments used for QueryCellinfo event of spreadsheet.
    /// </summary>
    public sealed class SpreadsheetQueryRangeEventArgs : GridHandledEventArgs
    {
        /// <summary>
        /// Stores information about cell
        /// </summary>
        private RowColumnIndex cell;

        /// <summary>
        /// Stores style
        /// </summary>
        private IStyle style;

        /// <summary>
        /// Stores sheet
        /// </summary>
        private IWorksheet sheet;

        /// <summary>
        /// Stores range
        /// </summary>
        private IRange range;

        /// <summary>
        /// Initializes a new instance of SpreadsheetQueryRangeEventArgs class.
        /// </summary>
        /// <param name="cell">Row column index</param>
        /// <param name="celltype">cell type</param>
        /// <param name="value">cell value</param>
        /// <param name="sheet">Worksheet</param>
        /// <param name="range">Cell range</param>
        /// <param name="style">Cell style</param>
        public SpreadsheetQueryRangeEventArgs(RowColumnIndex cell, string celltype, object value, IWorksheet sheet, IRange range, IStyle style)
        {
            // The cell, sheet, range and style are fixed here and can only be read; CellValue and
            // CellType can be changed by handlers.
            this.cell = cell;
            this.CellType = celltype;
            this.sheet = sheet;
            this.range = range;
            this.style = style;
            this.CellValue = value;
        }

        /// <summary>
        /// Gets the row column index of the cell
        /// </summary>
        public RowColumnIndex Cell
        {
            get
            {
                return this.cell;
            }
        }

        /// <summary>
        /// Gets or sets value for this cell.
        /// </summary>
        public object CellValue { get; set; }

        /// <summary>
        /// Gets or sets cell type. You can have instances of TextBlock, CellButton, 
        /// CheckBox or ComboBox.
        /// </summary>
        public string CellType { get; set; }

        /// <summary>
        /// Gets the Worksheet
        /// </summary>
        public IWorksheet Worksheet
        {
            get
            {
                return this.sheet;
            }
        }

        /// <summary>
        /// Gets the IRange object containg the cell
        /// </summary>
        public IRange ExcelRange
        {
            get
            {
                return this.range;
            }
        }

        /// <summary>
        /// Gets the style of the cell
        /// </summary>
        public IStyle ExcelStyle
        {
            get
            {
                return this.style;
            }
        }
    }
}
