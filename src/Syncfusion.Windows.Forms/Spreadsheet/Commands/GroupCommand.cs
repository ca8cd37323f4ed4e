/*
 * Groups the active selection into an outline. OnCanExecute refuses while shapes are selected.
 * OnExecute needs an active sheet and throws when there is none. It warns and does nothing when
 * there are several selections or when the whole table is selected. Whole rows or whole columns
 * are grouped directly in that direction. Any other selection opens the modal GroupForm, so the
 * user can choose the direction.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command to group selected cells.
    /// </summary>
    public class GroupCommand : OutlineCommand
    {
        public GroupCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            // While any shape is selected the command is disabled, whatever the base class allows.
            if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        /// <inheritdoc/>
        protected override void OnExecute(object parameter)
        {
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            if (worksheet == null)
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            // Only the active range is grouped; the multiple-selection check below rejects any
            // other case.
            GridRangeInfo selectedRange = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            GridRangeInfo range = GridExcelHelper.GetExpandRange(selectedRange, WeltaTro.ActiveGrid);
            string rangeRerence = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
            IRange excelRange = worksheet[rangeRerence];

            // With more than one selected range, a warning is shown and nothing is grouped.
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.MultipleSelectionsError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (selectedRange.IsTable)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.Warning_GroupingWholeTable, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Whole-row selections take precedence over whole-column selections.
                if (selectedRange.IsRows)
                {
                    this.WeltaTro.Group(worksheet, selectedRange, ExcelGroupBy.ByRow);
                }
                else if (selectedRange.IsCols)
                {
                    this.WeltaTro.Group(worksheet, selectedRange, ExcelGroupBy.ByColumn);
                }
                else
                {
                    // A cell block has no implied direction, so the dialog receives the control
                    // and the sheet, with NeedToGroup set to true.
                    GroupForm groupForm = new GroupForm();
                    groupForm.WeltaTro = this.WeltaTro;
                    groupForm.WorkSheet = worksheet;
                    groupForm.Text = GridResourceWrapper.Group;
                    groupForm.NeedToGroup = true;
                    // ShowDialog is modal, so base.OnExecute runs only after the dialog closes.
                    groupForm.ShowDialog();
                }
            }
            base.OnExecute(parameter);
        }
    }
}
