using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the row and column insertion.
    /// </summary>
    public class HistoryInsertCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryInsertCommand"/> class.
        /// </summary>
        /// <param name="range">Excel range</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryInsertCommand(IRange range, Spreadsheet weltaTro)
            : base()
        {
            this.Range = range;
            // This overload takes the range type from the current selection, so it must be built
            // while that selection still covers the inserted rows or columns.
            this.RangeType = weltaTro.ActiveGrid.SelectedRanges.ActiveRange.RangeType;
            this.WeltaTro = weltaTro;
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            // The current cell is stored here but is not used by Execute.
            Cell = weltaTro.ActiveGrid.CurrentCell;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="HistoryInsertCommand"/> class.
        /// </summary>
        /// <param name="range">Excel range</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        /// <param name="rangeType">The range Type to be inserted</param>
        public HistoryInsertCommand(IRange range, Spreadsheet weltaTro, GridRangeInfoType rangeType)
            : base()
        {
            this.Range = range;
            this.RangeType = rangeType;
            this.WeltaTro = weltaTro;
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            Cell = weltaTro.ActiveGrid.CurrentCell;
        }

         #region Private Members
        /// <summary>
        /// Gets the selected cell range .
        /// </summary>
        private GridCurrentCell Cell { get; set; }

        /// <summary>
        /// Gets the Range type for the command.
        /// </summary>
        private GridRangeInfoType RangeType { get; set; }

        /// <summary>
        /// Gets or sets the grid range.
        /// </summary>
        private GridRangeInfo GridRange { get; set; }
        #endregion

        #region public methods

        /// <summary>
        /// Used to execute the undo and redo operation for Row and Column insertion.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            IWorksheet worksheet = this.Range.Worksheet;
            SpreadsheetGridModel gridModel=WeltaTro.GridCollection[this.Range.Worksheet.Name].Model;
            // On undo the inserted rows or columns are removed from both the worksheet and the
            // grid model so that the two stay the same size.
            if (mode == CommandMode.Undo)
            {
                switch (RangeType)
                {
                    case GridRangeInfoType.Rows:
                        worksheet.DeleteRow(GridRange.Top, GridRange.Height);
                        gridModel.RemoveRows(GridRange.Top, GridRange.Height);
                        break;
                    case GridRangeInfoType.Cols:
                        worksheet.DeleteColumn(GridRange.Left, GridRange.Width);
                        gridModel.RemoveColumns(GridRange.Left, GridRange.Width);
                        break;
                }
            }
            //Shuffle the rows or columns from the Undo stack to the Redo stack.
            switch (mode)
            {
                // The same instance is pushed because its GridRange stays valid for the redo.
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(this);
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(this);
                    // Redo inserts at the same top row or left column and with the same count. For
                    // example, Top 4 and Height 2 insert rows 4 and 5.
                    switch (RangeType)
                    {
                        case GridRangeInfoType.Rows:
                            worksheet.InsertRow(GridRange.Top, GridRange.Height);
                            gridModel.InsertRows(GridRange.Top, GridRange.Height);
                            break;
                        case GridRangeInfoType.Cols:
                            worksheet.InsertColumn(GridRange.Left, GridRange.Width);
                            gridModel.InsertColumns(GridRange.Left, GridRange.Width);
                            break;
                    }
                    break;
            }
            // The row or column outline grouping is rebuilt after the shift so that it matches the
            // new positions.
            if (RangeType == GridRangeInfoType.Rows)
            {
                this.WeltaTro.ActiveGrid.RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);
            }
            else if (RangeType == GridRangeInfoType.Cols)
            {
                this.WeltaTro.ActiveGrid.ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
            }
        }
        #endregion

    }
}
