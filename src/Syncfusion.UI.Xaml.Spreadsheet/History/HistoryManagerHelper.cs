/*
 * Records undo history for edits that clear or overwrite cells, on the HistoryManager stacks that
 * push onto the undo stack and empty the redo stack. OnDeletingRange wraps its work in a
 * transaction: for each selected range it removes the tables the range covers and clears array
 * formulas, then for every cell saves the old value before clearing it. PushClipBoardCommands and
 * OnRowColDeleting save values, formatting, row heights and conditional formats cell by cell
 * before the grid changes, and OnRowColDeleting also saves merged ranges. All three share
 * Spreadsheet.ParsedFormulas, keyed by sheet token, column label and row; each entry they find is
 * moved into a HistoryCellValueCommand and taken out of the dictionary. UpdateGridSelectionFrame
 * rebuilds the selection and current cell, then SetGridFocus picks the sheet's tab and focuses the
 * grid.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Controls.Navigation;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Core;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Class HistoryManagerHelper.
    /// </summary>
    public static class HistoryManagerHelper
    {
        /// <summary>
        /// Determines whether valid table range or not.
        /// </summary>
        /// <param name="worksheet">The worksheet.</param>
        /// <param name="row">The row.</param>
        /// <param name="col">The col.</param>
        /// <returns>True or false.</returns>
        internal static bool IsValidRange(IWorksheet worksheet, int row, int col)
        {
            // Only a column inside the used range is scanned, top to bottom from row 1 to the last
            // used row. For example, with a used range ending at column 5, col 3 is checked cell
            // by cell while col 7 skips straight to the row test.
            if (col <= worksheet.UsedRange.LastColumn)
                for (int i = 1; i <= worksheet.UsedRange.LastRow; i++)
                    if (!string.IsNullOrEmpty(worksheet[i, col].Value))
                        return true;

            // A row below the used range holds no values, so once the column test has failed the
            // answer is false.
            if (row > worksheet.UsedRange.LastRow)
                return false;

            // Scans the row from column 1 to the last used column; any non-empty value in either
            // the column or the row makes the range valid.
            for (int i = 1; i <= worksheet.UsedRange.LastColumn; i++)
                if (!string.IsNullOrEmpty(worksheet[row, i].Value))
                    return true;

            return false;
        }

        /// <summary>
        /// Gets the sheet based on sheet name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="WeltaTro">The weltatro.</param>
        /// <returns>SfSheetTab.</returns>
        public static SfTabItem GetTab(string name, WeltaTro WeltaTro)
        {
            // Returns the first tab whose header exactly matches the sheet name. The header is
            // cast with (string), so it must be a string or null.
            foreach (SfTabItem item in WeltaTro.ExcelTabControl.Items)
            {
                if ((string)item.Header == name)
                    return item;
            }

            // No tab has that name.
            return null;
        }

        /// <summary>
        /// Called when [deleting range].
        /// </summary>
        /// <param name="grid">The grid.</param>
        public static void OnDeletingRange(SpreadsheetGrid grid)
        {
            // The token begins every ParsedFormulas key built below, so it must match the token
            // used when those formulas were stored.
            string sheetToken = grid.GetSheetToken(true);
            // BeginTransaction throws if a transaction is already open and does nothing when
            // history is disabled; the CommitTransaction at the end follows the same rules, so the
            // two stay paired.
            grid.Spreadsheet.HistoryManager.BeginTransaction("Cell Value");

            // Each selected range is handled on its own: tables, array formulas, cell values, row
            // heights and redraw.
            foreach (GridRangeInfo range in grid.SelectedRanges)
            {
                IListObjects listObject = grid.Worksheet.ListObjects;

                if (grid.Worksheet.ListObjects.Count > 0 && listObject.Count > 0)
                {
                    // Walks the tables backwards so that RemoveAt does not shift the indexes of
                    // tables not yet visited.
                    for (int i = listObject.Count - 1; i >= 0; i--)
                    {
                        // A table is removed only when the selected range wholly contains it;
                        // tables that only partly overlap remain and keep their headers below.
                        if (range.Contains(listObject[i].Location.ConvertExcelRangeToGridRange()))
                        {
                            listObject.RemoveAt(i);
                        }
                    }
                }

                string addr = range.ConvertGridRangeToExcelRange(grid);
                // An array formula is cleared through the whole address at once, before the
                // cell-by-cell loop below.
                if (grid.Worksheet.Range[addr].HasFormulaArray)
                {
                    grid.Worksheet.Range[addr].Value = null;
                }

                // Gives the selection concrete Top, Bottom, Left and Right bounds, using the
                // grid's header counts and its row and column counts, for the loops below.
                GridRangeInfo expandRange = range.ExpandRange(grid.HeaderRows, grid.HeaderColumns, grid.RowCount, grid.ColumnCount);

                for (int rowIndex = expandRange.Top; rowIndex <= expandRange.Bottom; rowIndex++)
                {
                    bool wrapText = false;
                    // Each row's height command is pushed before that row's cell commands, and it
                    // is pushed whether or not history is enabled.
                    grid.Spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(grid.Worksheet[rowIndex, expandRange.Left, rowIndex, expandRange.Right], grid.Spreadsheet, true));

                    for (int columnIndex = expandRange.Left; columnIndex <= expandRange.Right; columnIndex++)
                    {
                        HistoryCellValueCommand cmd = null;
                        IRange cell = grid.Worksheet[rowIndex, columnIndex];

                        // The key is the sheet token, then the column's alpha label, then the row
                        // number, which is the same form used in the other two methods.
                        string key = sheetToken + GridRangeInfo.GetAlphaLabel(columnIndex) + rowIndex;

                        string value;

                        // If the cell has stored formula text, the command keeps that text so undo
                        // can restore the formula and not only its result.
                        if (grid.Spreadsheet.ParsedFormulas.TryGetValue(key, out value))
                        {
                            if (grid.Spreadsheet.HistoryManager.Enabled)
                            {
                                cmd = new HistoryCellValueCommand(grid.Worksheet[rowIndex, columnIndex], grid.Spreadsheet, value, key);
                                grid.Spreadsheet.HistoryManager.Push(cmd);
                            }

                            // The formula entry is removed even when history is disabled, because
                            // the cell is about to be cleared.
                            grid.Spreadsheet.ParsedFormulas.Remove(key);
                        }
                        else if (grid.Spreadsheet.HistoryManager.Enabled)
                        {
                            // Cells without a stored formula are recorded with an empty string as
                            // the saved text.
                            cmd = new HistoryCellValueCommand(grid.Worksheet[rowIndex, columnIndex], grid.Spreadsheet, string.Empty, key);
                            grid.Spreadsheet.HistoryManager.Push(cmd);
                        }

                        // While the sheet still has tables, a cell that is a table header keeps
                        // its value; any other cell is cleared.
                        if (listObject.Count > 0)
                        {
                            if (!TableFormatHelper.IsHeader(grid, listObject, cell))
                            {
                                cell.Value = null;
                            }
                        }
                        else
                        {
                            cell.Value = null;
                        }

                        // The wrapText flag lets a wrapped cell trigger an auto-fit only once per
                        // row, but a rotated cell triggers one each time it is met.
                        if ((cell.WrapText && !wrapText) || cell.CellStyle.Rotation > 0)
                        {
                            wrapText = true;
                            // Merged (covered) cells are skipped for auto-fit.
                            if (grid.CoveredCells.GetCoveredCell(cell.Row, cell.Column) == null)
                                grid.AutoFitRowHeight(rowIndex);
                        }

                        // Cells that depend on the cleared one are recalculated right away, and
                        // the spreadsheet's calculated-value cache is emptied after every cell.
                        grid.RecalculateDependencyCells(key);
                        grid.Spreadsheet.CalculatedValue.Clear();
                    }
                }

                // Redraws the whole expanded range once, after all of its cells have changed.
                grid.InvalidateCell(expandRange, true);
            }

            // Closes the transaction; CommitTransaction pushes the closing transaction command
            // only when no shapes are selected.
            grid.Spreadsheet.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// Pushes the clip board commands.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="range">The range.</param>
        internal static void PushClipBoardCommands(HistoryCommandBase command, GridRangeInfo range)
        {
            // When history is disabled nothing is recorded, and ParsedFormulas entries are left in
            // place.
            if (!command.WeltaTro.HistoryManager.Enabled)
            {
                return;
            }

            // The grid is found by the name of the command range's worksheet, so it need not be
            // the active grid.
            SpreadsheetGrid grid = command.WeltaTro.GridCollection[command.Range.Worksheet.Name];
            string sheetToken = grid.GetSheetToken(false);
            IRange range1;

            // The grid range's row and column numbers are used directly as worksheet cell indexes.
            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    string key = sheetToken + GridRangeInfo.GetAlphaLabel(col) + row;
                    IRange sheetRange = grid.Worksheet[row, col];
                    string value;

                    // As in OnDeletingRange, any stored formula text moves into the value command
                    // and leaves the dictionary; otherwise an empty string is saved.
                    if (grid.Spreadsheet.ParsedFormulas.TryGetValue(key, out value))
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(sheetRange, command.WeltaTro, value, key));
                        grid.Spreadsheet.ParsedFormulas.Remove(key);
                    }
                    else
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(sheetRange, command.WeltaTro, string.Empty, key));
                    }

                    // Wrap, bold, italic, lock, style, underline, strikethrough and validation
                    // commands are pushed only when the cell has that setting; format, font,
                    // alignment, number format, border, hyperlink, orientation and comment
                    // commands are pushed for every cell.
                    if (sheetRange.CellStyle.WrapText)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryWrapText(sheetRange, command.WeltaTro));
                    }

                    command.WeltaTro.HistoryManager.Push(new HistoryFormatCommand(sheetRange, command.WeltaTro));

                    if (sheetRange.CellStyle.Font.Bold)
                        command.WeltaTro.HistoryManager.Push(new HistoryBoldCommand(sheetRange, command.WeltaTro));

                    if (sheetRange.CellStyle.Font.Italic)
                        command.WeltaTro.HistoryManager.Push(new HistoryItalicCommand(sheetRange, command.WeltaTro));

                    if (command.Range[row, col].CellStyle.Locked)
                        command.WeltaTro.HistoryManager.Push(new HistoryLockCellCommand(command.Range[row, col], command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryFontCommand(sheetRange, command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryHAlignCommand(sheetRange, command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryVAlignCommand(sheetRange, command.WeltaTro));

                    if (sheetRange.BuiltInStyle != BuiltInStyles.Normal)
                        command.WeltaTro.HistoryManager.Push(new HistoryStyleCommand(sheetRange, command.WeltaTro));

                    if (sheetRange.CellStyle.Font.Underline != ExcelUnderline.None)
                        command.WeltaTro.HistoryManager.Push(new HistoryUnderlineCommand(sheetRange, command.WeltaTro));

                    if (sheetRange.CellStyle.Font.Strikethrough)
                        command.WeltaTro.HistoryManager.Push(new HistoryStrikethroughCommand(sheetRange, command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(sheetRange, command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryBorderCommand(sheetRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryHyperlinkCommand(sheetRange, command.WeltaTro));

                    if (sheetRange.HasDataValidation)
                        command.WeltaTro.HistoryManager.Push(new HistoryDataValidationCommand(sheetRange, command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryOrientationCommand(sheetRange, command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(sheetRange, command.WeltaTro));
                }

                // After a row's cells are recorded, one height command covers that row from
                // range.Left to range.Right.
                grid.Spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(grid.Worksheet[row, range.Left, row, range.Right], command.WeltaTro, false));
            }

            // Conditional formats are saved once for the whole range, after all cell and row
            // commands.
            range1 = grid.Worksheet[range.ConvertGridRangeToExcelRange(grid)];
            range1.GetConditionalFormats();

            command.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(range1, command.WeltaTro));
        }

        /// <summary>
        /// On Row and Column is Deleting.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="range">The range.</param>
        /// <param name="rangeType">possible values of rangetype</param>
        internal static void OnRowColDeleting(HistoryCommandBase command, GridRangeInfo range, GridRangeInfoType rangeType)
        {
            if (!command.WeltaTro.HistoryManager.Enabled)
            {
                return;
            }

            // A row or column delete widens the range to cover every used cell in the rows or
            // columns being removed; any other range type keeps the range as it was given.
            switch (rangeType)
            {
                case GridRangeInfoType.Rows:
                    {
                        int lastColumn = command.WeltaTro.ActiveSheet.UsedRange.LastColumn;
                        // For example, with command.Range.Row 4, range.Height 2 and a last used
                        // column of 6, the range becomes rows 4 to 5 and columns 1 to 6. An empty
                        // used range (last column below 1) still gives one column.
                        range = GridRangeInfo.Cells(
                            command.Range.Row, 1, command.Range.Row + range.Height - 1, (lastColumn < 1) ? 1 : lastColumn);
                    }

                    break;
                case GridRangeInfoType.Cols:
                    {
                        int lastRow = command.WeltaTro.ActiveSheet.UsedRange.LastRow;
                        // Columns mirror the row case: range.Left through range.Left plus Width
                        // minus 1, from row 1 to the last used row, or to row 1 if no row is used.
                        range = GridRangeInfo.Cells(1, range.Left, (lastRow < 1) ? 1 : lastRow, range.Left + range.Width - 1);
                    }

                    break;
            }

            SpreadsheetGrid grid = command.WeltaTro.GridCollection[command.Range.Worksheet.Name];
            string sheetToken = grid.GetSheetToken(true);

            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    // Unlike PushClipBoardCommands, most format commands here are pushed only when
                    // the cell has that setting, and the style group is pushed only for cells
                    // whose HasStyle is true.
                    if (command.Range[row, col].CellStyle.HasBorder)
                        command.WeltaTro.HistoryManager.Push(new HistoryBorderCommand(command.Range[row, col], command.WeltaTro));

                    command.WeltaTro.HistoryManager.Push(new HistoryOrientationCommand(command.Range[row, col], command.WeltaTro));

                    if (!string.IsNullOrEmpty(command.Range[row, col].NumberFormat))
                        command.WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(command.Range[row, col], command.WeltaTro));

                    if (command.Range[row, col].HasStyle)
                    {
                        if (command.Range[row, col].CellStyle.WrapText)
                            command.WeltaTro.HistoryManager.Push(new HistoryWrapText(command.Range[row, col], command.WeltaTro));

                        command.WeltaTro.HistoryManager.Push(new HistoryFormatCommand(command.Range[row, col], command.WeltaTro));

                        if (command.Range[row, col].CellStyle.Font.Underline != ExcelUnderline.None)
                            command.WeltaTro.HistoryManager.Push(new HistoryUnderlineCommand(command.Range[row, col], command.WeltaTro));

                        if (command.Range[row, col].CellStyle.Font.Strikethrough)
                            command.WeltaTro.HistoryManager.Push(new HistoryStrikethroughCommand(command.Range[row, col], command.WeltaTro));

                        if (command.Range[row, col].CellStyle.Font.Bold)
                            command.WeltaTro.HistoryManager.Push(new HistoryBoldCommand(command.Range[row, col], command.WeltaTro));

                        if (command.Range[row, col].CellStyle.Locked)
                            command.WeltaTro.HistoryManager.Push(new HistoryLockCellCommand(command.Range[row, col], command.WeltaTro));

                        command.WeltaTro.HistoryManager.Push(new HistoryFontCommand(command.Range[row, col], command.WeltaTro));

                        if (command.Range[row, col].CellStyle.Font.Italic)
                            command.WeltaTro.HistoryManager.Push(new HistoryItalicCommand(command.Range[row, col], command.WeltaTro));

                        command.WeltaTro.HistoryManager.Push(new HistoryHAlignCommand(command.Range[row, col], command.WeltaTro));

                        command.WeltaTro.HistoryManager.Push(new HistoryVAlignCommand(command.Range[row, col], command.WeltaTro));

                        command.WeltaTro.HistoryManager.Push(new HistoryStyleCommand(command.Range[row, col], command.WeltaTro));
                    }

                    if (command.Range[row, col].Hyperlinks.Count > 0)
                        command.WeltaTro.HistoryManager.Push(new HistoryHyperlinkCommand(command.Range[row, col], command.WeltaTro));

                    if (command.Range[row, col].HasDataValidation)
                        command.WeltaTro.HistoryManager.Push(new HistoryDataValidationCommand(command.Range[row, col], command.WeltaTro));

                    if (command.Range[row, col].Comment != null)
                        command.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(command.Range[row, col], command.WeltaTro));

                    // The value is saved last for each cell, using the same key form and
                    // ParsedFormulas move as in the other methods.
                    string key = sheetToken + GridRangeInfo.GetAlphaLabel(col) + row;
                    string value;

                    if (grid.Spreadsheet.ParsedFormulas.TryGetValue(key, out value))
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(grid.Worksheet[row, col], command.WeltaTro, value, key));
                        grid.Spreadsheet.ParsedFormulas.Remove(key);
                    }
                    else
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(grid.Worksheet[row, col], command.WeltaTro, string.Empty, key));
                    }
                }

                // The row height command is pushed after all of that row's cell commands.
                command.WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(command.Range[row, range.Left, row, range.Right], command.WeltaTro, false));
            }

            // Merged ranges that intersect the widened range are read from the active grid's
            // covered cells and copied as CoveredCellInfo items, so HistoryMergeCommand receives
            // both forms.
            GridRangeInfoList mergedRanges = command.WeltaTro.ActiveGrid.CoveredCells.Ranges.GetRangesIntersecting(range);
            List<CoveredCellInfo> mergeCells = new List<CoveredCellInfo>();
            foreach (var newRange in mergedRanges)
            {
                mergeCells.Add(new CoveredCellInfo(newRange.Top, newRange.Left, newRange.Bottom, newRange.Right));
            }

            if (command.WeltaTro.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                command.WeltaTro.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryMergeCommand(command.WeltaTro.ActiveGrid.Spreadsheet, mergedRanges, mergeCells, command.WeltaTro.ActiveGrid, command.WeltaTro.ActiveGrid));
            }

            // Conditional formats for the widened range are saved in a single command.
            IRange range1 = grid.Worksheet[range.ConvertGridRangeToExcelRange(grid)];
            range1.GetConditionalFormats();
            command.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(range1, command.WeltaTro));
        }

        /// <summary>
        /// Updates the selection frame.
        /// </summary>
        /// <param name="weltaTro">The weltatro.</param>
        /// <param name="grid">The grid.</param>
        /// <param name="gridRanges">The range infos.</param>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="columnIndex">Index of the column.</param>
        internal static void UpdateGridSelectionFrame(WeltaTro weltaTro, SpreadsheetGrid grid, IEnumerable<GridRangeInfo> gridRanges, int rowIndex, int columnIndex)
        {
            // The old selection is cleared first; if gridRanges is null, only the current cell set
            // below remains selected.
            grid.SelectionController.ClearSelection();

            if (gridRanges != null)
            {
                foreach (GridRangeInfo range in gridRanges)
                    grid.SelectionController.AddSelection(range);
            }

            // The current cell moves after the ranges are added, using the grid column at that row
            // and column.
            grid.CurrentCell.SelectCurrentCell(rowIndex, columnIndex, grid.GetGridColumn(new RowColumnIndex(rowIndex, columnIndex)));

            // Updates the spreadsheet's view of the current cell before focus is changed.
            weltaTro.RefreshCurrentCell();

            SetGridFocus(weltaTro, grid);
        }

        /// <summary>
        /// Selection is current cell.
        /// </summary>
        /// <param name="grid">The grid.</param>
        /// <returns>is current cell.</returns>
        internal static bool SelectionIsCurrentCell(this SpreadsheetGrid grid)
        {
            // A selection of two or more ranges never counts as the current cell.
            if (grid.SelectedRanges.Count > 1)
                return false;

            GridRangeInfo range = grid.SelectedRanges.ActiveRange;

            GridRangeInfo cell = GridRangeInfo.Cell(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);

            // True only when the active range is exactly the one-cell range at the current cell;
            // for example, current cell (3,2) with active range (3,2)-(4,2) gives false.
            return (range == cell) ? true : false;
        }

        /// <summary>
        /// Sets the grid focus.
        /// </summary>
        /// <param name="weltaTro">The weltatro.</param>
        /// <param name="grid">The grid.</param>
        internal static async void SetGridFocus(WeltaTro weltaTro, SpreadsheetGrid grid)
        {
            // Selects the tab named after the grid's sheet; GetTab gives null if no tab has that
            // name.
            weltaTro.SelectedTabItem = GetTab(grid.Worksheet.Name, weltaTro);

            // Focus is queued on the grid's dispatcher at Low priority, so it runs later rather
            // than during this call.
            await grid.Dispatcher.RunAsync(CoreDispatcherPriority.Low, () =>
            {
                grid.Focus(FocusState.Programmatic);
            });
        }
    }
}
