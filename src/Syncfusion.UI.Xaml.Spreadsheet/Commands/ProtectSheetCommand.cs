using CellRenderer = Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.UI.Xaml;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a ProtectSheetCommand.
    /// </summary>
    public class ProtectSheetCommand : FormatCommand
    {
        /// <summary>
        /// Initializes a new instance of the ProtectSheetCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet instance.</param>
        /// <param name="commandName">The command name.</param>
        public ProtectSheetCommand(WeltaTro spreadsheetControl, string commandName)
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
            if (this.WeltaTro.ActiveGrid == null)
            {
                return false;
            }
            // While a cell or comment is being edited, protection cannot be toggled.
            if (this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
                return !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;

            return true;
        }

        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;

            if (worksheet == null)
            {
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            }

            // This command toggles protection: an unprotected sheet opens the protect dialog, and
            // a protected one is unprotected.
            if (!worksheet.IsPasswordProtected)
            {
                ProtectSheetPage sheetOption = new ProtectSheetPage(CommandName)
                {
                    WeltaTro = this.WeltaTro,
                    Title = GridResourceWrapper.ProtectSheet,
                    WorkSheet = worksheet,
                };

                sheetOption.ShowDialog();
            }
            else
            {
                try
                {
                    // Tries an empty password first. If this throws, the catch asks the user for
                    // the password.
                    worksheet.Unprotect("");
                    // Protection-dependent state in the commands and the current cell is refreshed
                    // after unprotecting.
                    if (this.WeltaTro.Commands != null)
                    {
                        this.WeltaTro.Commands.OnUnProtectSheet(worksheet);
                        this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
                        this.WeltaTro.ActiveGrid.CurrentCell.OnUnProtectSheet(worksheet);
                    }
                }
                catch 
                {
                    UnprotectSheetPage page = new UnprotectSheetPage(CommandName)
                    {
                        WeltaTro = this.WeltaTro,
                        Title = GridResourceWrapper.UnProtectSheet,
                        WorkSheet = worksheet
                    };

                    page.ShowDialog();
                }
            }
            // When unprotecting succeeds with the empty password, CommandExecuted has already been
            // raised inside the try block, so it fires twice on that path.
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            }
        }
    }
}
