/*
 * Removes row or column outline grouping for the current selection. OnCanExecute refuses while any
 * shape is selected, then defers to OutlineCommand's checks on the grid, sheet and password.
 * OnExecute stops with a warning when the sheet has no outline level on either axis. Otherwise,
 * several selected ranges only produce an error message. A whole-row or whole-column range is
 * ungrouped directly. Any other selection opens GroupForm in ungroup mode so the user can choose.
 * Every path except the no-outline warning ends in the base handling.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents ungroup command.
    /// </summary>
    public class UngroupCommand : OutlineCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UngroupCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public UngroupCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Checks whether executes on Canexecute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Returns boolean value.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // The shape check runs before the base conditions, so a selected shape blocks the
            // command even on an unprotected sheet.
            if (Helpers.GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes ungroup command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            // The implementation type exposes the outline levels that the check below reads.
            WorksheetImpl spawnedSheet = workSheet as WorksheetImpl;

            if (workSheet == null)
            {
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            }

            // Both levels must be below 1 to stop here. For example, row level 1 with column level
            // 0 still continues.
            if (spawnedSheet.ColumnsOutlineLevel < 1 && spawnedSheet.RowsOutlineLevel < 1)
            {
                this.WeltaTro.DisplayMessageBox(GridResourceWrapper.UngroupError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // This early return also skips the base handling.
                return;
            }

            // The unexpanded active range is the one handed to UnGroup and used for the row and
            // column tests.
            GridRangeInfo range = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            string strAddress = Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(Helpers.GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid), this.WeltaTro.ActiveGrid);
            IRange excelRange = this.WeltaTro.Workbook.ActiveSheet[strAddress];
            // With several ranges only the message is shown; nothing is ungrouped, but the base
            // handling still runs.
            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                this.WeltaTro.DisplayMessageBox(GridResourceWrapper.MultipleSelectionsError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (range.IsRows)
            {
                // A range of whole rows is ungrouped by rows with no dialog.
                this.WeltaTro.UnGroup(workSheet, range, ExcelGroupBy.ByRows);
            }
            else if (range.IsCols)
            {
                this.WeltaTro.UnGroup(workSheet, range, ExcelGroupBy.ByColumns);
            }
            else
            {
                // Cell blocks that are neither whole rows nor whole columns go to the shared
                // GroupForm, with NeedToGroup set to false.
                GroupForm form = new GroupForm
                {
                    WeltaTro = this.WeltaTro,
                    WorkSheet = workSheet,
                    NeedToGroup = false,
                    Text = GridResourceWrapper.Ungroup
                };

                form.ShowDialog();
            }

            base.OnExecute(parameter);
        }
    }
}
