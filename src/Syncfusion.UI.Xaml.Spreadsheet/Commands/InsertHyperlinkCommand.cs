/*
 * Enables and runs the command that opens the hyperlink dialog. It needs an active grid, no cell
 * or comment being edited, a single selected range and either a current cell or a selected shape
 * that supports hyperlinks. Running it passes the active range through GetExpandRange and turns
 * the result into an Excel-style address. The dialog is then titled for editing when that range or
 * the selected shape already has a hyperlink, and for inserting otherwise.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Opens the hyperlink page for the active range or the selected shape.
    /// </summary>
    public class InsertHyperlinkCommand : HyperlinkCommand
    {
        public InsertHyperlinkCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // Disabled while a cell or comment is being edited and for more than one selected
            // range, since the page works on the active range only.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1 || this.WeltaTro.Commands.IsCommentInEditing || !GridExcelHelper.CanInsertHyperlink(this.WeltaTro.ActiveSheet, this.WeltaTro))
                return false;

            // With no current cell, a selected shape is the only other target, so it must support
            // hyperlinks.
            if (!this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell && !GridExcelHelper.IsShapeSupportHyperlink(this.WeltaTro.ActiveGrid))
                return false;

            return true;
        }

        protected override void OnExecute(object parameter)
        {
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            if (workSheet == null)
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");

            // The resulting address is where the title check reads existing hyperlinks from on the
            // worksheet.
            GridRangeInfo range = GridExcelHelper.GetExpandRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid);
            string address = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);

            var page = new HyperlinkPage(CommandName)
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = workSheet,
                Title = workSheet.Range[address].Hyperlinks.Count > 0 || GridExcelHelper.IsShapeContainsHyperlink(this.WeltaTro.ActiveGrid) ? GridResourceWrapper.HLink_EditWindowName : GridResourceWrapper.HLink_InsertWindowName
            };
            page.ShowDialog();
        }
    }
}
