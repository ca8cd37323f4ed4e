using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class for ConditionalFormattingCommand.
    /// </summary>
    public class ConditionalFormattingCommand : CommandBase
    {
        /// <summary>
        /// Constructor for conditional formatting command.
        /// </summary>
        /// <param name="spreadsheetControl">weltaTro.</param>
        /// <param name="commandName">Name of the command.</param>
        public ConditionalFormattingCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {

        }

        #region Overrides
        /// <summary>
        /// Conditional formatting can execute method.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        /// <returns>True  if it can apply conditional formatting.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Shapes in the selection, or a sheet whose cells may not be formatted, disable every
            // conditional-formatting command that derives from this class.
            if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || !GridExcelHelper.CanFormatCells((this.WeltaTro.Workbook.ActiveSheet)))
            {
                return false;
            }
            // The base check runs only after both formatting checks have passed.
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Derived commands call this after committing their own history transaction.
            base.OnExecute(parameter);
        }
        #endregion
    }
}
