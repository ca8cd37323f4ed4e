/*
 * Toggles an outline group of rows between collapsed and expanded, driven by an IOutlineWrapper
 * passed as the parameter. OnExecute converts the wrapper's outline range to grid coordinates and
 * picks the direction from the height of the summary-side row. It changes the group in the
 * workbook, mirrors that in the grid's row heights, scrolls to keep the group's edge in view and
 * repaints the group. Afterwards it calls the base OnExecute, refreshes the row outlines and
 * returns focus to the grid.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for GroupExpand command
    /// </summary>
    public class GroupRowExpandCommand : OutlineCommand
    {
        /// <summary>
        /// Range of the group handled by the latest OnExecute; each call overwrites it.
        /// </summary>
        private GridRangeInfo GridRange;

        // Initializes a new instance of the GroupExpand class.
        public GroupRowExpandCommand(WeltaTro WeltaTro, string commandName)
            : base(WeltaTro, commandName)
        {
        }

        // Determines whether the action of the command can be executed.
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            IOutlineWrapper wrapper = parameter as IOutlineWrapper;
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(wrapper.OutlineRange);
            var wSheet = WeltaTro.Workbook.ActiveSheet;
            var range = GridExcelHelper.ConvertGridRangeToExcelRange(GridRange, WeltaTro.ActiveGrid);
            var excelRange = wSheet[range];
            // A height above zero at the checked edge means the group is showing, so it is
            // collapsed; that edge is Bottom when the summary row sits below and Top otherwise. A
            // zero height means the group is hidden, so it is expanded.
            if ((wSheet.PageSetup.IsSummaryRowBelow && wSheet.GetRowHeight(GridRange.Bottom) > 0) || (!wSheet.PageSetup.IsSummaryRowBelow && wSheet.GetRowHeight(GridRange.Top) > 0))
            {
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(excelRange, this.WeltaTro));
                }
                excelRange.CollapseGroup(ExcelGroupBy.ByRows);
                // Sets the grid rows to zero height, then scrolls to the row after the group: a
                // group over rows 4 to 8 brings row 9 into view.
                WeltaTro.ActiveGrid.SetRowHeight(GridRange.Top, GridRange.Bottom, 0);
                WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(GridRange.Bottom + 1, 0));
            }
            else
            {
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(excelRange, this.WeltaTro));
                }
                excelRange.ExpandGroup(ExcelGroupBy.ByRows);
                for (var i = GridRange.Top; i <= GridRange.Bottom; i++)
                {
                    // Restores each row's height from the sheet one at a time, so every row gets
                    // back its own height.
                    WeltaTro.ActiveGrid.SetRowHeight(i, i, WeltaTro.ActiveGrid.GetRowHeightFromSheet(i));
                }
                WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(GridRange.Top, 0));
            }
            // Repaints the group's range after either branch.
            WeltaTro.ActiveGrid.InvalidateCell(this.GridRange, false);
            base.OnExecute(parameter);
            WeltaTro.RefreshOutlines(true, false);
            WeltaTro.ActiveGrid.Focus(FocusState.Programmatic);
        }
    }
}
