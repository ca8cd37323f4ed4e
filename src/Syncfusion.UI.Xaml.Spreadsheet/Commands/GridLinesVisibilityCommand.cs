/*
 * Toggles gridline display for the active sheet; enabled only when an active grid exists and no
 * cell or comment is being edited.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public class GridLinesVisibilityCommand : CommandBase
    {
        public GridLinesVisibilityCommand(WeltaTro spreadsheetControl, string commandName)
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
            // Passes the negation of the sheet's current flag, so each run flips it; the base
            // OnExecute is not called here.
            WeltaTro.SetGridLinesVisibility(!WeltaTro.Workbook.ActiveSheet.IsGridLinesVisible);
        }
    }
}
