/*
 * Collapses or expands outline groups so that the worksheet shows down to a chosen outline level,
 * in the direction chosen (rows or columns). The constructor stores the level, the direction and
 * the worksheet. OnExecute then walks the worksheet's outline wrappers in one undo transaction.
 * Groups at exactly that level are collapsed, groups at shallower levels are expanded, and deeper
 * groups are left alone. Each change in the workbook is copied into the grid's hidden state. After
 * the walk, the group panel buttons and both group panels are refreshed.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Parser.Biff_Records;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command to collapse all outline.
    /// </summary>
    public class CollapseAllGroupCommand : OutlineCommand
    {
        private IWorksheet workSheet;
        private ExcelGroupBy groupBy;
        /// <summary>
        /// Target outline level, compared with each wrapper's OutlineLevel.
        /// </summary>
        private int labelNo;
        public CollapseAllGroupCommand(Spreadsheet WeltaTro, int labelNo, ExcelGroupBy groupBy, IWorksheet workSheet)
           : base(WeltaTro, string.Empty)
        {
            this.labelNo = labelNo;
            this.groupBy = groupBy;
            this.workSheet = workSheet;
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <inheritdoc/>
        protected override void OnExecute(object parameter)
        {
            // The worksheet must be a WorksheetImpl: for any other IWorksheet the as-cast yields
            // null, and reading OutlineWrappers throws.
            List<IOutlineWrapper> outlineWrappers = (this.workSheet as WorksheetImpl).OutlineWrappers;
            // The transaction is opened only when there are wrappers, which keeps it paired with
            // the commit below; with no wrappers only the panel refresh at the end runs.
            if (outlineWrappers.Count > 0)
            {
                this.WeltaTro.HistoryManager.BeginTransaction("Collapse All Group");
                foreach (OutlineWrapper outlineWrapper in outlineWrappers)
                {
                    // Groups deeper than labelNo are skipped. For example, with labelNo 2, level-1
                    // groups are expanded, level-2 groups are collapsed and level-3 groups are
                    // untouched.
                    if (outlineWrapper.GroupBy == this.groupBy && outlineWrapper.OutlineLevel <= this.labelNo)
                    {
                        IRange outlineRange = outlineWrapper.OutlineRange;
                        // Grid coordinates of the group, used for hiding, unhiding and
                        // invalidating it.
                        GridRangeInfo range = GridExcelHelper.ConvertExcelRangeToGridRange(outlineRange);
                        if (this.groupBy == ExcelGroupBy.ByRow)
                        {
                            if (this.labelNo == outlineWrapper.OutlineLevel)
                            {
                                // The history entry is created before CollapseGroup runs, and only
                                // when history is enabled.
                                if (WeltaTro.HistoryManager.Enabled)
                                    WeltaTro.HistoryManager.Push(new History.HistoryOutlinesCommand(outlineRange, WeltaTro));
                                outlineRange.CollapseGroup(ExcelGroupBy.ByRow);
                                // The grid's row hidden state is set separately, so that it
                                // matches the collapsed group in the workbook.
                                this.WeltaTro.ActiveGrid.RowHeights.SetHidden(range.Top, range.Bottom, true);
                            }
                            else if (outlineWrapper.OutlineLevel < this.labelNo)
                            {
                                if (WeltaTro.HistoryManager.Enabled)
                                    WeltaTro.HistoryManager.Push(new History.HistoryOutlinesCommand(outlineRange, WeltaTro));
                                outlineRange.ExpandGroup(ExcelGroupBy.ByRow);
                                // Only rows with a height above 0 in the active sheet are
                                // unhidden, so rows that are still hidden in the sheet after the
                                // expand stay hidden in the grid.
                                for (int i = range.Top; i <= range.Bottom; i++)
                                {
                                    if (WeltaTro.Workbook.ActiveSheet.Range[i, 1, i, 1].RowHeight > 0)
                                        this.WeltaTro.ActiveGrid.RowHeights.SetHidden(i, i, false);
                                }
                            }
                        }
                        else
                        {
                            if (this.labelNo == outlineWrapper.OutlineLevel)
                            {
                                if (WeltaTro.HistoryManager.Enabled)
                                    WeltaTro.HistoryManager.Push(new History.HistoryOutlinesCommand(outlineRange, WeltaTro));
                                outlineRange.CollapseGroup(ExcelGroupBy.ByColumn);
                                this.WeltaTro.ActiveGrid.ColumnWidths.SetHidden(range.Left, range.Right, true);
                            }
                            else if (outlineWrapper.OutlineLevel < this.labelNo)
                            {
                                if (WeltaTro.HistoryManager.Enabled)
                                    WeltaTro.HistoryManager.Push(new History.HistoryOutlinesCommand(outlineRange, WeltaTro));
                                outlineRange.ExpandGroup(ExcelGroupBy.ByColumn);
                                for (int j = range.Left; j <= range.Right; j++)
                                {
                                    // Same rule as for rows: a column is unhidden only if its
                                    // width in the active sheet is above 0.
                                    if (WeltaTro.Workbook.ActiveSheet.Range[1, j, 1, j].ColumnWidth > 0)
                                        this.WeltaTro.ActiveGrid.ColumnWidths.SetHidden(j, j, false);
                                }
                            }
                        }
                        // Repaints the group's cells after either change.
                        WeltaTro.ActiveGrid.InvalidateCell(range, false);
                    }
                }
                // All entries pushed in the loop become one undo step named "Collapse All Group".
                this.WeltaTro.HistoryManager.CommitTransaction();
            }
            // Only the panel for the direction that was processed gets its button state refreshed;
            // after that, both group panels are redrawn.
            if (groupBy == ExcelGroupBy.ByRow)
                WeltaTro.ActiveGrid.RowGroupPanel.RefreshButtonState();
            else
                WeltaTro.ActiveGrid.ColumnGroupPanel.RefreshButtonState();
            WeltaTro.RefreshRowGroupPanel();
            WeltaTro.RefreshColumnGroupPanel();
        }
    }
}
