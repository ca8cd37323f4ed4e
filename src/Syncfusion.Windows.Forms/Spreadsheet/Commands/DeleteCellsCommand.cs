/*
 * Deletes the selected cells. Whole-column and whole-row selections go to the sheet column and row
 * delete commands, and any other single range opens the insert/delete cells dialog titled Delete.
 * Selected shapes are removed instead of cells, and a selection made of more than one range is
 * refused with an error message.
 */
using System;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command to delete a selected cells.
    /// </summary>
    public class DeleteCellsCommand : DeleteCommand
    {
        public DeleteCellsCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// With no workbook, DeleteCommand's check decides. Otherwise the command is disabled on a
        /// password-protected sheet, with no active grid, when the active range is a table, or
        /// while shapes are selected; in every other case it is enabled.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            var sheet = WeltaTro.Workbook.ActiveSheet;

            if (WeltaTro.ActiveGrid == null || sheet.IsPasswordProtected || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable ||
                  Helpers.GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;

            return true;
        }

        protected override void OnExecute(object parameter)
        {
            var sheet = WeltaTro.Workbook.ActiveSheet;
            if (sheet == null)
            {
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            }

            // Shape deletion comes first: when any shape is selected, only the shapes are removed
            // and the cells are left as they are.
            if (WeltaTro.ActiveGrid.GraphicModel.SelectedShapes.Count > 0)
            {
                WeltaTro.ActiveGrid.GraphicModel.GraphicSelectionController.RemoveSelectedGraphicCells();
                return;
            }

            // Only one range can be deleted at a time, so a multi-range selection shows an error
            // and stops.
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, GridResourceWrapper.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            var range = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

            // A range of type Cols or Rows covers entire lines, so the dedicated sheet commands
            // delete them instead of the dialog.
            if (range.RangeType == GridRangeInfoType.Cols)
            {
                WeltaTro.Commands.DeleteSheetColumns.Execute(null);
            }
            else if (range.RangeType == GridRangeInfoType.Rows)
            {
                WeltaTro.Commands.DeleteSheetRows.Execute(null);
            }
            else
            {
                // InsertDeleteCells is set to false, the form's delete setting, which matches the
                // Delete title.
                InsertDeleteCellsForm form = new InsertDeleteCellsForm()
                {
                    WeltaTro = this.WeltaTro,
                    Text = GridResourceWrapper.Delete,
                    WorkSheet = sheet,
                    InsertDeleteCells = false
                };

                form.ShowDialog();
            }
            // After any of the three paths, the current cell is refreshed and all cells are
            // repainted.
            WeltaTro.RefreshCurrentCell();
            WeltaTro.ActiveGrid.InvalidateCells(true);
        }
    }
}
