/*
 * Toggles row and column headers for the active sheet; enabled only when an active grid exists and
 * no cell or comment is being edited.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for HeadingsVisibilityCommand.
    /// </summary>
    public class HeadingsVisibilityCommand : CommandBase
    {
        public HeadingsVisibilityCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null)
                return false;
            var cellVisualInfo = WeltaTro.ActiveGrid.CurrentCell;
            return (!cellVisualInfo.HasCurrentCell || (!cellVisualInfo.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing));
        }

        protected override void OnExecute(object parameter)
        {
            // Sends the opposite of the sheet's current setting, so each run flips it; the base
            // OnExecute is not called.
            WeltaTro.SetRowColumnHeadersVisibility(!WeltaTro.Workbook.ActiveSheet.IsRowColumnHeadersVisible);
        }
    }
}
