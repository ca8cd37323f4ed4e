/*
 * Hides or shows whole rows for every selected range, depending on a boolean parameter, inside one
 * undoable transaction named RowHeight. For each row of an expanded range an undo entry covering
 * that full row is pushed before the sheet hides or shows the row. The grid's row heights are then
 * marked hidden or visible and the rows repainted. Finally focus returns to the active grid and
 * the base OnExecute runs.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for HideRowsCommand
    /// </summary>
    public class HideRowsCommand : FormatCommand
    {
        public HideRowsCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        public override bool OnCanExecute(object parameter)
        {
            // Without a workbook the base class decides. With one, the command is off when there
            // is no active sheet, when rows cannot be formatted, or when shapes are selected.
            if (this.WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            if (this.WeltaTro.Workbook.ActiveSheet == null || GridExcelHelper.CanFormatRows(this.WeltaTro.Workbook.ActiveSheet) == false || GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("RowHeight");
            var wSheet = this.WeltaTro.Workbook.ActiveSheet;
            var cellVisualInfo = WeltaTro.ActiveGrid.CurrentCell;
            var count = WeltaTro.ActiveGrid.SelectedRanges.Count;
            for (var i = 0; i < count; i++)
            {
                // The selected range is expanded before the loop, so rows are processed, hidden
                // and repainted over the expanded span.
                var gridRange = GridExcelHelper.GetExpandRange(WeltaTro.ActiveGrid.SelectedRanges[i], WeltaTro.ActiveGrid);
                for (var rowIndex = gridRange.Top; rowIndex <= gridRange.Bottom; rowIndex++)
                {
                    var range1 = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(Syncfusion.UI.Xaml.CellGrid.GridRangeInfo.Row(rowIndex), WeltaTro.ActiveGrid), WeltaTro.ActiveGrid);
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        WeltaTro.HistoryManager.Push(new HistoryResizeRowCommand(wSheet[range1], WeltaTro));
                    }
                    // The parameter must be a boxed bool: true hides the row, false shows it.
                    if ((bool)parameter)
                    {
                        wSheet.HideRow(rowIndex);
                    }
                    else
                    {
                        wSheet.ShowRow(rowIndex, true);
                    }
                }
                // Keeps the grid's own hidden state in step with the sheet over the same rows.
                WeltaTro.ActiveGrid.RowHeights.SetHidden(gridRange.Top, gridRange.Bottom, (bool)parameter);
                WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Rows(gridRange.Top, gridRange.Bottom), true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            CommandExtensions.FocusActiveGrid(this.WeltaTro);
            base.OnExecute(parameter);
        }
    }
}
