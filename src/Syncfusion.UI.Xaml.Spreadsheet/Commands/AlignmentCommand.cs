using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the Alignment command
    /// </summary>
    public class AlignmentCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the AlignmentCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheetControl.</param>
        /// <param name="commandName">The commandName.</param>
        public AlignmentCommand(WeltaTro spreadsheetControl, string commandName)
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
            // Alignment is disabled while shapes are selected or when the sheet protection forbids
            // formatting cells.
            if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid)
                || !GridExcelHelper.CanFormatCells(this.WeltaTro.Workbook.ActiveSheet))
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Focus goes back to the grid before listeners hear about the command, so any
            // follow-up acts on the grid.
            CommandExtensions.FocusActiveGrid(this.WeltaTro);

            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.RaiseCommandExecuted(this.CommandName);
            }

            base.OnExecute(parameter);
        }
    }
}
