/*
 * Restores a worksheet's outline groups for undo and redo from a snapshot taken when the command
 * is built. The snapshot holds each group's range address, direction and collapsed state. Execute
 * first pushes a fresh snapshot of the current groups onto the opposite stack. It then ungroups
 * every outline on the sheet and regroups from the stored snapshot. CopyOutlinesFromCollection
 * collapses or expands each group and sets the grid's row heights or column widths to match.
 * Finally the row and column group panels are refreshed and focus returns to the sheet's grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Interfaces;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history outline command.
    /// </summary>
    public class HistoryOutlinesCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryOutlinesCommand"/> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        public HistoryOutlinesCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            this.OutlineWrappers = new List<Outlines>();
            // The wrappers are copied into an array before the loop, and each is cast to the
            // concrete OutlineWrapper to read its GroupBy, IsCollapsed and OutlineRange.
            var outlines = (range.Worksheet as WorksheetImpl).OutlineWrappers.ToArray();
            foreach (IOutlineWrapper outlineWrapper in outlines)
            {
                OutlineWrapper wrapper = (OutlineWrapper)outlineWrapper;
                var outline = new Outlines()
                {
                    GroupBy = wrapper.GroupBy,
                    IsCollapsed = wrapper.IsCollapsed,
                    Range = wrapper.OutlineRange.AddressLocal,
                };
                this.OutlineWrappers.Add(outline);
            }
        }

        #region Properties

        /// <summary>
        /// Holds the snapshot taken in the constructor; Execute replays it but never changes it.
        /// </summary>
        private IList<Outlines> OutlineWrappers;

        #endregion

        #region Methods

        /// <summary>
        /// Regroups the sheet from the snapshot, one stored group at a time, and applies each
        /// group's collapsed or expanded state to both the worksheet and the grid.
        /// </summary>
        private void CopyOutlinesFromCollection(WorksheetImpl sheet, SpreadsheetGrid grid)
        {
            foreach (var wrapper in this.OutlineWrappers)
            {
                var outlineRange = sheet[wrapper.Range];
                outlineRange.Group(wrapper.GroupBy);
                int startIndex = outlineRange.Row;
                // The end indices are one past the range. For example, a group starting at row 3
                // that spans 4 rows gives startIndex 3 and endIndex 7.
                int endIndex = outlineRange.Row + outlineRange.Rows.Length;
                int startColumnIndex = outlineRange.Column;
                int endColumnIndex = outlineRange.Column + outlineRange.Columns.Length;

                if (wrapper.IsCollapsed)
                {
                    outlineRange.CollapseGroup(wrapper.GroupBy);
                    switch (wrapper.GroupBy)
                    {
                        case ExcelGroupBy.ByRows:
                            {
                                // A collapsed row group is hidden in the grid by giving rows
                                // startIndex through endIndex - 1 a height of 0; in the example,
                                // rows 3 to 6.
                                grid.SetRowHeight(startIndex, endIndex - 1, 0.0);
                            }

                            break;
                        case ExcelGroupBy.ByColumns:
                            {
                                grid.SetColumnWidth(startColumnIndex, endColumnIndex - 1, 0.0);
                            }

                            break;
                    }
                }
                else
                {
                    sheet[wrapper.Range].ExpandGroup(wrapper.GroupBy);
                    switch (wrapper.GroupBy)
                    {
                        case ExcelGroupBy.ByRows:
                            {
                                // When expanded, each row from startIndex through endIndex gets
                                // back the height the worksheet reports, one row at a time.
                                for (int row = startIndex; row <= endIndex; row++)
                                {
                                    grid.SetRowHeight(row, row, grid.GetRowHeightFromSheet(row));
                                }
                            }

                            break;
                        case ExcelGroupBy.ByColumns:
                            {
                                for (int column = startColumnIndex; column <= endColumnIndex; column++)
                                {
                                    // Columns are restored the same way, each one taking its width
                                    // from the worksheet.
                                    grid.SetColumnWidth(column, column, grid.GetColumnWidthFromSheet(column));
                                }
                            }

                            break;
                    }
                }

                if (wrapper.GroupBy == ExcelGroupBy.ByRows)
                {
                    // The group panel for the group's direction is told about each restored group.
                    this.WeltaTro.RowGroupPanel.Group(wrapper.GroupBy);
                }
                else
                {
                    this.WeltaTro.ColumnGroupPanel.Group(wrapper.GroupBy);
                }
            }
        }

        /// <summary>
        /// Ungroups every outline currently on the sheet, each in its own direction.
        /// </summary>
        private void ClearOutlines(WorksheetImpl sheet)
        {
            foreach (IOutlineWrapper outlineWrapper in sheet.OutlineWrappers)
            {
                OutlineWrapper wrapper = (OutlineWrapper)outlineWrapper;
                wrapper.OutlineRange.Ungroup(wrapper.GroupBy);
            }
        }

        /// <summary>
        /// Executes the specified history command mode.
        /// </summary>
        /// <param name="mode">The <see cref="CommandMode"/> mode.</param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    {
                        // The new command is built before anything changes, so it snapshots the
                        // groups as they are now and the opposite action can return to them.
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryOutlinesCommand(this.Range, this.WeltaTro));
                    }

                    break;
                case CommandMode.Redo:
                    {
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryOutlinesCommand(this.Range, this.WeltaTro));
                    }

                    break;
            }

            var sheet = this.Range.Worksheet as WorksheetImpl;
            var currentClass = this.WeltaTro.GridCollection[sheet.Name];
            // All current groups are removed before regrouping, so the groups left on the sheet
            // are only those rebuilt from the snapshot.
            foreach (IOutlineWrapper outlineWrapper in sheet.OutlineWrappers)
            {
                OutlineWrapper wrapper = (OutlineWrapper)outlineWrapper;
                wrapper.OutlineRange.Ungroup(wrapper.GroupBy);
            }
            int maxLevel = 0;
            int maxLevelForRow = 0;
            CopyOutlinesFromCollection(sheet, currentClass);
            foreach (IOutlineWrapper outlineWrapper in sheet.OutlineWrappers)
            {
                OutlineWrapper wrapper = (OutlineWrapper)outlineWrapper;
                if (wrapper.GroupBy == ExcelGroupBy.ByRows)
                {
                    if (maxLevelForRow <= Convert.ToInt16(wrapper.OutlineLevel.ToString()))
                    {
                        maxLevelForRow = Convert.ToInt16(wrapper.OutlineLevel.ToString());
                    }
                }
                else
                {
                    if (maxLevel <= Convert.ToInt16(wrapper.OutlineLevel.ToString()))
                    {
                        maxLevel = Convert.ToInt16(wrapper.OutlineLevel.ToString());
                    }
                }
            }

            // Both panels are refreshed, since the snapshot can hold row groups and column groups
            // at once.
            this.WeltaTro.RefreshRowGroupPanel();
            this.WeltaTro.RefreshColumnGroupPanel();
            // Focus is set on the grid of the sheet that owns the range.
            HistoryManagerHelper.SetGridFocus(this.WeltaTro, currentClass);
            base.Execute(mode);
        }

        #endregion
    }

    /// <summary>
    /// Represents the outline property details.
    /// </summary>
    internal class Outlines
    {
        /// <summary>
        /// Gets or sets the range address.
        /// </summary>
        /// <value>
        /// The range.
        /// </value>
        public string Range { get; set; }

        /// <summary>
        /// Gets or sets the grouping direction.
        /// </summary>
        /// <value>
        /// The grouping direction.
        /// </value>
        public ExcelGroupBy GroupBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is collapsed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is collapsed]; otherwise, <c>false</c>.
        /// </value>
        public bool IsCollapsed { get; set; }
    }
}
