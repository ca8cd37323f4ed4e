/*
 * Hides or shows whole columns for every selected range, depending on a boolean parameter, inside
 * one undoable transaction named ColumnWidth. Each range is expanded, and for each column in it an
 * undo entry covering that full column is pushed before the sheet hides or shows the column. The
 * grid's column widths are then marked hidden or visible and the columns repainted. Finally focus
 * returns to the active grid and the base OnExecute runs.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for HideColumnsCommand
    /// </summary>
    public class HideColumnsCommand : FormatCommand
    {
        public HideColumnsCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        public override bool OnCanExecute(object parameter)
        {
            // Without a workbook the base class decides. With one, the command is off when there
            // is no active sheet, when columns cannot be formatted, or when shapes are selected.
            if (this.WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            if (this.WeltaTro.Workbook.ActiveSheet == null || GridExcelHelper.CanFormatColumns(this.WeltaTro.Workbook.ActiveSheet) == false || GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("ColumnWidth");
            var wSheet = this.WeltaTro.Workbook.ActiveSheet;
            var cellVisualInfo = WeltaTro.ActiveGrid.CurrentCell;
            var count = WeltaTro.ActiveGrid.SelectedRanges.Count;
            for (var i = 0; i < count; i++)
            {
                var gridRange = WeltaTro.ActiveGrid.SelectedRanges[i];
                var expandedGridRange = GridExcelHelper.GetExpandRange(gridRange, WeltaTro.ActiveGrid);
                for (var colIndex = expandedGridRange.Left; colIndex <= expandedGridRange.Right; colIndex++)
                {
                    var range1 = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(Syncfusion.UI.Xaml.CellGrid.GridRangeInfo.Col(colIndex), WeltaTro.ActiveGrid), WeltaTro.ActiveGrid);
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        WeltaTro.HistoryManager.Push(new HistoryResizeColumnCommand(wSheet[range1], WeltaTro));
                    }
                    // The parameter must be a boxed bool: true hides the column, false shows it.
                    if ((bool)parameter)
                    {
                        wSheet.HideColumn(colIndex);
                    }
                    else
                    {
                        wSheet.ShowColumn(colIndex, true);
                    }
                }
                // Keeps the grid's own hidden state in step with the sheet over the same expanded
                // span, while the repaint below covers the unexpanded columns.
                WeltaTro.ActiveGrid.ColumnWidths.SetHidden(expandedGridRange.Left, expandedGridRange.Right, (bool)parameter);
                WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Cols(gridRange.Left, gridRange.Right), true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            CommandExtensions.FocusActiveGrid(this.WeltaTro);
            base.OnExecute(parameter);
        }
    }
}
