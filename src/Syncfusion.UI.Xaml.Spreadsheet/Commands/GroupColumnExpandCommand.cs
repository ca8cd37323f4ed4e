/*
 * Toggles an outline group of columns between collapsed and expanded, driven by an IOutlineWrapper
 * passed as the parameter. OnExecute converts the wrapper's outline range to grid coordinates and
 * picks the direction from the width of the summary-side column. It changes the group in the
 * workbook, mirrors that in the grid's column widths and scrolls to keep the group's edge in view.
 * After either branch it calls the base OnExecute, refreshes the column outlines and returns focus
 * to the grid.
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
    public class GroupColumnExpandCommand : OutlineCommand
    {
        /// <summary>
        /// Range of the group handled by the latest OnExecute; each call overwrites it.
        /// </summary>
        private GridRangeInfo GridRange;

        // Initializes a new instance of the GroupExpand class.
        public GroupColumnExpandCommand(WeltaTro WeltaTro, string commandName)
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
            // A width above zero at the checked edge means the group is showing, so it is
            // collapsed; that edge is Right when the summary column sits on the right and Left
            // otherwise. A zero width means the group is hidden, so it is expanded.
            if ((wSheet.PageSetup.IsSummaryColumnRight && wSheet.GetColumnWidth(GridRange.Right) > 0) || (!wSheet.PageSetup.IsSummaryColumnRight && wSheet.GetColumnWidth(GridRange.Left) > 0))
            {
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(excelRange, this.WeltaTro));
                }
                excelRange.CollapseGroup(ExcelGroupBy.ByColumns);

                // Hides the columns in the grid as well, then scrolls to the column after the
                // group: a group over columns 3 to 5 brings column 6 into view.
                WeltaTro.ActiveGrid.ColumnWidths.SetHidden(GridRange.Left, GridRange.Right, true);
                WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(0, GridRange.Right + 1));
            }
            else
            {
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(excelRange, this.WeltaTro));
                }
                excelRange.ExpandGroup(ExcelGroupBy.ByColumns);
                for (var i = GridRange.Left; i <= GridRange.Right; i++)
                {
                    // Restores each column's width from the sheet one at a time, so every column
                    // gets back its own width.
                    WeltaTro.ActiveGrid.SetColumnWidth(i, i, WeltaTro.ActiveGrid.GetColumnWidthFromSheet(i));
                }
                WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(0, GridRange.Left));
            }
            base.OnExecute(parameter);
            WeltaTro.RefreshOutlines(false, true);
            WeltaTro.ActiveGrid.Focus(FocusState.Programmatic);
        }
    }
}
