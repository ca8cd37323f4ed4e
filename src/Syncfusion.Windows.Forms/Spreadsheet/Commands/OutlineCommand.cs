using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents outline command.
    /// </summary>
    public class OutlineCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutlineCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public OutlineCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Checks whether executes on Canexecute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Returns boolean value.</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes command when called
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Does no work of its own; subclasses add the action.
            base.OnExecute(parameter);
        }
    }
}
