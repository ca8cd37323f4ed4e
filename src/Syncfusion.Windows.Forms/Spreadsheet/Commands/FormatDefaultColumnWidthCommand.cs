/*
 * Opens the standard width dialog for the active sheet, so the sheet's default column width can be
 * changed.
 */
using System;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that changes the standard width .
    /// </summary>
    public class FormatDefaultColumnWidthCommand : FormatCommand
    {
        public FormatDefaultColumnWidthCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Disabled when there is no active grid or no active sheet, when the sheet's protection
        /// forbids column formatting, or while shapes are selected; otherwise FormatCommand
        /// decides.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.ActiveSheet == null 
                                                 || !Helpers.GridExcelHelper.CanFormatColumns(WeltaTro.Workbook.ActiveSheet)
                                                 || Helpers.GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            var sheet = WeltaTro.Workbook.ActiveSheet;
            // A missing sheet throws InvalidOperationException instead of opening the dialog
            // without a sheet.
            if (sheet == null)
            {
                throw new InvalidOperationException(this.ToString() + " ActiveWorksheet can't be null");
            }

            var form = new DefaultWidthForm()
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = sheet,
                Text = GridResourceWrapper.StandardWidth
            };

            // The dialog is modal and receives WeltaTro and the sheet; base.OnExecute runs after
            // it closes.
            form.ShowDialog();
            base.OnExecute(parameter);
        }
    }
}
