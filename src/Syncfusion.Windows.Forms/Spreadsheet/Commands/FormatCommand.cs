/*
 * Base for the formatting commands. It disables them whenever there is no active grid and
 * otherwise defers to CommandBase. Execution passes straight through to CommandBase, and each
 * shown subclass calls it after its own work.
 */
using Syncfusion.Windows.Forms.Spreadsheet.Commands;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Base class that represents the command that enables the formatting command.
    /// </summary>
    public class FormatCommand : CommandBase
    {
        public FormatCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null)
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            base.OnExecute(parameter);
        }
    }
}
