/*
 * Opens the row height dialog, prefilled with the current row's height, after checking that the
 * active sheet allows row formatting.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that format the height of row.
    /// </summary>
    public class FormatRowHeightCommand : FormatCommand
    {
        public FormatRowHeightCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Disabled when there is no active grid or no active sheet, when the sheet's protection
        /// forbids row formatting, or while shapes are selected; otherwise FormatCommand decides.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.ActiveSheet == null ||  !Helpers.GridExcelHelper.CanFormatRows(WeltaTro.Workbook.ActiveSheet)
                    || Helpers.GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            var sheet = WeltaTro.Workbook.ActiveSheet;
            if (sheet == null)
            {
                throw new InvalidOperationException(this.ToString() + " ActiveWorksheet can't be null");
            }

            var height = 0.0;
            var row = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            var column = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            // The height is read only when the current cell's row and column indices are both
            // above 0; otherwise the dialog opens with 0.
            if (row > 0 && column > 0)
                height = sheet.GetRowHeight(row);

            // The height is rounded to two decimals for display, so 15.004 becomes 15.
            height = System.Math.Round(height, 2);
            FormatForm form = new FormatForm()
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = sheet,
                Text = GridResourceWrapper.RowHeightTitle,
                CellFormat = "RowHeight",
                Value = height
            };

            // ShowDialog is modal, so base.OnExecute runs only after the dialog closes.
            form.ShowDialog();
            base.OnExecute(parameter);
        }
    }

}
