/*
 * Removes the worksheet shown in the active grid from the workbook.
 */
using System.Windows.Forms;
using Syncfusion.XlsIO;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command to delete a selected sheet.
    /// </summary>
    public class DeleteSheetCommand : DeleteCommand
    {
        public DeleteSheetCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Disabled when the workbook reports window or cell protection, and while a cell or a
        /// comment is being edited, so the sheet is not removed during an edit.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.IsWindowProtection || WeltaTro.Workbook.IsCellProtection)
                return false;
            if (WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                if (WeltaTro.ActiveGrid.CurrentCell.IsEditing || WeltaTro.Commands.IsCommentInEditing)
                    return false;
            }
            return true;
        }

        protected override void OnExecute(object parameter)
        {
            // The sheet is identified by the name the active grid shows, not by an index.
            var deletedWorksheet = this.WeltaTro.ActiveGrid.SheetName;
            this.WeltaTro.RemoveSheet(deletedWorksheet);
            base.OnExecute(parameter);
        }
    }
}
