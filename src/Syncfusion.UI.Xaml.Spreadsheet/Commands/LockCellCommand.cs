namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    using Syncfusion.UI.Xaml.CellGrid;
    using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
    using Syncfusion.UI.Xaml.Spreadsheet.History;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the command implementation with which you can lock cells
    /// </summary>
    public class LockCellCommand : FormatCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockCellCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet control to which the command belongs to</param>
        /// <param name="commandName">The name of the command to be passed as an argument</param>
        public LockCellCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the <see cref="LockCellCommand" /> can execute or not
        /// </summary>
        /// <param name="parameter">The parameters of this command to set the state</param> 
        /// <returns>True if the command can be executed successfully; otherwise, false</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Cells cannot be toggled on a password-protected sheet, since changing lock state
            // there would defeat the protection.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command. If the command does not require data to be passed, this object can be set to <c>null</c>.</param>
        protected override void OnExecute(object parameter)
        {
            // All per-cell history entries below are grouped in one transaction, so a single undo
            // restores every selected range.
            this.WeltaTro.HistoryManager.BeginTransaction("LockCell");
            IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;
            int currentRow = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int currentCol = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool locked = !worksheet.Range[currentRow, currentCol].CellStyle.Locked;

            foreach (GridRangeInfo gridRange in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                var address = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid);
                var expandRange = GridExcelHelper.GetExpandRange(gridRange, this.WeltaTro.ActiveGrid);
                // The style is taken from the unexpanded address, while history and redraw use the
                // expanded range.
                IStyle style = worksheet[address].CellStyle;
                if (style != null)
                {
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = expandRange.Top; row <= expandRange.Bottom; row++)
                        {
                            for (int col = expandRange.Left; col <= expandRange.Right; col++)
                            {
                                // Each cell's prior lock state is recorded before the change so
                                // undo can restore the cells individually.
                                this.WeltaTro.HistoryManager.Push(new HistoryLockCellCommand(worksheet.Range[row, col], this.WeltaTro));
                            }
                        }
                    }

                    // The new state comes from the current cell, not from each range; every
                    // selected range gets the inverse of the current cell's lock state, so mixed
                    // selections become uniform.
                    style.Locked = locked;
                }

                // Redraw uses the expanded range, so cells covered by the expansion are repainted
                // even when the style is null.
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }

            // The transaction is committed even when no style was changed, which may leave it
            // empty.
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}
