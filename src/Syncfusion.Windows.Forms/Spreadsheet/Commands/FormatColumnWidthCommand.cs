/*
 * Opens the column width dialog, prefilled with the current column's width, after checking that
 * the active sheet allows column formatting.
 */
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that format the column width.
    /// </summary>
    public class FormatColumnWidthCommand : FormatCommand
    {
        public FormatColumnWidthCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Without a workbook, only FormatCommand's active-grid check applies. Otherwise a missing
        /// sheet, column formatting forbidden by protection, or selected shapes disable the
        /// command.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            if (WeltaTro.Workbook.ActiveSheet == null || !Helpers.GridExcelHelper.CanFormatColumns(WeltaTro.Workbook.ActiveSheet)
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

            var width = 0.0;
            var row = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            var column = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            // The width is read only when the current cell's row and column indices are both above
            // 0; otherwise the dialog opens with 0.
            if (row > 0 && column > 0)
                width = sheet.GetColumnWidth(column);

            // The width is rounded to two decimals for display, so 8.4285 becomes 8.43.
            width = System.Math.Round(width, 2);
            FormatForm form = new FormatForm()
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = sheet,
                Text = Resources.GridResourceWrapper.ColumnWidthTitle,
                CellFormat = "ColumnWidth",
                Value = width
            };

            // ShowDialog is modal, so base.OnExecute runs only after the dialog closes.
            form.ShowDialog();
            base.OnExecute(parameter);
        }
    }
}
