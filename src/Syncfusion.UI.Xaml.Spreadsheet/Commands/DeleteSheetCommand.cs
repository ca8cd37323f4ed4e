using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to delete sheet
    /// </summary>
    public class DeleteSheetCommand : DeleteCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteSheetCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DeleteSheetCommand(WeltaTro spreadsheetControl, string commandName):base(spreadsheetControl,commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // Workbook structure or window protection forbids removing sheets.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.IsWindowProtection || this.WeltaTro.Workbook.IsCellProtection)
            {
                return false;
            }
            // Blocked only while a cell or comment editor is open; with no current cell it is
            // always allowed.
            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell || !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;
        }


        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            string sheetName = this.WeltaTro.ActiveGrid.SheetName;
            // The sheet is removed by the grid's sheet name, read before removal changes the
            // active grid.
            this.WeltaTro.RemoveSheet(sheetName);
            base.OnExecute(parameter);
        }
    }
}
