/*
 * Sends a delete request to the right kind of deletion for the current selection. Selected shapes
 * are removed, whole columns or rows go to the sheet-level column and row commands, and any other
 * single range opens the delete-cells dialog. Several selected ranges only produce an error
 * message. The grid is redrawn after the column, row and dialog paths.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to Delete the cells
    /// </summary>
    public class DeleteCellsCommand : DeleteCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteCellsCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DeleteCellsCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // With no workbook, DeleteCommand's check decides instead of the conditions below,
            // which read the active sheet.
            if(this.WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            if (this.WeltaTro.ActiveGrid == null || sheet.IsPasswordProtected || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
            {
                return false;
            }
            // Unlike the base class, a passing check returns true directly and does not consult
            // DeleteCommand.OnCanExecute.
            return true;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected async override void OnExecute(object parameter)
        {
            IWorksheet selectedSheet = this.WeltaTro.Workbook.ActiveSheet;
            if (selectedSheet == null)
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");

            // Shape selection takes priority: when any shape is selected, only the shapes are
            // removed and cell ranges are left untouched.
            if (this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes.Count > 0)
            {
                this.WeltaTro.ActiveGrid.GraphicModel.GraphicSelectionController.RemoveSelectedGraphicCells();
            }
            else if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                // Deleting across several ranges at once is refused. The user sees an error and
                // nothing changes.
                await this.WeltaTro.DisplayMessageBox(Resources.GridResourceWrapper.InsertDeleteCellsError,MessageBoxType.OK);
            }
            else
            {
                GridRangeInfo deletedGridRange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                // Whole-column and whole-row selections skip the dialog and reuse the dedicated
                // commands. For example, a selection of columns C:E runs DeleteSheetColumns on
                // that same active range.
                if (deletedGridRange.RangeType == GridRangeInfoType.Column)
                {
                    this.WeltaTro.Commands.DeleteSheetColumns.Execute(null);
                }
                else if (deletedGridRange.RangeType == GridRangeInfoType.Row)
                {
                    this.WeltaTro.Commands.DeleteSheetRows.Execute(null);
                }
                else
                {
                    // The same page type serves insert and delete; this command passes false for
                    // InsertDeleteCells.
                    var deleteCellsPage = new InsertDeleteCellsPage(this.CommandName)
                    {
                        WeltaTro = this.WeltaTro,
                        Title = GridResourceWrapper.Delete,
                        WorkSheet = selectedSheet,
                        InsertDeleteCells=false
                    };
                    deleteCellsPage.ShowDialog();
                }
                // Redraws the grid after any of the three paths above so that shifted or cleared
                // cells show their new state.
                this.WeltaTro.ActiveGrid.InvalidateCells(true);
            }
        }
    }
}
