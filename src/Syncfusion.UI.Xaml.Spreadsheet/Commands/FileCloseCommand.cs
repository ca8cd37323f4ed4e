using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Defines the methods and properties that are used to close the application from spreadsheet.
    /// </summary>
    public class FileCloseCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileCloseCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">WeltaTro object.</param>
        /// <param name="commandName">Name of the command.</param>
        public FileCloseCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        protected override void OnExecute(object parameter)
        {
            var workbookImpl = this.WeltaTro.Workbook as Syncfusion.XlsIO.Implementation.WorkbookImpl;

            // The save prompt appears only when cells changed and alerts are on; otherwise the app
            // exits at once.
            if (workbookImpl.IsCellModified && this.WeltaTro.DisplayAlerts)
            {
                // ShowDialog is not awaited, so base.OnExecute below runs before the user answers.
                ShowDialog();
            }
            else
            {
                Application.Current.Exit();
            }
           
            base.OnExecute(parameter);
        }

        private async void ShowDialog()
        {
            // Choosing Cancel leaves the app open with nothing saved.
            if (await this.WeltaTro.DisplayMessageBox(Resources.GridResourceWrapper.ValidationMessage_SaveChanges, MessageBoxType.OKCancel))
            {
                await this.WeltaTro.SaveAs();
                if (this.WeltaTro.Commands != null)
                {
                    this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
                }

                // Exit waits for SaveAs to finish, and the executed event is raised here as well
                // as in base.OnExecute.
                Application.Current.Exit();
            }
        }
    }
}
