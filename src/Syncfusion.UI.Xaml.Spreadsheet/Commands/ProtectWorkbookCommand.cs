using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represent command that protects workbook
    /// </summary>
    public class ProtectWorkbookCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the ProtectWorkbookCommand class.
        /// The new instance must be registered to the Commands class by the RegisterCommand method
        /// </summary>
        /// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
        /// <param name="commandName">Command name</param>
        public ProtectWorkbookCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Returns value that indicates whether the command can be executed 
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        /// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null)
                return false;
            // When no cell is current the command stays available; otherwise it is blocked while a
            // cell or a comment is being edited.
            return WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ? !WeltaTro.ActiveGrid.CurrentCell.IsEditing && !WeltaTro.Commands.IsCommentInEditing : true;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            var workbook = this.WeltaTro.Workbook;
            // Either protection flag counts as protected, so the command toggles: an unprotected
            // workbook opens the protect dialog and a protected one is unprotected.
            if (!workbook.IsCellProtection && !workbook.IsWindowProtection)
            {
                var protectWorkbookPage = new ProtectWorkbookPage(CommandName)
                {
                    WeltaTro = this.WeltaTro,
                    Title = GridResourceWrapper.ProtectWorkbookTitle
                };
                protectWorkbookPage.ShowDialog();
            }
            else
            {
                try
                {
                    // Unprotecting is tried first with an empty password, so a workbook protected
                    // without a password is unprotected at once and the executed notification is
                    // raised.
                    this.WeltaTro.Unprotect(string.Empty);
                    if (this.WeltaTro.Commands != null)
                        this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
                }
                catch
                {
                    // Any exception from the empty-password attempt is treated as meaning a
                    // password is needed, so the unprotect dialog asks for it.
                    var unProtectWorkbook = new UnprotectWorkbookPage(CommandName)
                    {
                        WeltaTro = this.WeltaTro,
                        Title = GridResourceWrapper.UnprotectWorkbookTitle
                    };
                    unProtectWorkbook.ShowDialog();
                }
            }
        }
    }
}
