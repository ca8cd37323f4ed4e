using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents outline settings command.
    /// </summary>
    public class OutlineSettingsCommand : OutlineCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutlineSettingsCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public OutlineSettingsCommand(Spreadsheet spreadsheetControl, string commandName)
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
            // Disabled while shapes are selected, then the base checks for sheet protection.
            if (this.WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes outline command
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;
            if (worksheet == null)
            {
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            }

            // The form starts from the sheet's current summary row and column placement.
            OutlineSettingsForm form = new OutlineSettingsForm
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = worksheet,
                Text = GridResourceWrapper.Settings,
                IsSummaryColumnAtRight = worksheet.PageSetup.IsSummaryColumnRight,
                IsSummaryRowBelow = worksheet.PageSetup.IsSummaryRowBelow
            };

            form.ShowDialog();

            base.OnExecute(parameter);
        }
    }
}
