/*
 * Deletes the rows of the single selected range from both the worksheet and the grid model,
 * recording the range first so the deletion can be undone. OnCanExecute rules out shapes, column
 * selections, tables and sheets the helper says forbid deleting rows. OnExecute stops early on
 * several ranges, a range past the grid, or an array formula, then deletes and repaints. It
 * finally hands over to DeleteCommand, which moves the resized-row entries.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class DeleteSheetRowsCommand : DeleteCommand
    {
        public DeleteSheetRowsCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;

                // A whole-column selection is refused here, because deleting its rows would mean
                // deleting every row.
                if (Helpers.GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid) || (!Helpers.GridExcelHelper.CanDeleteRows(sheet)
                    || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsCols
                    || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable))
                    return false;
            }
            // With no active grid the command is unavailable; otherwise every check above passed.
            return WeltaTro.ActiveGrid != null;
        }

        protected override void OnExecute(object parameter)
        {
            // Only one range can be deleted at a time; several ranges show an error and nothing
            // changes.
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, GridResourceWrapper.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            var range = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            // A selection reaching past the grid's row count is ignored and no history is
            // recorded.
            if (range.Bottom > WeltaTro.ActiveGrid.RowCount)
                return;

            // When the helper reports true for an array formula, the method returns before any
            // history is pushed or any row removed.
            if (GridExcelHelper.CanModifyArrayFormula(WeltaTro.ActiveGrid, false, false))
                return;

            if (WeltaTro.HistoryManager.Enabled)
            {
                // An outer transaction is joined rather than nested; the name check below commits
                // only a transaction this command opened.
                if (!WeltaTro.HistoryManager.InTransaction)
                {
                    WeltaTro.HistoryManager.BeginTransaction("DeleteRowsCommand");
                }
                // The range is captured as a worksheet range before the delete, so the history
                // entry holds the rows as they were.
                IRange newRange = WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid)];
                WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(newRange, WeltaTro,GridRangeInfoType.Rows));
            }

            // The worksheet is changed before the grid model, the same order the columns command
            // uses.
            sheet.DeleteRow(range.Top, range.Height);

            // The grid model drops the same Top and Height, so grid rows keep matching worksheet
            // rows.
            WeltaTro.ActiveGrid.Model.RemoveRows(range.Top, range.Height);

            WeltaTro.RefreshCurrentCell();
            WeltaTro.ActiveGrid.InvalidateCells(true);
            // Row grouping is rebuilt because removed rows can change the outline groups.
            WeltaTro.ActiveGrid.RowGroupPanel.InitializeGroupingElements(Syncfusion.XlsIO.ExcelGroupBy.ByRows);

            // Only a transaction named by this command is committed, so one opened by a caller
            // stays open.
            if (WeltaTro.HistoryManager.Enabled && WeltaTro.HistoryManager.TransactionName == "DeleteRowsCommand")
            {
                WeltaTro.HistoryManager.CommitTransaction();
            }

            // DeleteCommand's OnExecute then shifts or drops the resized-row entries, since this
            // is a DeleteSheetRowsCommand, and refreshes the current cell.
            base.OnExecute(parameter);
        }
    }
}
