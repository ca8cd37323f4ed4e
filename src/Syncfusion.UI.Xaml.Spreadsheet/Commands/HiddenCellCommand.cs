/*
 * Toggles the FormulaHidden flag on every selected range of the active sheet as one undoable
 * transaction, and is unavailable while the sheet is password protected. OnExecute reads the flag
 * at the current cell, negates it and writes that single value to each selected range. Before each
 * write it pushes a HistoryHiddenCellCommand for every cell of the expanded range, and it repaints
 * that range afterwards.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for FormatHiddenCellCommand
    /// </summary>
    public class HiddenCellCommand : FormatCommand
    {
        public HiddenCellCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.Workbook.ActiveSheet.IsPasswordProtected == true)
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("HiddenCell");
            var wSheet = this.WeltaTro.Workbook.ActiveSheet;
            int row = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int col = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            // The new value comes from the current cell alone and is applied everywhere, so a
            // mixed selection becomes uniform: if the current cell's flag is false, every selected
            // cell is set to true.
            bool formulaHidden = !wSheet.Range[row, col].CellStyle.FormulaHidden;
            foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                var range = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, WeltaTro.ActiveGrid);
                var expandedGridRange = GridExcelHelper.GetExpandRange(gridRange, WeltaTro.ActiveGrid);
                var cellStyle = wSheet[range].CellStyle;
                if (cellStyle != null)
                {
                    // History is pushed only when the range has a cell style, and before the
                    // change, so each entry is created while its cell still holds the old flag.
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (var rowIndex = expandedGridRange.Top; rowIndex <= expandedGridRange.Bottom; rowIndex++)
                        {
                            for (var columnIndex = expandedGridRange.Left; columnIndex <= expandedGridRange.Right; columnIndex++)
                            {
                                WeltaTro.HistoryManager.Push(new HistoryHiddenCellCommand(wSheet.Range[rowIndex, columnIndex], WeltaTro));
                            }
                        }
                    }
                    cellStyle.FormulaHidden = formulaHidden;
                }
                WeltaTro.ActiveGrid.InvalidateCell(expandedGridRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}
