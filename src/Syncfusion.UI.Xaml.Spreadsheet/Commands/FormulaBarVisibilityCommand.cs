/*
 * Command that is enabled only while an active grid exists and nothing is being edited; its
 * OnExecute adds nothing and passes straight to CommandBase.
 */
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for FormulaBarVisibilityCommand.
    /// </summary>
    public class FormulaBarVisibilityCommand : CommandBase
    {
        public FormulaBarVisibilityCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null)
                return false;
            // True when there is no current cell at all; otherwise both cell editing and comment
            // editing must be off.
            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell || (!this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing);
        }

        protected override void OnExecute(object parameter)
        {
            base.OnExecute(parameter);
        }

    }
}
