/*
 * Freezes the first column of the active sheet, building the freeze cell in row 1 from the grid's
 * horizontal scroll position.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for FreezeFirstColumnCommand
    /// </summary>
    public class FreezeFirstColumnCommand : WindowCommand
    {

        public FreezeFirstColumnCommand(WeltaTro spreadsheetControl, string commandName)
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
            // The current cell only serves the null check above; the freeze cell is row 1, column
            // ColScrollLineIndex + 1. With ColScrollLineIndex 1 it is Range[1, 2], which freezes
            // column 1. For any other value FreezePanes is not called, though the base OnExecute
            // still runs.
            freezeRange = wSheet.Range[1, (this.WeltaTro.ActiveGrid.VisualContainer.ColScrollLineIndex) + 1];
            if (this.WeltaTro.ActiveGrid.VisualContainer.ColScrollLineIndex == 1)
                freezeRange.FreezePanes();
            base.OnExecute(parameter);
        }
    }
}
