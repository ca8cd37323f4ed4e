using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public partial class FilterCommand
    {
        /// <summary>
        /// Turns the filter of the sheet on or off. On: the selection (or, for one cell, the block
        /// of filled cells around it) becomes the filtered range, its first row showing the filter
        /// buttons. Off: the filtered rows are shown again and the range has no filter any more.
        /// One undo step each.
        /// </summary>
        protected override void OnExecute(object parameter)
        {
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            if (grid == null || sheet == null)
                return;

            IRange current = sheet.AutoFilters.FilterRange;
            WeltaTro.HistoryManager.BeginTransaction("Filter");
            if (WeltaTro.HistoryManager.Enabled)
                WeltaTro.HistoryManager.Push(new HistoryFilterCellCommand(WeltaTro, sheet));
            GridRangeInfo header;
            if (current != null)
            {
                header = GridRangeInfo.Cells(current.Row, current.Column, current.Row, current.LastColumn);
                grid.RowHeights.SetHidden(current.Row + 1, current.LastRow, false);
                grid.CheckboxFilterItemsCollection.Clear();
                grid.HiddenRowsCollection.Clear();
                sheet.AutoFilters.FilterRange = null;
                grid.InvalidateCells(true);
            }
            else
            {
                GridRangeInfo range = grid.SelectedRanges.ActiveRange;
                if (range.IsEmpty || (range.IsCells && range.Height == 1 && range.Width == 1))
                    range = FormatAsTableCommand.CurrentRegion(sheet, grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
                range = GridExcelHelper.GetExpandRange(range, grid);
                IRange filterRange = sheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(range, grid)];
                sheet.AutoFilters.FilterRange = filterRange;
                header = GridRangeInfo.Cells(filterRange.Row, filterRange.Column, filterRange.Row, filterRange.LastColumn);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            grid.InvalidateCell(header, true);
            if (WeltaTro.SpreadsheetListener != null && WeltaTro.SpreadsheetListener.OnFilterToggleButtonChanged != null)
                WeltaTro.SpreadsheetListener.OnFilterToggleButtonChanged();
            base.OnExecute(parameter);
        }
    }
}
