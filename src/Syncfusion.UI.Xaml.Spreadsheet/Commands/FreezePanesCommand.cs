/*
 * Freezes panes of the active sheet at the current cell, with a fallback when that cell is the
 * top-left corner.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for FreezePanesCommand
    /// </summary>
    public class FreezePanesCommand : WindowCommand
    {
        public FreezePanesCommand(WeltaTro spreadsheetControl, string commandName)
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
            // At A1 nothing lies above or to the left to freeze, so the cell is moved to B2, which
            // freezes the first row and first column together. Any other current cell, such as C5,
            // is used as it is.
            if (freezeRange.Row <= 1 && freezeRange.Column <= 1)
                freezeRange = wSheet.Range[2, 2];
            freezeRange.FreezePanes();
            base.OnExecute(parameter);
        }
    }
}
