using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// The manager keeps the last results, position and options between calls, so repeated
    /// find-next calls with the same options step through the matches instead of searching again
    /// from the start.
    /// </summary>
    public class SearchManager : IDisposable
    {
        #region Fields
        /// <summary>
        /// Represents the Spreadsheet Control
        /// </summary>
        private WeltaTro spreadsheet;

        /// <summary>
        /// Represents the found ranges while search all or find the cells with the
        /// </summary>
        private IRange[] foundRanges;

        /// <summary>
        /// Represents the found range while the celss with specified text 
        /// </summary>
        private IRange foundRange;

        /// <summary>
        /// Represents the next position of the found range while the cells with specified text is being find
        /// </summary>
        private int findNextPosition;

        /// <summary>
        /// Represents the option to find or replace within the specific worksheet or particular workbook
        /// </summary>
        private string sheetOption;

        /// <summary>
        /// Represents the text to be found in the worksheet or the workbook
        /// </summary>
        private string findText;

        /// <summary>
        /// Represents the option to find or replace the text in the worksheet by rows or the columns
        /// </summary>
        private SearchBy searchOption;

        /// <summary>
        /// Represents the collection of the find options
        /// </summary>
        private ExcelFindType findOption = ExcelFindType.Formula;

        /// <summary>
        /// Represents the option to find the results while any particular case or the workbook
        /// </summary>
        private bool isMatchCase;

        /// <summary>
        /// Represents the option to find the results the entire cells in the worksheet or the workbook
        /// </summary>
        private bool isMatchEntireCell;
        #endregion

        #region CTORs
        /// <summary>
        /// Initializes a new instance of <see cref="SearchManager"/> class.
        /// </summary>
        /// <param name="spreadsheet">The spreadsheet control to search in.</param>
        public SearchManager(WeltaTro spreadsheet)
        {
            this.spreadsheet = spreadsheet;
        }

        #endregion
        /// <summary>
        /// Update the History Manager Commands.
        /// <param name="range"></param>
        /// </summary>
        private void UpdateHistoryManager(IRange range)
        {
            // The value returned by this conversion is discarded.
            GridExcelHelper.ConvertExcelRangeToGridRange(range);
            SpreadsheetGrid gris = spreadsheet.GridCollection[range.Worksheet.Name];
            // The key is the sheet token followed by the A1 address, for example a column-3, row-5
            // cell gives the token plus "C5". It has to match the key format of ParsedFormulas, or
            // the stored formula is not found.
            string address = FormulaHelper.GetSheetToken(gris, false) +
                             GridRangeInfo.GetAlphaLabel(range.Column) +
                             range.Row;
            var Cell = gris.Worksheet[range.Row, range.Column];
            string formula;
            if (gris.Spreadsheet.ParsedFormulas.TryGetValue(address, out formula))
            {
                // A cell with a parsed formula is recorded with that formula, and the cached
                // formula is then removed so that it does not outlive the replaced content.
                gris.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(Cell, spreadsheet, formula, address));
                gris.Spreadsheet.ParsedFormulas.Remove(address);
                if (Cell.WrapText)
                {
                    // A wrapped cell may change row height after the new text is set, so the
                    // auto-fit is recorded for undo as well.
                    gris.Spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(Cell, gris.Spreadsheet, false));
                }
            }
            else
            {
                // A cell without a stored formula is recorded with an empty formula string.
                gris.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(Cell, spreadsheet, string.Empty, address));
                if (Cell.WrapText)
                {
                    gris.Spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(Cell, gris.Spreadsheet, false));
                }
            }
        }

        /// <summary>
        /// Find all the cells in the workbook available.
        /// </summary>
        /// <param name="searchWithinOption">The search option refers to whether to search for the text within worksheet or whole workbook</param>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook</param>
        /// <param name="searchByOption">Represents the search option refers to whether to search or find the cell by rows and columns option</param>
        /// <param name="findType">Represents the finding type option like formula and values</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire </param>
        /// <returns>Returns the all the founded ranges as array</returns>
        private IRange[] FindAll(string searchWithinOption, IWorksheet worksheet, string searchText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            // The find type is compared by its enum name: Formula and Values have their own cases,
            // and any other type searches the whole sheet or workbook with the given options.
            switch (findType.ToString())
            {
                case "Formula":
                    if (matchCase && matchEntireCell)
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            // A selection larger than one cell limits the search to the selected
                            // range. A single selected cell means the whole sheet is searched.
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                // The search is run on the selected range of the active sheet,
                                // even when the worksheet argument is a different sheet.
                                foundRanges = (worksheet as WorksheetImpl).Find(spreadsheet.ActiveSheet.Range[range], searchText, ExcelFindType.Formula, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent, false);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Formula, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                        }
                        else
                            foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Formula, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                    }
                    else if (matchCase)
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                foundRanges = (worksheet as WorksheetImpl).Find(spreadsheet.ActiveSheet.Range[range], searchText, ExcelFindType.Formula, ExcelFindOptions.MatchCase, false);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Formula, ExcelFindOptions.MatchCase);
                        }
                        else
                            foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Formula, ExcelFindOptions.MatchCase);
                    }
                    else if (matchEntireCell)
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                foundRanges = (worksheet as WorksheetImpl).Find(spreadsheet.ActiveSheet.Range[range], searchText, ExcelFindType.Formula, ExcelFindOptions.MatchEntireCellContent, false);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Formula, ExcelFindOptions.MatchEntireCellContent);
                        }
                        else
                            foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Formula, ExcelFindOptions.MatchEntireCellContent);
                    }
                    else
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            // The search is only limited to the selection when the selection
                            // touches exactly one merged cell; otherwise the whole sheet is
                            // searched. When the sheet's MergedCells is null, only the selection
                            // is searched.
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                int frozen = 0;
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                if (spreadsheet.ActiveSheet.MergedCells != null)
                                {
                                    // This counts how many merged areas intersect the selection.
                                    foreach (IRange Cell in spreadsheet.ActiveSheet.MergedCells)
                                    {
                                        if (spreadsheet.ActiveSheet.Range[range].IntersectWith(Cell) != null)
                                        {
                                            frozen++;
                                        }
                                    }
                                    if (frozen == 1)
                                        foundRanges = worksheet.FindAll(searchText, ExcelFindType.Formula);
                                    else
                                        foundRanges = worksheet.Range[range].FindAll(searchText, ExcelFindType.Formula);
                                }
                                else
                                    foundRanges = worksheet.Range[range].FindAll(searchText, ExcelFindType.Formula);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Formula);
                        }
                        else foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Formula);
                    }
                    break;

                case "Values":
                    if (matchCase && matchEntireCell)
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                foundRanges = (worksheet as WorksheetImpl).Find(spreadsheet.ActiveSheet.Range[range], searchText, ExcelFindType.Values, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent, false);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Values, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                        }
                        else
                            foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Values, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                    }
                    else if (matchCase)
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                foundRanges = (worksheet as WorksheetImpl).Find(spreadsheet.ActiveSheet.Range[range], searchText, ExcelFindType.Values, ExcelFindOptions.MatchCase, false);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Values, ExcelFindOptions.MatchCase);
                        }
                        else
                            foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Values, ExcelFindOptions.MatchCase);
                    }
                    else if (matchEntireCell)
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                foundRanges = (worksheet as WorksheetImpl).Find(spreadsheet.ActiveSheet.Range[range], searchText, ExcelFindType.Values, ExcelFindOptions.MatchEntireCellContent, false);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Values, ExcelFindOptions.MatchEntireCellContent);
                        }
                        else
                            foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Values, ExcelFindOptions.MatchEntireCellContent);
                    }
                    else
                    {
                        if (searchWithinOption == "Worksheet")
                        {
                            GridRangeInfo activeRange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                            if (activeRange.Height > 1 || activeRange.Width > 1)
                            {
                                string range = GridExcelHelper.ConvertGridRangeToExcelRange(activeRange, spreadsheet.ActiveGrid);
                                foundRanges = worksheet.Range[range].FindAll(searchText, ExcelFindType.Values);
                            }
                            else
                                foundRanges = worksheet.FindAll(searchText, ExcelFindType.Values);
                        }
                        else foundRanges = worksheet.Workbook.FindAll(searchText, ExcelFindType.Values);
                    }
                    break;

                default:
                    ExcelFindOptions findOptions = (matchCase ? ExcelFindOptions.MatchCase : ExcelFindOptions.None) | (matchEntireCell ? ExcelFindOptions.MatchEntireCellContent : ExcelFindOptions.None);
                    foundRanges = searchWithinOption == "Worksheet" ? worksheet.FindAll(searchText, findType, findOptions) : worksheet.Workbook.FindAll(searchText, findType, findOptions);
                    break;
            }
            // The library returns the matches in row order. For column order they are sorted by
            // sheet tab and then by column. Because OrderBy is a stable sort, the row order is
            // kept within each column.
            if (foundRanges != null && searchByOption.ToString() == "ByColumns")
            {
                foundRanges = foundRanges.OrderBy(Sheet => Sheet.Worksheet.TabIndex).ThenBy(Col => Col.Column).ToArray();
            }
            return foundRanges;
        }

        /// <summary>
        /// Find the next cell with specfied text to the respective cell
        /// </summary>
        /// <param name="searchWithinOption">The search option refers to whether to search for the text within worksheet or whole workbook</param>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook</param>
        /// <param name="searchByOption">Represents the search option refers to whether to search or find the cell by rows and columns option</param>
        /// <param name="findType">Represents the finding type option like formula and values</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire </param>
        /// <param name="isReplace">Option to check whether the replace the worksheet</param>
        /// <returns>Returns the next range of the cell starting with the specified text</returns>
        private IRange FindNext(string searchWithinOption, IWorksheet worksheet, string searchText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell, bool isReplace = false)
        {
            // IsValueChanged returns true when every option matches the previous call, and it
            // stores the new options when any of them differ. When it returns false, the cached
            // results are rebuilt from scratch.
            bool option = IsValueChanged(searchWithinOption, searchText, searchByOption, findType, matchCase, matchEntireCell);
            if (foundRanges == null || !option)
            {
                // During a replace the position is kept, so the cycle through the matches
                // continues after the cell that was just rewritten.
                if (!isReplace) findNextPosition = -1;
                if (searchWithinOption == "Worksheet")
                    foundRanges = FindAll(worksheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
                else
                    foundRanges = FindAll(worksheet.Workbook, searchText, searchByOption, findType, matchCase, matchEntireCell);
            }
            // With no matches, the method returns null and leaves foundRange unchanged.
            if (foundRanges == null) return null;
            int row = spreadsheet.ActiveGrid.CurrentCell.RowIndex;
            int col = spreadsheet.ActiveGrid.CurrentCell.ColumnIndex;
            // A negative position means a new search. Because of this, the first result is the
            // first match after the current cell on the active sheet, and the search does not
            // simply start at index 0.
            if (findNextPosition < 0)
            {
                if (searchByOption == SearchBy.ByRows)
                {
                    // Both branches use the same row-major test: a later column on the same row,
                    // or any later row. Example: with the current cell at row 3, column 2, the
                    // cells (3,5) and (4,1) qualify, but (3,1) does not. The sheet test is a
                    // substring test on the address, so a sheet whose name contains the active
                    // sheet's name also passes.
                    foundRange = foundRanges.FirstOrDefault(range => range.Address.Contains(spreadsheet.ActiveSheet.Name) && (range.Column > col && range.Row == row || range.Row > row));
                }
                else
                {
                    foundRange = foundRanges.FirstOrDefault(range => range.Address.Contains(spreadsheet.ActiveSheet.Name) && (range.Column > col && range.Row == row || range.Row > row));
                }
                // When nothing lies after the current cell, the search wraps to the first match on
                // the active sheet.
                if (foundRange == null)
                    foundRange = foundRanges.FirstOrDefault(range => range.Address.Contains(spreadsheet.ActiveSheet.Name));
                if (foundRange != null)
                    findNextPosition = foundRanges.ToList().IndexOf(foundRange);
                else
                    foundRange = foundRanges[0];
                // findNextPosition always points one past the match just returned. Example: with
                // the match at index 2, the next call reads index 3.
                findNextPosition++;
            }
            else if (findNextPosition < foundRanges.Length)
            {
                if (isReplace)
                {
                    // In replace mode the match is chosen by its position relative to the current
                    // cell, not by findNextPosition, because replaced cells may have dropped out
                    // of the results.
                    foundRange = foundRanges.FirstOrDefault(range => range.Address.Contains(spreadsheet.ActiveSheet.Name) && (range.Column > col && range.Row == row || range.Row > row));
                    if (foundRange == null)
                    {
                        if (searchWithinOption == "Worksheet")
                            foundRanges = FindAll(worksheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
                        else
                            foundRanges = FindAll(worksheet.Workbook, searchText, searchByOption, findType, matchCase, matchEntireCell);
                        if (foundRanges != null)
                        {
                            foundRange = foundRanges.FirstOrDefault(range => range.Address.Contains(spreadsheet.ActiveSheet.Name));
                            {
                                if (foundRange != null)
                                    findNextPosition = foundRanges.ToList().IndexOf(foundRange);
                                else if (findNextPosition < foundRanges.Length)
                                    foundRange = foundRanges[findNextPosition];
                                else
                                    foundRange = foundRanges[0];
                            }
                        }
                    }
                }
                else
                {
                    // The results are searched again on every plain find-next so that edits made
                    // since the last call are seen. The stored index is then applied to the new
                    // array, which can select a different cell if the number of matches changed.
                    if (searchWithinOption == "Worksheet")
                        foundRanges = FindAll(worksheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
                    else
                        foundRanges = FindAll(worksheet.Workbook, searchText, searchByOption, findType, matchCase, matchEntireCell);
                    if (foundRanges != null)
                    {
                        if (findNextPosition < foundRanges.Length)
                            foundRange = foundRanges[findNextPosition];
                        else
                            foundRange = foundRanges[0];
                        findNextPosition++;
                    }
                }
            }
            else
            {
                // Once the position reaches the end of the results, the cycle starts again at the
                // first match.
                findNextPosition = 0;
                if (searchWithinOption == "Worksheet")
                    foundRanges = FindAll(worksheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
                else
                    foundRanges = FindAll(worksheet.Workbook, searchText, searchByOption, findType, matchCase, matchEntireCell);
                if (foundRanges != null)
                {
                    // This indexes position 0 without checking the array length, so it relies on
                    // FindAll returning null and not an empty array when there are no matches.
                    foundRange = foundRanges[findNextPosition];
                    findNextPosition++;
                }
            }
            return foundRange;
        }

        /// <summary>
        /// Replace the cell with the options specfied.
        /// </summary>
        /// <param name="searchWithinOption">The search option refers to whether to search for the text within worksheet or whole workbook</param>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook</param>
        /// <param name="replaceText">Specifies the text to be replaced</param>
        /// <param name="searchByOption">Represents the search option refers to whether to search or find the cell by rows and columns option</param>
        /// <param name="findType">Represents the finding type option like formula and values</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire </param>
        private IRange Replace(string searchWithinOption, IWorksheet worksheet, string searchText, string replaceText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            IRange range = spreadsheet.ActiveSheet.Range[spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex];
            // Only the cell under the grid's current cell is replaced; because the condition ends
            // with "range != null", it holds whenever a range was obtained, so the match-case and
            // ignore-case tests above do not by themselves decide whether the replace runs.
            if ((range.Value.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0 && !matchCase) || (range.Value.IndexOf(searchText, StringComparison.Ordinal) >= 0 & matchCase || range != null))
            {
                // The undo entry is pushed before the value changes, so the history command
                // records the cell as it was before the replace.
                if (spreadsheet.HistoryManager.Enabled)
                {
                    spreadsheet.HistoryManager.BeginTransaction("Replace");
                    this.UpdateHistoryManager(range);
                    spreadsheet.HistoryManager.CommitTransaction();
                }
                // A password-protected sheet still gets the history entry above, but its cell
                // value is left unchanged.
                if (!worksheet.IsPasswordProtected)
                {
                    // The search text is escaped so that characters such as "." or "*" match
                    // literally, and every "$" in the replacement is doubled so that Regex.Replace
                    // does not read "$1" or "$&" as a group reference. Example: replacing "a" with
                    // "$1" writes the literal "$1". RegexOptions.IgnoreCase is passed only when
                    // matchCase is not set, so with match case only the exact casing is rewritten.
                    spreadsheet.ActiveGrid.SetCellValue(range, System.Text.RegularExpressions.Regex.Replace(range.Value, Regex.Escape(searchText), replaceText.Replace("$", "$$"), matchCase ? RegexOptions.None : RegexOptions.IgnoreCase));
                }
            }
            else
                return null;
            // The search continues with isReplace set, so findNextPosition is kept and the next
            // match is looked for after the current cell, not from the start of the results.
            foundRange = FindNext(searchWithinOption, worksheet, searchText, searchByOption, findType, matchCase, matchEntireCell, true);
            return foundRange;
        }

        /// <summary>
        /// Replace all the cells in the worksheet or workbook based on their options.
        /// </summary>
        /// <param name="searchWithinOption">The search option refers to whether to search for the text within worksheet or whole workbook</param>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook</param>
        /// <param name="replaceText">Specifies the text to be replaced</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire </param>
        /// <returns>Returns all the replaced ranges</returns>
        private IRange[] ReplaceAll(string searchWithinOption, IWorksheet worksheet, string searchText, string replaceText, bool matchCase, bool matchEntireCell)
        {
            // The matches are always gathered as formulas in row order, and the same list serves
            // as the history entries and as the return value.
            foundRanges = FindAll(searchWithinOption, worksheet, searchText, SearchBy.ByRows, ExcelFindType.Formula, matchCase, matchEntireCell);
            if (foundRanges != null)
            {
                // Every cell about to change is recorded in a single transaction, so one undo
                // reverts the whole replace-all.
                if (spreadsheet.HistoryManager.Enabled)
                {
                    spreadsheet.HistoryManager.BeginTransaction("Replace All");
                    foreach (IRange range in foundRanges)
                    {
                        this.UpdateHistoryManager(range);
                    }
                    spreadsheet.HistoryManager.CommitTransaction();
                }
            }
            else
                return null;
            GridRangeInfo activerange = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
            // With a multi-cell selection on a worksheet search, only the found cells are
            // replaced, one at a time. With a single-cell selection, the whole sheet or workbook
            // is replaced by the library using the matching options.
            if (activerange.Height > 1 || activerange.Width > 1)
            {
                if (searchWithinOption == "Worksheet")
                {
                    // RangeImpl.Replace is called without the match-case or entire-cell options,
                    // so those settings do not apply to the per-cell replace.
                    foreach (IRange item in foundRanges)
                    {
                        (item as RangeImpl).Replace(searchText, replaceText);
                    }
                }
                else
                {
                    if (matchCase && matchEntireCell)
                    {
                        // This branch is only reached for a workbook search, so the worksheet test
                        // here is always false.
                        if (searchWithinOption == "Worksheet")
                            worksheet.Replace(searchText, replaceText, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                        else
                            worksheet.Workbook.Replace(searchText, replaceText, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                    }
                    else if (matchCase)
                    {
                        if (searchWithinOption == "Worksheet")
                            worksheet.Replace(searchText, replaceText, ExcelFindOptions.MatchCase);
                        else
                            worksheet.Workbook.Replace(searchText, replaceText, ExcelFindOptions.MatchCase);
                    }
                    else if (matchEntireCell)
                    {
                        if (searchWithinOption == "Worksheet")
                            worksheet.Replace(searchText, replaceText, ExcelFindOptions.MatchEntireCellContent);
                        else
                            worksheet.Workbook.Replace(searchText, replaceText, ExcelFindOptions.MatchEntireCellContent);
                    }
                    else
                    {
                        if (searchWithinOption == "Worksheet")
                            worksheet.Replace(searchText, replaceText);
                        else
                            worksheet.Workbook.Replace(searchText, replaceText);
                    }
                }
            }
            else
            {
                if (matchCase && matchEntireCell)
                {
                    if (searchWithinOption == "Worksheet")
                        worksheet.Replace(searchText, replaceText, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                    else
                        worksheet.Workbook.Replace(searchText, replaceText, ExcelFindOptions.MatchCase | ExcelFindOptions.MatchEntireCellContent);
                }
                else if (matchCase)
                {
                    if (searchWithinOption == "Worksheet")
                        worksheet.Replace(searchText, replaceText, ExcelFindOptions.MatchCase);
                    else
                        worksheet.Workbook.Replace(searchText, replaceText, ExcelFindOptions.MatchCase);
                }
                else if (matchEntireCell)
                {
                    if (searchWithinOption == "Worksheet")
                        worksheet.Replace(searchText, replaceText, ExcelFindOptions.MatchEntireCellContent);
                    else
                        worksheet.Workbook.Replace(searchText, replaceText, ExcelFindOptions.MatchEntireCellContent);
                }
                else
                {
                    if (searchWithinOption == "Worksheet")
                        worksheet.Replace(searchText, replaceText);
                    else
                        worksheet.Workbook.Replace(searchText, replaceText);
                }
            }
            // Each affected sheet is repainted once, however many of its cells changed.
            foreach (string sheetName in foundRanges.Select(sheet => sheet.Worksheet.Name).Distinct().ToArray())
            {
                spreadsheet.GridCollection[sheetName].InvalidateCells(true);
            }

            return foundRanges;
        }

        /// <summary>
        /// Check whether the specified options like search text or search options values are changed.
        /// </summary>
        /// <param name="option">Option to search or check the worksheet.</param>
        /// <param name="searchText">Specifies the text to search or find.</param>
        /// <param name="searchByOption">Specifies the options refers like whether to check rows or columns, etc.</param>
        /// <param name="findType">Specifies the find option values like formulas and values.</param>
        /// <param name="matchCase">If True, the search matches the case of the text.</param>
        /// <param name="matchEntireCell">If True, the search matches the entire cell content.</param>
        private bool IsValueChanged(string option, string searchText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            if (sheetOption == option && findText == searchText && searchOption == searchByOption && findOption == findType && isMatchCase == matchCase && isMatchEntireCell == matchEntireCell)
            {
                return true;
            }
            else
            {
                sheetOption = option;
                findText = searchText;
                searchOption = searchByOption;
                findOption = findType;
                isMatchCase = matchCase;
                isMatchEntireCell = matchEntireCell;
                return false;
            }
        }

        /// <summary>
        /// Replace the value in the cell with the specfied value base on the options.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet.</param>
        /// <param name="searchText">Specifies the text to search or find.</param>
        /// <param name="replaceText">Specifies the text to be replaced.</param>
        /// <param name="searchByOption">Specifies the options refers like whether to check rows or columns, etc</param>
        /// <param name="findType">Specifies the find option values like formulas and values</param>
        /// <param name="matchCase">If True, the search matches the case of the text.</param>
        /// <param name="matchEntireCell">If True, the search matches the entire cell content.</param>
        /// <returns>Returns the replaced range</returns>
        internal IRange Replace(IWorksheet worksheet, string searchText, string replaceText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            return Replace("Worksheet", worksheet, searchText, replaceText, searchByOption, findType, matchCase, matchEntireCell);
        }

        /// <summary>
        /// Replace the value in the workbook with the specfied value base on the options.
        /// </summary>
        /// <param name="workbook">Represents the workbook associated with the spreadsheet.</param>
        /// <param name="searchText">Specifies the text to search or find</param>
        /// <param name="replaceText">Specifies the text to be replaced</param>
        /// <param name="searchByOption">Specifies the options refers like whether to check rows or columns, etc</param>
        /// <param name="findType">Specifies the find option values like formulas and values</param>
        /// <param name="matchCase">If True, the search matches the case of the text.</param>
        /// <param name="matchEntireCell">If True, the search matches the entire cell content.</param>
        /// <returns>Returns the replaced ranges</returns>
        internal IRange Replace(IWorkbook workbook, string searchText, string replaceText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            // A workbook replace starts from the workbook's active sheet, and that sheet's
            // protection is the one checked before writing.
            return this.Replace("Workbook", workbook.ActiveSheet, searchText, replaceText, searchByOption, findType, matchCase, matchEntireCell);
        }

        /// <summary>
        /// Clear the Found Ranges
        /// </summary>
        internal void ClearFoundRanges()
        {
            foundRanges = null;
        }

        /// <summary>
        /// Check the cell value in the grid in current chage
        /// </summary>
        /// <param name="row">Row value</param>
        /// <param name="col">Column value</param>
        internal void OnGridCellClicked(int row, int col)
        {
            // The cached results are only discarded when the user clicks a cell other than the
            // current one. The next find-next then starts again from the clicked cell.
            if (spreadsheet.ActiveGrid.CurrentCell.CellRowColumnIndex != new RowColumnIndex(row, col))
            {
                findNextPosition = -1;

                this.ClearFoundRanges();
            }
        }

        /// <summary>
        /// Find all the results based on the given options.
        /// </summary>
        /// <param name="workbook">Represents the workbook associated with the spreadsheet.</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook.</param>
        /// <param name="searchByOption">Represents the search option refers to whether to search or find the cell by rows and columns option.</param>
        /// <param name="findType">Represents the finding type option like formula and values.</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not.</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire</param>
        /// <returns>Returns the founded ranges</returns>
        public IRange[] FindAll(IWorkbook workbook, string searchText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            // The workbook search uses the active sheet only as the entry point for reaching the
            // workbook.
            return this.FindAll("Workbook", workbook.ActiveSheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
        }

        /// <summary>
        /// Find all the results based on the given options.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet.</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook.</param>
        /// <param name="searchByOption">Represents the search option refers to whether to search or find the cell by rows and columns option.</param>
        /// <param name="findType">Represents the finding type option like formula and values.</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not.</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire</param>
        /// <returns>Returns the found ranges</returns>
        public IRange[] FindAll(IWorksheet worksheet, string searchText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            return this.FindAll("Worksheet", worksheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
        }

        /// <summary>
        /// Find the next option in the respective grid.
        /// </summary>
        /// <param name="workbook">Represents the workbook associated with the spreadsheet.</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook.</param>
        /// <param name="searchByOption">Represents the search option refers to whether to search or find the cell by rows and columns option.</param>
        /// <param name="findType">Represents the finding type option like formula and values.</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not.</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire.</param>
        /// <returns>Returns the next match range.</returns>
        public IRange FindNext(IWorkbook workbook, string searchText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            return this.FindNext("Workbook", workbook.ActiveSheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
        }

        /// <summary>
        /// Find the next option in the respective grid.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet.</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook.</param>
        /// <param name="searchByOption">Represents the search option refers to whether to search or find the cell by rows and columns option.</param>
        /// <param name="findType">Represents the finding type option like formula and values.</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not.</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire.</param>
        /// <returns>Returns the next match range.</returns>
        public IRange FindNext(IWorksheet worksheet, string searchText, SearchBy searchByOption, ExcelFindType findType, bool matchCase, bool matchEntireCell)
        {
            return this.FindNext("Worksheet", worksheet, searchText, searchByOption, findType, matchCase, matchEntireCell);
        }


        /// <summary>
        /// Replace the value in all cells with the specfied value base on the options.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet.</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook</param>
        /// <param name="replaceText">Specifies the text to be replaced</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire </param>
        /// <returns>Returns the replaced ranges</returns>
        public IRange[] ReplaceAll(IWorksheet worksheet, string searchText, string replaceText, bool matchCase, bool matchEntireCell)
        {
            return this.ReplaceAll("Worksheet", worksheet, searchText, replaceText, matchCase, matchEntireCell);
        }

        /// <summary>
        /// Replace the value in all cells with the specfied value base on the options.
        /// </summary>
        /// <param name="workbook">Represents the workbook associated with the spreadsheet.</param>
        /// <param name="searchText">Represents the text to find in the cells from worksheet or whole workbook</param>
        /// <param name="replaceText">Specifies the text to be replaced</param>
        /// <param name="matchCase">Represents the option to check whether the searching text alone have to be shown as a result or not</param>
        /// <param name="matchEntireCell">Represents the option to check whether the searching text alone have to be shown as a result or not on the entire </param>
        /// <returns>Returns the replaced ranges</returns>
        public IRange[] ReplaceAll(IWorkbook workbook, string searchText, string replaceText, bool matchCase, bool matchEntireCell)
        {
            return this.ReplaceAll("Workbook", workbook.ActiveSheet, searchText, replaceText, matchCase, matchEntireCell);
        }

        /// <summary>
        /// Find the formulas in the worksheet.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <returns>Returns the selected formulas in the worksheet</returns>
        public IRange[] FindFormulas(IWorksheet worksheet)
        {
            return worksheet.UsedCells.Where(cell => cell.HasFormula).ToArray();
        }

        /// <summary>
        /// Find the constant values in the worksheet.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <returns>Returns the selected constant cells in the worksheet</returns>
        public IRange[] FindConstants(IWorksheet worksheet)
        {
            // Cells with no formula and empty display text are not counted as constants, so blank
            // formatted cells are left out.
            var usedCells = worksheet.UsedCells.Where(cell => !cell.HasFormula && !string.IsNullOrEmpty(cell.DisplayText));
            return usedCells.ToArray();
        }

        /// <summary>
        /// Find the data validation in the worksheet.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <returns>Returns the selected data validation cells in the worksheet</returns>
        public IRange[] FindDataValidation(IWorksheet worksheet)
        {
            var usedCells = worksheet.UsedCells.Where(cell => cell.HasDataValidation);
            return usedCells.ToArray();
        }

        /// <summary>
        /// Find the conditional formatting in the worksheet.
        /// </summary>
        /// <param name="worksheet">Represents the worksheet associated with the spreadsheet</param>
        /// <returns>Returns the selected conditional formatting cells in the worksheet</returns>
        public IRange[] FindConditionalFormatting(IWorksheet worksheet)
        {
            List<IRange> conditionalFormattingCells = new List<IRange>();
            var worksheetImpl = worksheet as WorksheetImpl;
            // Each conditional format adds its whole address as one range. Overlapping formats
            // therefore yield overlapping ranges, and the count is of formats, not cells. The cast
            // assumes the sheet is a WorksheetImpl.
            for (int i = 0; i < worksheetImpl.ConditionalFormats.Count(); i++)
            {
                conditionalFormattingCells.Add(worksheet.Range[worksheetImpl.ConditionalFormats[i].Address]);
            }
            return conditionalFormattingCells.ToArray();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the managed references are cleared. There is nothing unmanaged to release, so
            // the finalizer path does nothing.
            if (!disposing) return;
            this.foundRange = null;
            this.foundRanges = null;
            sheetOption = null;
            findText = null;
        }
    }
}
