/*
 * Toggles the FormulaHidden flag of every selected cell, using one undo transaction. The command
 * is disabled while the active sheet is password protected. The new value is the opposite of the
 * current cell's flag, and it is applied to every selected range. Each cell of the expanded ranges
 * gets its own history entry before the style changes, and each range is then repainted.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command to toggle the formula hidden state of selected excel cells.
    /// </summary>
    public class HiddenCellCommand : FormatCommand
    {
        public HiddenCellCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            var activeSheet = WeltaTro.Workbook.ActiveSheet;
            // A password-protected sheet disables the command before the base check runs.
            if (activeSheet.IsPasswordProtected)
                return false;
            return base.OnCanExecute(parameter);
        }

        /// <inheritdoc/>
        protected override void OnExecute(object parameter)
        {
            WeltaTro.HistoryManager.BeginTransaction("HiddenCell");
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            int ActiveRowIndex = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int ActiveColumnIndex = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            // A single value comes from the current cell and is applied to every cell. For
            // example, if the current cell is not hidden, all selected cells become hidden, even
            // cells that were hidden already.
            bool formulaHidden = !worksheet.Range[ActiveRowIndex, ActiveColumnIndex].CellStyle.FormulaHidden;
            foreach (GridRangeInfo selectedRange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string rangeReference = GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange,WeltaTro.ActiveGrid);
                // The expanded grid range bounds the history loop and the repaint.
                GridRangeInfo range = GridExcelHelper.GetExpandRange(selectedRange, WeltaTro.ActiveGrid);
                IStyle style = worksheet[rangeReference].CellStyle;
                if (style != null)
                {
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        // When history is enabled, one entry is pushed for each cell before the
                        // flag changes. A 3×4 range pushes 12 entries.
                        for (int i = range.Top; i <= range.Bottom; i++)
                        {
                            for (int j = range.Left; j <= range.Right; j++)
                            {
                                WeltaTro.HistoryManager.Push(new History.HistoryHiddenCellCommand(worksheet.Range[i, j], WeltaTro));
                            }
                        }
                    }
                    style.FormulaHidden = formulaHidden;
                }
                // The range is repainted even when the style is null.
                WeltaTro.ActiveGrid.InvalidateCell(range, true);
            }
            // All per-cell entries become one undo step named "HiddenCell".
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}
