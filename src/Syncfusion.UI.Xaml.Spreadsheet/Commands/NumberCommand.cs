using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a NumberCommand.
    /// </summary>
    public class NumberCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the NumberCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet instance.</param>
        /// <param name="commandName">The command name.</param>
        public NumberCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Called to determine whether the command can execute.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        /// <returns>True if the command can be executed; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Number formatting is disabled while shapes are selected, or when the sheet does not
            // allow cells to be formatted.
            if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid)||
                !GridExcelHelper.CanFormatCells(WeltaTro.Workbook.ActiveSheet))
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">
        /// Custom parameter value for the current function.
        /// </param>
        protected override void OnExecute(object parameter)
        {
            // Focus goes back to the grid before the executed event is raised, so handlers observe
            // the grid as focused.
            CommandExtensions.FocusActiveGrid(WeltaTro);
            if (WeltaTro.Commands != null)
                WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            base.OnExecute(parameter);
        }
    }
}
