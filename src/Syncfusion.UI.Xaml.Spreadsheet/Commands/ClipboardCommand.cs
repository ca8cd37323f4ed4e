using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Colors = Windows.UI.Colors;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the clipboard command
    /// </summary>
    public class ClipboardCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the ClipboardCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheetControl.</param>
        /// <param name="commandName">The commandName.</param>
        public ClipboardCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Check whether the command can be executed.
        /// </summary>
        /// <param name="parameter">parameter</param>
        /// <returns>Return false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Listeners are told about the command before the base performs the clipboard action.
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.RaiseCommandExecuted(this.CommandName);
            }

            base.OnExecute(parameter);
        }
    }
}
