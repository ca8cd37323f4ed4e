/*
 * Applies one outline level to the row or column groups of a worksheet. Groups at exactly that
 * level are collapsed and hidden in the grid, while groups at lower levels are expanded and their
 * rows or columns shown again. The worksheet, orientation and level are fixed when the command is
 * built. OnExecute then walks the worksheet's outline wrappers, filtering them by orientation and
 * level, and pushes a history entry before each change, all inside one transaction. Afterwards the
 * matching group panel refreshes its buttons and layout, and focus returns to the active grid.
 */
using System;
using System.Collections.Generic;
using Syncfusion.XlsIO.Parser.Biff_Records;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the collapse all group command
    /// </summary>
    public class CollapseAllGroupCommand : OutlineCommand
    {
        /// <summary>
        /// This is the worksheet whose outline wrappers are read; OnExecute casts it to
        /// WorksheetImpl.
        /// </summary>
        private IWorksheet workSheet;
        /// <summary>
        /// Only groups with this orientation are touched, and it also decides whether the row or
        /// the column group panel is refreshed at the end.
        /// </summary>
        private ExcelGroupBy groupBy;
        /// <summary>
        /// Groups at this level collapse, groups below it expand, and groups above it are left
        /// alone. With level 2, a level-1 group expands, a level-2 group collapses and a level-3
        /// group is skipped.
        /// </summary>
        private int labelNo;
        /// <summary>
        /// Initializes a new instance of the CollapseAllGroupCommand class.
        /// </summary>
        /// <param name="WeltaTro">The spreadsheetControl.</param>
        /// <param name="labelNo">The outline level.</param>
        /// <param name="groupBy">The group orientation.</param>
        /// <param name="workSheet">The worksheet.</param>
        public CollapseAllGroupCommand(WeltaTro WeltaTro, int labelNo, ExcelGroupBy groupBy, IWorksheet workSheet)
            : base(WeltaTro, string.Empty)
        {
            this.labelNo = labelNo;
            this.groupBy = groupBy;
            this.workSheet = workSheet;
        }

        /// <summary>
        /// Check whether the command can be executed.
        /// </summary>
        /// <param name="parameter">parameter</param>
        /// <returns>Return false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            List<IOutlineWrapper> outlineList = (this.workSheet as WorksheetImpl).OutlineWrappers;
            // With no outline wrappers no transaction is opened, but the group panel is still
            // refreshed and focus still moves to the grid.
            if (outlineList.Count > 0)
            {
                this.WeltaTro.HistoryManager.BeginTransaction("Collapse All Group");
                foreach (OutlineWrapper outlineWrapper in outlineList)
                {
                    var outlineWrap = outlineWrapper;
                    // Groups deeper than labelNo fail this test and keep their current state.
                    if (outlineWrap.GroupBy == groupBy && outlineWrap.OutlineLevel <= labelNo)
                    {
                        var range = outlineWrap.OutlineRange;
                        // The grid range supplies the row or column indexes whose hidden state is
                        // set in the grid, which is kept apart from the worksheet's own outline
                        // state.
                        var gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(range);

                        if (groupBy == ExcelGroupBy.ByRows)
                        {
                            if (labelNo == outlineWrap.OutlineLevel)
                            {
                                if (this.WeltaTro.HistoryManager.Enabled)
                                {
                                    this.WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(range, this.WeltaTro));
                                }
                                range.CollapseGroup(ExcelGroupBy.ByRows);
                                // The whole group span is hidden in the grid to match the collapse
                                // done in the worksheet.
                                this.WeltaTro.ActiveGrid.RowHeights.SetHidden(gridRange.Top, gridRange.Bottom, true);
                            }
                            else if (outlineWrap.OutlineLevel < labelNo)
                            {
                                if (this.WeltaTro.HistoryManager.Enabled)
                                {
                                    this.WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(range, this.WeltaTro));
                                }
                                range.ExpandGroup(ExcelGroupBy.ByRows);
                                // After expanding, only rows whose worksheet height is above zero
                                // are unhidden, so a row with height 0 stays hidden. Grid row
                                // indexes are used directly as worksheet row indexes.
                                for (int rowIndex = gridRange.Top; rowIndex <= gridRange.Bottom; rowIndex++)
                                {
                                    if (this.WeltaTro.Workbook.ActiveSheet.Range[rowIndex, 1, rowIndex, 1].RowHeight > 0)
                                    {
                                        this.WeltaTro.ActiveGrid.RowHeights.SetHidden(rowIndex, rowIndex, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (labelNo == outlineWrap.OutlineLevel)
                            {
                                if (this.WeltaTro.HistoryManager.Enabled)
                                {
                                    this.WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(range, this.WeltaTro));
                                }
                                // This mirrors the row case: the group is collapsed in the
                                // worksheet and its column span is hidden in the grid.
                                range.CollapseGroup(ExcelGroupBy.ByColumns);
                                this.WeltaTro.ActiveGrid.ColumnWidths.SetHidden(gridRange.Left, gridRange.Right, true);
                            }
                            else if (outlineWrap.OutlineLevel < labelNo)
                            {
                                if (this.WeltaTro.HistoryManager.Enabled)
                                {
                                    this.WeltaTro.HistoryManager.Push(new HistoryOutlinesCommand(range, this.WeltaTro));
                                }
                                range.ExpandGroup(ExcelGroupBy.ByColumns);
                                // The same rule applies to columns: only columns whose worksheet
                                // width is above zero are shown again.
                                for (int columnIndex = gridRange.Left; columnIndex <= gridRange.Right; columnIndex++)
                                {
                                    if (this.WeltaTro.Workbook.ActiveSheet.Range[1, columnIndex, 1, columnIndex].ColumnWidth > 0)
                                    {
                                        this.WeltaTro.ActiveGrid.ColumnWidths.SetHidden(columnIndex, columnIndex, false);
                                    }
                                }
                            }
                        }
                        // Each matched group is redrawn once, whichever branch ran.
                        this.WeltaTro.ActiveGrid.InvalidateCell(gridRange, false);
                    }
                }
                this.WeltaTro.HistoryManager.CommitTransaction();
            }
            // The panel is chosen by orientation and refreshed even when no group matched, so its
            // buttons and layout follow the current outline state.
            var panel = groupBy == ExcelGroupBy.ByRows ? this.WeltaTro.RowGroupPanel : this.WeltaTro.ColumnGroupPanel;
            panel.RefreshButtonState();
            panel.InvalidateMeasure();
            base.OnExecute(parameter);
            // Focus moves back to the grid only after base.OnExecute has run.
            this.WeltaTro.ActiveGrid.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }
    }
}
