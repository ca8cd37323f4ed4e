/*
 * Deletes the columns of the single selected range from both the worksheet and the grid model and
 * records one undo entry for them. It opens its own "DeleteColumnsCommand" history transaction
 * only when none is open, so a caller that already began one keeps the entry inside that
 * transaction. It commits only a transaction carrying its own name.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command to delete a selected sheet column.
    /// </summary>
    public class DeleteSheetColumnsCommand : DeleteCommand
    {
        public DeleteSheetColumnsCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Disabled while shapes are selected, when the sheet's protection forbids deleting
        /// columns, or when the active range is whole rows or a table. Enabled only when an active
        /// grid exists.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;

                if (Helpers.GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid) || (!Helpers.GridExcelHelper.CanDeleteColumns(sheet)
                    || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsRows
                    || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable))
                    return false;
            }
            return WeltaTro.ActiveGrid != null;
        }

        protected override void OnExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, GridResourceWrapper.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            var range = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            // A range reaching past the grid's last column is ignored, and nothing is deleted.
            if (range.Right > WeltaTro.ActiveGrid.ColumnCount)
                return;

            // When the array-formula check returns true, the columns are left untouched.
            if (GridExcelHelper.CanModifyArrayFormula(WeltaTro.ActiveGrid, false, false))
                return;
            
            if (WeltaTro.HistoryManager.Enabled)
            {
                if (!WeltaTro.HistoryManager.InTransaction)
                {
                    WeltaTro.HistoryManager.BeginTransaction("DeleteColumnsCommand");
                }
                // The entry is pushed before deletion, built from the sheet range converted from
                // the grid selection and marked with the Cols type.
                WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid)], WeltaTro,GridRangeInfoType.Cols));
            }

            // The sheet and the grid model are shifted by the same start and count. Selecting
            // columns 3 to 5 gives Left 3 and Width 3, which removes columns 3, 4 and 5 from both.
            sheet.DeleteColumn(range.Left, range.Width);

            WeltaTro.ActiveGrid.Model.RemoveColumns(range.Left, range.Width);

            WeltaTro.RefreshCurrentCell();
            WeltaTro.ActiveGrid.InvalidateCells(true);
            // Column grouping elements are rebuilt because the removed columns change the index of
            // every later column.
            WeltaTro.ActiveGrid.ColumnGroupPanel.InitializeGroupingElements(Syncfusion.XlsIO.ExcelGroupBy.ByColumns);

            // A transaction opened by an outer caller has another name and is left for that caller
            // to commit.
            if (WeltaTro.HistoryManager.Enabled && WeltaTro.HistoryManager.TransactionName == "DeleteColumnsCommand")
            {
                WeltaTro.HistoryManager.CommitTransaction();
            }

            base.OnExecute(parameter);
        }
    }
}
