/*
 * Undoes and redoes grouping (outline) changes by saving every outline on the worksheet, not just
 * the one range. The constructor records each outline wrapper on the range's sheet: its address,
 * whether it groups rows or columns, and whether it is collapsed. Execute pushes a fresh copy of
 * the current outlines onto the other stack and ungroups every outline now on the sheet. It then
 * groups again from the saved copy, setting grid row heights or column widths to match the
 * collapsed or expanded state. Finally it refreshes both group panels and returns focus to the
 * grid.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the outlines command.
    /// </summary>
    public class HistoryOutlinesCommand : HistoryCommand
    {
        public HistoryOutlinesCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            WeltaTro = weltaTro;
            this.OutlineWrappers = new List<Outlines>();
            // The wrappers are copied to an array and cast to the implementation type to read each
            // one's direction, collapse state and range.
            var outlines = (range.Worksheet as XlsIO.Implementation.WorksheetImpl).OutlineWrappers.ToArray();
            foreach (var outline in outlines)
            {
                var wrap = (XlsIO.Implementation.OutlineWrapper)outline;
                var value = new Outlines()
                {
                    GroupBy = wrap.GroupBy, IsCollapsed = wrap.IsCollapsed, Range = wrap.OutlineRange.AddressLocal
                };
                OutlineWrappers.Add(value);
            }
        }

        /// <summary>
        /// Plain data read by CopyOutlinesFromCollection after Execute has ungrouped every outline
        /// on the sheet.
        /// </summary>
        private IList<Outlines> OutlineWrappers;

        /// <summary>
        /// Groups each saved outline again and sets grid sizes to match its collapsed or expanded
        /// state.
        /// </summary>
        private void CopyOutlinesFromCollection(XlsIO.Implementation.WorksheetImpl sheet, SpreadsheetGrid grid)
        {
            foreach (var outline in this.OutlineWrappers)
            {
                IRange range = sheet[outline.Range];
                range.Group(outline.GroupBy);
                int top = range.Row;
                // bottom and right are one past the last row or column. For example, rows 5 to 7
                // give Row 5, Rows.Length 3 and bottom 8.
                int bottom = range.Row + range.Rows.Length;
                int left = range.Column;
                int right = range.Column + range.Columns.Length;
                if (outline.IsCollapsed)
                {
                    range.CollapseGroup(outline.GroupBy);
                    switch (outline.GroupBy)
                    {
                        case ExcelGroupBy.ByRows:
                            // Collapsed rows get height 0 from top to bottom - 1, which is rows 5
                            // to 7 in that example.
                            grid.SetRowHeight(top, bottom - 1, 0);
                            break;
                        case ExcelGroupBy.ByColumns:
                            grid.SetColumnWidth(left, right - 1, 0);
                            break;
                    }
                }
                else
                {
                    sheet[outline.Range].ExpandGroup(outline.GroupBy);
                    switch (outline.GroupBy)
                    {
                        case ExcelGroupBy.ByRows:
                            // Expanded rows take their heights back from the sheet one at a time.
                            // The loop runs from top to bottom inclusive, which is rows 5 to 8 in
                            // the example.
                            for (int index = top; index <= bottom; index++)
                            {
                                grid.SetRowHeight(index, index, grid.GetRowHeightFromSheet(index));
                            }

                            break;
                        case ExcelGroupBy.ByColumns:
                            for (int index = left; index <= right; index++)
                            {
                                grid.SetColumnWidth(index, index, grid.GetColumnWidthFromSheet(index));
                            }

                            break;
                    }
                }

                // Row outlines are passed to the active grid's row group panel, and column
                // outlines to its column group panel.
                if (outline.GroupBy == ExcelGroupBy.ByRows)
                {
                    this.WeltaTro.ActiveGrid.RowGroupPanel.Group(outline.GroupBy);
                }
                else
                {
                    this.WeltaTro.ActiveGrid.ColumnGroupPanel.Group(outline.GroupBy);
                }
            }
        }

        private void ClearOutlines(XlsIO.Implementation.WorksheetImpl sheet)
        {
            foreach (var outline in sheet.OutlineWrappers)
            {
                var wrap = (XlsIO.Implementation.OutlineWrapper)outline;
                wrap.OutlineRange.Ungroup(wrap.GroupBy);
            }
        }
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryOutlinesCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryOutlinesCommand(Range, WeltaTro));
                    break;
            }

            // Execute works on the sheet of the stored range and on that sheet's grid, found in
            // GridCollection by sheet name.
            var sheet = this.Range.Worksheet as XlsIO.Implementation.WorksheetImpl;
            var grid = WeltaTro.GridCollection[sheet.Name];
            // The wrappers are copied to an array first, so the loop does not enumerate the
            // collection it is ungrouping.
            var outlines = sheet.OutlineWrappers.ToArray();
            foreach (var outline in outlines)
            {
                var wrap = (XlsIO.Implementation.OutlineWrapper)outline;
                wrap.OutlineRange.Ungroup(wrap.GroupBy);
            }
            int maximumCol = 0;
            int maximumRow = 0;
            // Because every outline was ungrouped first, outlines missing from the saved copy do
            // not survive the restore.
            this.CopyOutlinesFromCollection(sheet, grid);
            foreach (var outline in sheet.OutlineWrappers)
            {
                var wrap = (XlsIO.Implementation.OutlineWrapper)outline;
                if (wrap.GroupBy == ExcelGroupBy.ByColumns)
                {
                    if (maximumCol <= System.Convert.ToInt16(wrap.OutlineLevel.ToString()))
                        maximumCol = System.Convert.ToInt16(wrap.OutlineLevel.ToString());
                }
                else
                {
                    if (maximumRow <= System.Convert.ToInt16(wrap.OutlineLevel.ToString()))
                        maximumRow = System.Convert.ToInt16(wrap.OutlineLevel.ToString());
                }
            }

            // Both group panels are redrawn after the sheet and grid sizes are updated, and then
            // focus goes back to the grid.
            this.WeltaTro.RefreshRowGroupPanel();
            this.WeltaTro.RefreshColumnGroupPanel();
            HistoryManagerHelper.SetGridFocus(WeltaTro, grid);
            base.Execute(mode);
        }
    }

    /// <summary>
    /// One saved outline: its sheet-local address, its group direction and whether it was
    /// collapsed.
    /// </summary>
    internal class Outlines
    {
        public string Range { get; set; }
        public ExcelGroupBy GroupBy { get; set; }
        public bool IsCollapsed { get; set; }
    }
}
