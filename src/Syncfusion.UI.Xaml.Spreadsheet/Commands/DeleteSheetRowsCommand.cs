/*
 * Deletes the rows of the active selection from both the XlsIO worksheet and the grid model.
 * OnCanExecute disables the command when shapes are selected, the sheet forbids row deletion, or
 * the active range is whole columns or a table. OnExecute stops early on several selected ranges,
 * a range past the grid's rows, or the array-formula check. Otherwise it records an undo entry
 * inside a history transaction and removes the rows. It then refreshes the grid and regroups row
 * outlines before committing the transaction.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using System;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// This command is used to delete the selected rows in spreadsheet.
    /// </summary>
    public class DeleteSheetRowsCommand : DeleteCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteSheetRowsCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">WeltaTro object.</param>
        /// <param name="commandName">Name of the command</param>
        public DeleteSheetRowsCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            // With no active grid the checks below are skipped and the command reports it cannot run.
            if (this.WeltaTro.ActiveGrid != null)
            {
                IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;

                // Any one of these four conditions disables the command, even with an active grid.
                if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || !GridExcelHelper.CanDeleteRows(sheet) || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsCols || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                {
                    return false;
                }
            }

            return this.WeltaTro.ActiveGrid != null;
        }

        /// <inheritdoc/>
        protected override async void OnExecute(object parameter)
        {
            // Only a single selected range can be deleted, so several ranges show an error and
            // change nothing.
            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, MessageBoxType.OK);
                return;
            }

            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            var range = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;

            // A selection whose bottom lies past the grid's row count returns silently with
            // nothing deleted.
            if (range.Bottom > this.WeltaTro.ActiveGrid.RowCount)
            {
                return;
            }

            // When this helper returns true, execution stops before any history entry or deletion.
            if (GridExcelHelper.CanModifyArrayFormula(this.WeltaTro.ActiveGrid, false, false))
            {
                return;
            }

            if (this.WeltaTro.HistoryManager.Enabled)
            { 
                // An already open transaction is joined rather than nested, so this deletion
                // becomes part of it.
                if (!this.WeltaTro.HistoryManager.InTransaction)
                {
                    this.WeltaTro.HistoryManager.BeginTransaction("DeleteRowsCommand");
                }

                var deleteRange = this.WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid)];
                // The undo entry is pushed before the rows are removed, so it is built while their
                // cells still exist.
                this.WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(deleteRange, this.WeltaTro, GridRangeInfoType.Rows));
            }

            // The same Top and Height go to the sheet and the grid model to keep the two aligned;
            // selecting rows 3 to 5 gives Top 3 and Height 3.
            sheet.DeleteRow(range.Top, range.Height);
            this.WeltaTro.ActiveGrid.Model.RemoveRows(range.Top, range.Height);
            this.WeltaTro.RefreshCurrentCell();
            this.WeltaTro.ActiveGrid.InvalidateCells(true);
            this.WeltaTro.RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);

            // Commits only when the open transaction carries this command's name, leaving a
            // differently named outer transaction to whoever began it.
            if (this.WeltaTro.HistoryManager.Enabled && this.WeltaTro.HistoryManager.TransactionName == "DeleteRowsCommand")
            {
                this.WeltaTro.HistoryManager.CommitTransaction();
            }

            base.OnExecute(parameter);
        }
    }
}
