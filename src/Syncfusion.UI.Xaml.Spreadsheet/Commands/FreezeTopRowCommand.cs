/*
 * Freezes the top row of the active sheet, building the freeze cell in column 1 from the grid's
 * vertical scroll position.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for FreezeTopRowCommand
    /// </summary>
    public class FreezeTopRowCommand : WindowCommand
    {

        public FreezeTopRowCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            var wSheet = this.WeltaTro.Workbook.ActiveSheet;
            if (this.WeltaTro.CurrentCellRange == null)
                return;
            IRange freezeRange = this.WeltaTro.CurrentCellRange;
           // The freeze cell is row RowScrollLineIndex + 1, column 1. With RowScrollLineIndex 1 it
           // is Range[2, 1], which freezes row 1. For any other value FreezePanes is not called,
           // but the base OnExecute still runs.
           freezeRange = wSheet.Range[(this.WeltaTro.ActiveGrid.VisualContainer.RowScrollLineIndex) + 1, 1];
            if (this.WeltaTro.ActiveGrid.VisualContainer.RowScrollLineIndex == 1)
                freezeRange.FreezePanes();
            base.OnExecute(parameter);
        }
    }
}
