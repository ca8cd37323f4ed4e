using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Defines the methods and properties that are used to save the spreadsheet in different file formats.
    /// </summary>
    public class FileSaveAsCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSaveAsCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">WeltaTro object.</param>
        /// <param name="commandName">Name of the command.</param>
        public FileSaveAsCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can execute in its current state.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>
        /// If <c>true</c>, the command can be executed, otherwise <c>false</c>.
        /// </returns>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the command on save as command on clicking SaveAs toolbar option.
        /// </summary>
        /// <param name="parameter"></param>
        protected override async void OnExecute(object parameter)
        {
            try
            {
                // SaveAs is awaited, so a failed save lands in the catch below.
                await this.WeltaTro.SaveAs();
            }
            catch (System.Exception ex)
            {
                // The error box is not awaited, so the executed event is raised even when saving
                // failed.
                this.WeltaTro.DisplayMessageBox(ex.Message, MessageBoxType.OK);
            }

            // The executed event is raised only when a command collection is attached.
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            }

            base.OnExecute(parameter);
        }
    }
}
