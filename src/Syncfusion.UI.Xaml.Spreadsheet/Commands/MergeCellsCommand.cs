/*
 * Merges, merges across, merges and centers, or resets the selection of the active grid, keeping
 * the grid's covered cells and the worksheet's merged ranges in step. OnCanExecute blocks the
 * command when shapes are selected, the sheet is protected, the active range overlaps another
 * selection, or the active range meets a table. OnExecute hands the option string to MergeCells.
 * MergeCells first asks CanMerge for a confirmation on each selected range, then removes every
 * existing merge that touches the selection, records cell values for undo, and applies the chosen
 * option. The changes of one run sit inside a single history transaction.
 */
using System.Collections.Generic;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using System.Threading.Tasks;
using Syncfusion.XlsIO;
using System.Linq;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a MergeCellsCommand.
    /// </summary>
    public class MergeCellsCommand : AlignmentCommand
    {
        public static bool secondtime = false;

        /// <summary>
        /// Initializes a new instance of the MergeCellsCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet instance.</param>
        /// <param name="commandName">The command name.</param>
        public MergeCellsCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }
        /// <summary>
        /// Called to determine whether the command can execute.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        /// <returns>True if the command can be executed; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // With no active grid the checks are skipped and the command reports that it can run.
            if (this.WeltaTro.ActiveGrid != null)
            {
                GridRangeInfo activerange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                // Selected shapes, a password-protected sheet, or an active range that intersects
                // another selected range each disable merging.
                if (Syncfusion.UI.Xaml.Spreadsheet.Helpers.GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid)||
                    this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected|| this.FindSelectionOverlapped(activerange))
                    return false;
                // The table test runs only when the sheet has list objects; a selection that
                // touches a table cannot be merged.
                if (this.WeltaTro.Workbook.ActiveSheet.ListObjects.Count > 0)
                {
                    var retVal = Helpers.TableFormatHelper.IsRangeIntersectWithTable(
                        this.WeltaTro, activerange);
                    if (retVal)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">
        /// <para>Custom parameter value for the current function.</para>
        /// <para>Parameter can be of type <c>MergeOptions</c> </para>
        /// </param>
        protected override void OnExecute(object parameter)
        {
            // A null or empty parameter skips the merge but still refreshes and calls the base.
            // MergeCells is async void, so control comes back here at its first awaited
            // confirmation dialog, and the lines below can run before the merge has finished.
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                this.MergeCells(parameter.ToString());
            }
            this.WeltaTro.RefreshCurrentCell();

            base.OnExecute(parameter);
        }
        
        /// <summary>
        /// Reports whether any other selected range intersects the active one. With one range or
        /// none there is nothing to compare, so the result is false. The inequality test skips the
        /// active range itself.
        /// </summary>
        private bool FindSelectionOverlapped(GridRangeInfo activerange)
        {
            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
                foreach (GridRangeInfo selectedrange in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    if (selectedrange != activerange && selectedrange.IntersectsWith(activerange))
                        return true;
                }
            else
                return false;
            return false;
        }

        /// <summary>
        /// Counting stops at the second non-empty cell, so a range with one value or none merges
        /// without a prompt. Cancel on the OK/Cancel message returns false; OK, or no prompt at
        /// all, returns true.
        /// </summary>
        private async Task<bool> CanMerge(IRange range)
        {
            int count = 0;
            bool isValueAvailable = false;
            foreach (IRange cell in range.Cells)
            {
                if (!string.IsNullOrEmpty(cell.Value))
                    count++;
                if (count > 1)
                {
                    isValueAvailable = true;
                    break;
                }
            }

            if (isValueAvailable)
            {
                var confirmation = await WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeAndCenter, Helpers.MessageBoxType.OKCancel);
                if (!confirmation)
                    return false;
            }
            return true;
        }

        private async void MergeCells(string MergeOptions)
        {
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            var grid = WeltaTro.ActiveGrid;
            if (WeltaTro.HasSelectedRange)
            {
                WeltaTro.HistoryManager.BeginTransaction("Merge Cells");
                // The confirmation is asked for every selected range before anything changes, so a
                // cancel leaves the existing merges and the parsed formulas as they were.
                foreach (var checkRange in grid.SelectedRanges)
                {
                    // A cancel on any range closes the transaction begun above and leaves the
                    // method before any grid or worksheet change.
                    if (!await CanMerge(worksheet.Range[Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(checkRange, grid)]))
                    {
                        WeltaTro.HistoryManager.CommitTransaction();
                        return;
                    }
                }
                // Collects every existing covered range that intersects any selected range.
                // MergeAndCenter later tests this list for all selections, and the history merge
                // entry keeps it for undo.
                var intersectedRanges = new List<GridRangeInfo>();
                foreach (var selectedrange in grid.SelectedRanges)
                {
                    intersectedRanges.AddRange(grid.CoveredCells.Ranges.Where(info => info.IntersectsWith(selectedrange)));
                }
                var coveredlist = (from intersectedRange in intersectedRanges where intersectedRange != null select intersectedRange);
                // Each touching merge is removed from the grid row by row, using the covered cell
                // found at the range's left column. It is then unmerged in the worksheet, so both
                // agree before new merges are added.
                foreach (var info in coveredlist)
                {
                    for (int i = info.Top; i <= info.Bottom; i++)
                    {
                        var covered = grid.CoveredCells.GetCoveredCell(i, info.Left);
                        grid.CoveredCells.Remove(covered);
                    }
                    var range = Syncfusion.UI.Xaml.Spreadsheet.Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(info, grid);
                    worksheet.Range[range].UnMerge();
                }

                foreach (var selectedRange in grid.SelectedRanges)
                {
                    var range = Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, grid);
                    // The expanded range drives the cell loops and the new covered cells, while
                    // the worksheet calls use the address string converted from the selection.
                    var expandedRange = Helpers.GridExcelHelper.GetExpandRange(selectedRange, grid);
                    for (var i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                    {
                        for (var j = expandedRange.Left; j <= expandedRange.Right; j++)
                        {
                            var cell = worksheet[i, j];
                            // The key joins the sheet token, the column's letter label and the row
                            // number, so a cell whose column label is B in row 4 is looked up as
                            // the token followed by B4.
                            var id = FormulaHelper.GetSheetToken(grid, false) +Syncfusion.UI.Xaml.CellGrid.GridRangeInfo.GetAlphaLabel(j) + i;
                            string formula;
                            // A cached formula is pushed to history so undo can put it back, and
                            // is then dropped from the cache. Cells without one get an empty-value
                            // history entry, so with history on every cell of the expanded range
                            // is recorded.
                            if (grid.Spreadsheet.ParsedFormulas.TryGetValue(id, out formula))
                            {
                                if (grid.Spreadsheet.HistoryManager.Enabled)
                                {
                                    WeltaTro.HistoryManager.Push(
                                        new HistoryCellValueCommand(grid.Worksheet[i, j],
                                        grid.Spreadsheet, formula,id));

                                }
                                grid.Spreadsheet.ParsedFormulas.Remove(id);
                                
                            }
                            else if (grid.Spreadsheet.HistoryManager.Enabled)
                            {
                                WeltaTro.HistoryManager.Push(
                                  new HistoryCellValueCommand(grid.Worksheet[i, j],
                                   grid.Spreadsheet,string.Empty, id));
                            }
                        }
                    }
                    List<CoveredCellInfo> coveredCells = new List<CoveredCellInfo>();

                    // An option string that matches no case adds no merge here, yet the unmerge
                    // above and the history merge entry below still apply.
                    switch (MergeOptions)
                    {
                        case "MergeAndCenter":
                            // Merge and center acts as a toggle. When the selection already
                            // touched a merge, that merge was removed above and only the alignment
                            // goes back to general. Otherwise one covered cell spans the expanded
                            // range, and the worksheet range is merged and centered. The test uses
                            // the list gathered for all selections, not only this one.
                            if (intersectedRanges.Count == 0)
                            {
                                var info = new Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo(expandedRange.Top, expandedRange.Left, expandedRange.Bottom, expandedRange.Right);
                                coveredCells.Add(info);
                                grid.CoveredCells.Add(info);
                                worksheet.Range[range].Merge(true);
                                worksheet.Range[range].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                            }
                            else
                            {
                                worksheet.Range[range].HorizontalAlignment = ExcelHAlign.HAlignGeneral;
                            }
                            break;
                        case "MergeAcross":
                            // Each row becomes its own one-row merge, so a selection three rows
                            // tall and four columns wide gives three merges of four cells each.
                            for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                            {
                                var info = new Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo(row, expandedRange.Left, row, expandedRange.Right);
                                coveredCells.Add(info);
                                grid.CoveredCells.Add(info);
                                worksheet.Range[row, selectedRange.Left, row, selectedRange.Right].Merge(true);
                            }
                            break;
                        // This makes the same single merge as merge and center, but without the
                        // toggle test or any alignment change.
                        case "MergeCells":
                            {
                                var info = new Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo(expandedRange.Top, expandedRange.Left, expandedRange.Bottom, expandedRange.Right);
                                coveredCells.Add(info);
                                grid.CoveredCells.Add(info);
                                worksheet.Range[range].Merge(true);
                                break;
                            }
                        // The unmerge itself happened above; this case only sets horizontal center
                        // and bottom vertical alignment.
                        case "UnMerge":
                            {
                                worksheet.Range[range].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                                worksheet.Range[range].VerticalAlignment = ExcelVAlign.VAlignBottom;
                            }
                            break;
                    }
                    // The entry holds the removed ranges and the added covered cells, so undo can
                    // swap them back.
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        WeltaTro.HistoryManager.Push(
                            new HistoryMergeCommand(WeltaTro, intersectedRanges, coveredCells, grid, grid));
                    }
                    this.WeltaTro.ActiveGrid.CurrentCell.Refresh();
                    // Redraws the expanded range so covered cells render with their new span.
                    grid.InvalidateCell(expandedRange, true);

                    range = null;
                    expandedRange = null;
                    coveredCells = null;
                }
                // Closes the transaction after the last selected range, grouping all cell and
                // merge entries from this run.
                WeltaTro.HistoryManager.CommitTransaction();
                intersectedRanges = null;
            }
            else
            {
                // Without a selected range the command only centers the current cell. The address
                // is the cell's column label followed by its row.
                int activerow = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
                int activecolumn = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
                var rangeAdrress = Syncfusion.UI.Xaml.CellGrid.GridRangeInfo.GetAlphaLabel(activecolumn) + activerow;
                if (WeltaTro.HistoryManager.Enabled)
                {
                    // The alignment history entry is pushed before the alignment is set.
                    WeltaTro.HistoryManager.Push(
                            new HistoryHAlignCommand(worksheet.Range[rangeAdrress], WeltaTro));
                }
                worksheet.Range[rangeAdrress].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                grid.InvalidateCell(CellGrid.GridRangeInfo.Cell(activerow, activecolumn), true);
                grid.InvalidateVisual(true);
            }
            // Both paths reach this point, but the cancel return above skips the name box update
            // and the refocus.
            WeltaTro.FormulaBar.UpdateNameBox();
            CommandExtensions.FocusActiveGrid(WeltaTro);

        }
    }
}
