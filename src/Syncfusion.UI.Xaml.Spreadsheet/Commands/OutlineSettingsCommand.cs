using CellGrid = Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.Foundation;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a OutlineSettingsCommand.
    /// </summary>
    public class OutlineSettingsCommand : OutlineCommand
    {
        /// <summary>
        ///  Initializes a new instance of the OutlineSettingsCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet instance.</param>
        /// <param name="commandName">The command name.</param>
        public OutlineSettingsCommand(WeltaTro spreadsheetControl, string commandName)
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

            // Selected shapes block the settings dialog. The base class then applies the
            // protection and null checks.
            if (this.WeltaTro.ActiveGrid == null ||
                GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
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
            IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;

            if (worksheet == null)
            {
                // Guards against a missing active sheet, which the dialog needs in order to read
                // and write its outline settings.
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            }
            // The dialog starts with the sheet's current summary row and column placement.
            OutlineSettingsPage page = new OutlineSettingsPage(CommandName)
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = worksheet,
                Title = GridResourceWrapper.Settings,
                IsSummaryColumnAtRight = worksheet.PageSetup.IsSummaryColumnRight,
                IsSummaryRowBelow = worksheet.PageSetup.IsSummaryRowBelow
            };

            page.ShowDialog();
        }
    }
}
