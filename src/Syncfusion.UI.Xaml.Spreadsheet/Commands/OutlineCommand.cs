using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a OutlineCommand.
    /// </summary>
    public class OutlineCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the OutlineCommand class.
        /// </summary>
        public OutlineCommand(WeltaTro spreadsheetControl, string commandName)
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
            // Outline commands are disabled without a grid or sheet, and on password-protected
            // sheets.
            if (this.WeltaTro.ActiveGrid == null ||
                this.WeltaTro.Workbook.ActiveSheet == null ||
                this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">
        /// <para> Custom parameter value for the current function.</para>
        /// </param>
        protected override void OnExecute(object parameter)
        {
            // This only runs the base behavior. Derived commands supply the actual outline action.
            base.OnExecute(parameter);
        }
    }
}
