namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    using System;
    using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

    /// <summary>
    /// Defines the methods and properties that are used to save the workbook in spreadsheet.
    /// </summary>
    public class FileSaveCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSaveCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">WeltaTro object.</param>
        /// <param name="commandName">Name of the command.</param>
        public FileSaveCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        protected override async void OnExecute(object parameter)
        {
            try
            {
                // Save is awaited, so a failed save is caught here.
                await this.WeltaTro.Save();
            }
            catch (Exception ex)
            {
                this.WeltaTro.DisplayMessageBox(ex.Message, MessageBoxType.OK);
            }

            if (this.WeltaTro.Commands != null)
            {
                // The executed event is raised whether or not the save succeeded.
                this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            }

            base.OnExecute(parameter);
        }
    }
}
