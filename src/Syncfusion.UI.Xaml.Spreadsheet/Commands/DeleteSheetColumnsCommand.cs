/*
 * Deletes the columns covered by the single active selection from both the worksheet and the grid
 * model, and records the deletion for undo. OnExecute pushes history before deleting, then removes
 * the same column span from the sheet and the model. It refreshes the view and the grouping panel,
 * commits the transaction only if it carries this command's name, and hands off to DeleteCommand.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to delete sheet columns
    /// </summary>
    public class DeleteSheetColumnsCommand : DeleteCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteSheetColumnsCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DeleteSheetColumnsCommand(WeltaTro spreadsheetControl, string commandName):base(spreadsheetControl,commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // When a grid exists, each of these conditions disables the command.
            if (this.WeltaTro.ActiveGrid != null)
            {
                IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
                if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || !GridExcelHelper.CanDeleteColumns(sheet) || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsRows || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                {
                    return false;
                }
            }            
            // With no grid the command reports not executable, since OnExecute relies on ActiveGrid.
            return this.WeltaTro.ActiveGrid != null;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected async override void OnExecute(object parameter)
        {
            // Several selected ranges cannot be deleted together. The message is shown and nothing
            // is removed.
            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                await this.WeltaTro.DisplayMessageBox(Resources.GridResourceWrapper.InsertDeleteCellsError, MessageBoxType.OK);
            }
            else
            {
                IWorksheet currentSheet = this.WeltaTro.Workbook.ActiveSheet;            
                GridRangeInfo currentRange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                // A range reaching past the grid's column count ends the command silently, before
                // any history is recorded.
                if ((currentRange.Right > this.WeltaTro.ActiveGrid.ColumnCount))
                    return;
                // When this helper returns true the delete is abandoned. Like the check above,
                // this exits before base.OnExecute, so CommandExecuted is not raised.
                if (GridExcelHelper.CanModifyArrayFormula(this.WeltaTro.ActiveGrid, false, false))
                    return;
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    // A caller's open transaction is reused. A new one named DeleteColumnsCommand
                    // is opened only when none is active.
                    if (!this.WeltaTro.HistoryManager.InTransaction)
                        this.WeltaTro.HistoryManager.BeginTransaction("DeleteColumnsCommand");
                    // The entry is pushed before DeleteColumn, so it is created while the columns
                    // still exist, from the Excel range converted from the grid range.
                    this.WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(this.WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(currentRange, this.WeltaTro.ActiveGrid)], this.WeltaTro, GridRangeInfoType.Column));
                }
                // Sheet and grid model are trimmed with the same start and count. Selecting
                // columns 3 to 5 gives Left 3 and Width 3, which removes three columns from each.
                currentSheet.DeleteColumn(currentRange.Left, currentRange.Width);
                this.WeltaTro.ActiveGrid.Model.RemoveColumns(currentRange.Left, currentRange.Width);
                this.WeltaTro.RefreshCurrentCell();
                this.WeltaTro.ActiveGrid.InvalidateCells(true);
                // Column grouping elements are rebuilt after the column layout has changed.
                this.WeltaTro.ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
                // Committing by name leaves a transaction that a caller opened under another name
                // for that caller to commit.
                if(this.WeltaTro.HistoryManager.Enabled && this.WeltaTro.HistoryManager.TransactionName== "DeleteColumnsCommand")
                {
                    this.WeltaTro.HistoryManager.CommitTransaction();
                }
                // DeleteCommand.OnExecute then refreshes the current cell and raises
                // CommandExecuted. Its resized-row shifting applies only to the rows command.
                base.OnExecute(parameter);
            }
        }
    }
}
