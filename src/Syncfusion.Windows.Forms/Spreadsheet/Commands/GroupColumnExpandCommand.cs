/*
 * Toggles one column outline group, passed in as an IOutlineWrapper. If the column on the group's
 * summary side is visible, the group is collapsed and its grid columns are hidden. Otherwise the
 * group is expanded and each column's width is restored from the sheet. Either way a history entry
 * is pushed first, the view is scrolled, and the column outlines are refreshed.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command to expand Column.
    /// </summary>
    public class GroupColumnExpandCommand : OutlineCommand
    {
        public GroupColumnExpandCommand(Spreadsheet WeltaTro, string commandName)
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
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            // The group is converted to a grid range and back, so it can be looked up on the
            // active sheet.
            string rangeReference = GridExcelHelper.ConvertGridRangeToExcelRange(GridRange,WeltaTro.ActiveGrid);
            IRange excelSelectedRange = worksheet[rangeReference];
            // Visibility is tested on the edge column next to the summary. For example, for a
            // group over columns 3–5 with the summary on the right, a width above 0 for column 5
            // means the group collapses.
            if ((worksheet.PageSetup.IsSummaryColumnRight && worksheet.GetColumnWidth(GridRange.Right) > 0) || (!worksheet.PageSetup.IsSummaryColumnRight && worksheet.GetColumnWidth(GridRange.Left) > 0))
            {
                if (WeltaTro.HistoryManager.Enabled)
                    WeltaTro.HistoryManager.Push(new History.HistoryOutlinesCommand(excelSelectedRange, WeltaTro));
                excelSelectedRange.CollapseGroup(ExcelGroupBy.ByColumn);
                this.WeltaTro.ActiveGrid.ColumnWidths.SetHidden(GridRange.Left, GridRange.Right, true);
                // Scrolls to the column just right of the collapsed group.
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(0, GridRange.Right + 1));
            }
            else
            {
                if (WeltaTro.HistoryManager.Enabled)
                    WeltaTro.HistoryManager.Push(new History.HistoryOutlinesCommand(excelSelectedRange, WeltaTro));
                excelSelectedRange.ExpandGroup(ExcelGroupBy.ByColumn);
                for (int i = GridRange.Left; i <= GridRange.Right; i++)
                {
                    // Each column takes its own width from the sheet rather than one shared width.
                    this.WeltaTro.ActiveGrid.SetColumnWidth(i, i, this.WeltaTro.ActiveGrid.GetColumnWidthFromSheet(i));
                }
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(0, GridRange.Left));
            }
            base.OnExecute(parameter);
            // Only the column outlines are refreshed.
            this.WeltaTro.RefreshOutlines(false, true);
        }
    }
}
