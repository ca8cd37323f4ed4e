/*
 * Toggles one row outline group, passed in as an IOutlineWrapper. If the row on the group's
 * summary side has a height above 0, the group is collapsed and its grid rows get height 0.
 * Otherwise the group is expanded and each row's height is restored from the sheet. A history
 * entry is pushed before either change. The view is then scrolled, the group is repainted, and the
 * row outlines are refreshed.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command to expand row.
    /// </summary>
    public class GroupRowExpandCommand : OutlineCommand
    {
        public GroupRowExpandCommand(Spreadsheet WeltaTro, string commandName)
            : base(WeltaTro, commandName)
        {
        }

        /// <summary>
        /// Grid range of the group handled by the latest execution; it is overwritten on every
        /// call.
        /// </summary>
        GridRangeInfo GridRange;
        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <inheritdoc/>
        protected override void OnExecute(object parameter)
        {
            // The parameter must be an IOutlineWrapper; for anything else wrapper is null and the
            // next line throws.
            IOutlineWrapper wrapper = parameter as IOutlineWrapper;
            GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(wrapper.OutlineRange);
            string rangeReference = GridExcelHelper.ConvertGridRangeToExcelRange(GridRange,WeltaTro.ActiveGrid);
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            IRange excelSelectedRange = worksheet[rangeReference];
            // The summary-side edge row decides the action. For example, for a group over rows 4–8
            // with the summary below, a height above 0 for row 8 means the group collapses.
            if ((worksheet.PageSetup.IsSummaryRowBelow && worksheet.GetRowHeight(GridRange.Bottom) > 0) || (!worksheet.PageSetup.IsSummaryRowBelow && worksheet.GetRowHeight(GridRange.Top) > 0))
            {
                //collapse
                if (WeltaTro.HistoryManager.Enabled)
                    WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(excelSelectedRange, WeltaTro));
                excelSelectedRange.CollapseGroup(ExcelGroupBy.ByRow);
                // Rows are hidden in the grid by setting their height to 0 for the whole range.
                this.WeltaTro.ActiveGrid.SetRowHeight(GridRange.Top, GridRange.Bottom, 0);
                // Scrolls to the row just below the collapsed group.
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(GridRange.Bottom + 1, 0));
            }
            else
            {
                //expand
                if (WeltaTro.HistoryManager.Enabled)
                    WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(excelSelectedRange, WeltaTro));
                excelSelectedRange.ExpandGroup(ExcelGroupBy.ByRow);
                for (int i = GridRange.Top; i <= GridRange.Bottom; i++)
                {
                    // Each row takes its own height from the sheet, so rows keep their different
                    // heights.
                    this.WeltaTro.ActiveGrid.SetRowHeight(i, i, this.WeltaTro.ActiveGrid.GetRowHeightFromSheet(i));
                }
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(GridRange.Top, 0));
            }
            this.WeltaTro.ActiveGrid.InvalidateCell(GridRange, false);
            base.OnExecute(parameter);
            // Only the row outlines are refreshed.
            this.WeltaTro.RefreshOutlines(true, false);
        }
    }
}
