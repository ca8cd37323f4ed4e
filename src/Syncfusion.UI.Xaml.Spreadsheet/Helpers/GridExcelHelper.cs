/*
 * Converts between grid ranges (GridRangeInfo), Excel address strings and XlsIO IRange objects,
 * and builds on those conversions for hyperlink navigation, comment, hyperlink and array-formula
 * checks, worksheet protection gates and message dialogs. Address strings are parsed into 1-based
 * row and column numbers by RowIndex and ColumnIndex, then wrapped as GridRangeInfo.Cells. Grid
 * ranges go the other way through ConvertGridRangeToExcelRange, whose output feeds
 * IsRangeContainsHyperlink, IsRangeContainsComment and CanModifyArrayFormula. OpenHyperlink raises
 * the grid's CellRequestNavigate event before launching anything, so a handler returning true
 * takes over navigation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO.Parser.Biff_Records;
using Syncfusion.XlsIO.Implementation.Shapes;
using Windows.UI.Xaml.Media.Imaging;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.System;
using System.Text.RegularExpressions;
using Windows.Storage;
using Windows.UI.Popups;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represent the Spreadsheet grid helper
    /// </summary>
    public static class GridExcelHelper
    {
        /// <summary>
        /// Static, so one worksheet reference is shared by every grid and caller in the process.
        /// </summary>
        internal static IWorksheet Tempsheet;


        /// <summary>
        /// Convert the grid range to excel global address
        /// </summary>
        /// <param name="range">Represents range info</param>
        /// <param name="grid">Represents grid</param>
        /// <returns></returns>
        public static string ConvertToGlobalWorkbookRange(this GridRangeInfo range, SpreadsheetGrid grid)
        {
            // Stays empty for any range type other than Cells, Cols or Rows, such as a whole-table
            // range.
            string convertedRange = string.Empty;
            if (range.RangeType == GridRangeInfoType.Cells)
            {
                // A single cell gives a one-cell absolute address. The sheet name is prefixed
                // exactly as stored, and Top is written as the Excel row number unchanged.
                if (range.Left == range.Right && range.Top == range.Bottom)
                {
                    convertedRange = grid.SheetName + "!$" + GridRangeInfo.GetAlphaLabel(range.Left) + "$" + range.Top;
                }
                else
                {
                    convertedRange = grid.SheetName + "!$" + GridRangeInfo.GetAlphaLabel(range.Left)
                        + "$" + range.Top + ":$" + GridRangeInfo.GetAlphaLabel(range.Right) + "$" + range.Bottom;
                }
            }
            else if (range.RangeType == GridRangeInfoType.Cols)
            {
                convertedRange = grid.SheetName + "!$" + GridRangeInfo.GetAlphaLabel(range.Left) + ":$" + GridRangeInfo.GetAlphaLabel(range.Right);
            }
            else if (range.RangeType == GridRangeInfoType.Rows)
            {
                // Whole rows need no column letters: Top 5 and Bottom 9 on a sheet named Sheet1
                // give Sheet1!$5:$9.
                convertedRange = grid.SheetName + "!$" + range.Top + ":$" + range.Bottom;
            }
            return convertedRange;
        }

        /// <summary>
        /// Convert the range of excel to grid range
        /// </summary>
        /// <param name="range">Represent Range</param>
        /// <returns></returns>
        public static GridRangeInfo ConvertExcelRangeToGridRange(this IRange range)
        {
            // Row and column numbers are copied unchanged, so grid indices here are the same
            // 1-based numbers XlsIO uses.
            return GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
        }
        /// <summary>
        /// Invalidate the grid cell
        /// </summary>
        /// <param name="grid"></param>
        public static void InvalidateCellRange(this SpreadsheetGrid grid)
        {
            // Counts only grow, and only when the used range goes past the spreadsheet defaults.
            // RowCount is last index plus one, so a LastRow of 120 gives 121 rows and row index
            // 120 stays addressable.
            if (grid.Spreadsheet.DefaultRowCount < grid.Spreadsheet.ActiveSheet.UsedRange.LastRow)
            {
                grid.RowCount = grid.Spreadsheet.ActiveSheet.UsedRange.LastRow + 1;
            }

            if (grid.Spreadsheet.DefaultColumnCount < grid.Spreadsheet.ActiveSheet.UsedRange.LastColumn)
            {
                grid.ColumnCount = grid.Spreadsheet.ActiveSheet.UsedRange.LastColumn + 1;
            }
            // Redraws after any resize so newly added rows and columns are painted.
            grid.InvalidateCells(true);
        }

        /// <summary>
        /// Will gets the row and column count based up on excel
        /// version
        /// </summary>
        /// <param name="sheet">To point OpenedWorkbook sheet</param>
        /// <param name="row">To point rowcount</param>
        /// <param name="col">To point columncount</param>
        internal static void GetRowColumnCount(this IWorksheet sheet, out int row, out int col)
        {
            // Defaults are the xlsx sheet limits. Only a workbook saved as Excel 97-2003 gets the
            // smaller binary-format limits.
            row = 1048576;
            col = 16384;
            if (sheet.Workbook.Version == ExcelVersion.Excel97to2003)
            {
                row = 65536;
                col = 256;
            }
        }

        /// <summary>
        /// Convert the range of excel to grid range
        /// </summary>
        /// <param name="range">Represent Range</param>
        /// <returns></returns>
        public static GridRangeInfo ConvertExcelRangeToGridRange(this IRange range, SpreadsheetGrid grid)
        {
            // Only the end of the range is compared with the grid's last index; the start is not
            // checked. With RowCount 101 and ColumnCount 27, a range ending at row 100 and column
            // 3 becomes whole columns. A range ending at row 100 and column 26 becomes the whole
            // table.
            if (range.LastColumn == grid.ColumnCount - 1 && range.LastRow == grid.RowCount - 1)
            {
                return GridRangeInfo.Table();
            }
            else if (range.LastRow == grid.RowCount - 1)
            {
                return GridRangeInfo.Cols(range.Column, range.LastColumn);
            }
            else if (range.LastColumn == grid.ColumnCount - 1)
            {
                return GridRangeInfo.Rows(range.Row, range.LastRow);
            }
            else
            {
                return GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
            }
        }

        /// <summary>
        /// Converts the Excel range to grid range.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        internal static GridRangeInfo ConvertExcelRangeToGridRange(string range)
        {
            // Expects "B3" or "B3:D7" with no sheet name and no '$' signs. "$B$3" parses as row -1
            // and column 0, so callers must strip those parts first. Text with more than one ':'
            // returns Empty.
            var l_range = range.Split(':');
            var l_count = l_range.GetLength(0);
            if (l_count == 2)
            {
                // "B3:D7" traces to Cells(3, 2, 7, 4).
                var l_firstRow = RowIndex(l_range[0]);
                var l_firstColumn = ColumnIndex(l_range[0]);
                var l_lastRow = RowIndex(l_range[1]);
                var l_lastColumn = ColumnIndex(l_range[1]);
                return GridRangeInfo.Cells(l_firstRow, l_firstColumn, l_lastRow, l_lastColumn);
            }
            else if (l_count == 1)
            {
                // A lone reference becomes a one-cell range. An empty string also lands here and
                // yields Cells(-1, 0, -1, 0).
                var l_firstRow = RowIndex(l_range[0]);
                var l_firstColumn = ColumnIndex(l_range[0]);
                var l_lastRow = RowIndex(l_range[0]);
                var l_lastColumn = ColumnIndex(l_range[0]);
                return GridRangeInfo.Cells(l_firstRow, l_firstColumn, l_lastRow, l_lastColumn);
            }

            return GridRangeInfo.Empty;
        }

        /// <summary>
        /// Each piece between separators is parsed like the single-range overload, and pieces with
        /// more than one ':' are dropped. A space after the separator makes that piece parse as row
        /// -1 and column 0, so the text must be compact.
        /// </summary>
        internal static GridRangeInfoList ConvertExcelRangeToGridRangeList(string ranges, char seperator)
        {
            GridRangeInfoList rangeInfoLists = new GridRangeInfoList();
            foreach (string range in ranges.Split(seperator))
            {
                var l_range = range.Split(':');
                var l_count = l_range.GetLength(0);
                if (l_count == 2)
                {
                    var l_firstRow = RowIndex(l_range[0]);
                    var l_firstColumn = ColumnIndex(l_range[0]);
                    var l_lastRow = RowIndex(l_range[1]);
                    var l_lastColumn = ColumnIndex(l_range[1]);
                    rangeInfoLists.Add(GridRangeInfo.Cells(l_firstRow, l_firstColumn, l_lastRow, l_lastColumn));
                }
                else if (l_count == 1)
                {
                    var l_firstRow = RowIndex(l_range[0]);
                    var l_firstColumn = ColumnIndex(l_range[0]);
                    var l_lastRow = RowIndex(l_range[0]);
                    var l_lastColumn = ColumnIndex(l_range[0]);
                    rangeInfoLists.Add(GridRangeInfo.Cells(l_firstRow, l_firstColumn, l_lastRow, l_lastColumn));
                }
            }

            return rangeInfoLists;
        }

        /// <summary>
        /// Returns the number index in repective alphabets
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        internal static int RowIndex(string s)
        {
            // Skips the leading letters and parses the rest as the row: "AB12" gives 12. "AB"
            // (nothing left) and "A1B" (unparsable tail) both give -1.
            int i = 0;
            while (i < s.Length && char.IsLetter(s[i]))
                i++;
            int number;
            if (i < s.Length && int.TryParse(s.Substring(i), out number))
                return number;
            else
                return -1;
        }

        /// <summary>
        /// Returns the alphabet index in repective number
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        internal static int ColumnIndex(string s)
        {
            // Reads the leading letters as base-26 digits with A=1 and no zero digit. "AB" gives
            // 1*26 + 2 = 28, and "c7" gives 3 after upper-casing. No leading letters gives 0.
            var columnNumber = 0;
            int i = 0;
            int unicodeVal = 0;
            s = s.ToUpper();
            while (i < s.Length && char.IsLetter(s[i]))
            {
                unicodeVal = (s[i] - 'A') + 1;
                columnNumber = (columnNumber * 26) + unicodeVal;
                i++;
            }

            return columnNumber;
        }

        /// <summary>
        /// Hyperlinks the Open the specified hyperlink data in the editor.
        /// </summary>
        /// <param name="hyperlink">The hyperlink.</param>
        /// <param name="Grid">The grid.</param>
        /// <param name="address">The address.</param>
        /// <returns></returns>
        internal static async Task<bool> OpenHyperlink(IHyperLink hyperlink, SpreadsheetGrid Grid, string address)
        {
            {
                // Every path in this method returns true.
                var adr = address;
                var handled = false;
                var linktype = hyperlink.Type;
                // Hyperlinks are split by their type's enum name: "File" links are launched as
                // files, and all other types go through URL and in-workbook navigation.
                var res = string.Equals(linktype.ToString(), "File");
                if (res)
                {
                    handled = false;
                    // The event is raised before any launch. A handler that returns true
                    // suppresses the launch. A null address is passed as empty text.
                    if (Grid.OnCellRequestNavigate(new Syncfusion.UI.Xaml.CellGrid.Helpers.CellRequestNavigateEventArgs() { NavigateText = adr != null ? adr : string.Empty, RowColumnIndex = Grid.CurrentCell.CellRowColumnIndex }))
                    {
                        return true;
                    }
                    try
                    {
                        // The file comes from hyperlink.Address, not from the address argument.
                        // Any exception while resolving or launching the file is caught here.
                        await Windows.System.Launcher.LaunchFileAsync(await Windows.Storage.StorageFile.GetFileFromPathAsync(hyperlink.Address));

                    }
                    catch
                    {
                        // Here "handled" marks a failure: it is set only in the catch, and it
                        // triggers the error message below.
                        handled = true;
                    }

                    if (handled)
                    {
                        await Grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_FileOpen, MessageBoxType.OK);
                    }
                    return true;
                }
                else
                {
                    if (Grid.OnCellRequestNavigate(new Syncfusion.UI.Xaml.CellGrid.Helpers.CellRequestNavigateEventArgs() { NavigateText = adr != null ? adr : string.Empty, RowColumnIndex = Grid.CurrentCell.CellRowColumnIndex }))
                    {
                        return true;
                    }

                    // Checked only after the event has been raised, so a handler still sees
                    // navigation to an empty target.
                    if (adr == null)
                    {
                        return true;
                    }

                    Uri ur = null;
                    if (Regex.IsMatch(adr, @"\(?\b(http://|https://|www[.]|mailto:|ftp|gopher|telnet|file|notes|ms-help)[-A-Za-z0-9+&@#/%?=~_()|!:,.;]*[-A-Za-z0-9+&@#/%=~_()|]"))
                    {
                        Uri.TryCreate(adr.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + adr : adr, UriKind.Absolute, out ur);
                    }

                    if (ur != null)
                    {
                        // The normalized absolute form is written back to the hyperlink before
                        // launching. Execution then goes on to the in-workbook checks below.
                        hyperlink.Address = ur.AbsoluteUri;
                        await Windows.System.Launcher.LaunchUriAsync(ur);
                    }

                    // Looks up a defined name case-insensitively, so the address can be a bare
                    // name with no '!'.
                    var name = Grid.Spreadsheet.Workbook.Names.Cast<IName>().FirstOrDefault(definedName => definedName.Name.Equals(adr, StringComparison.OrdinalIgnoreCase));//For Defined name
                    if (adr.Contains("!") || name != null)
                    {
                        var value = string.Empty;
                        var row = 0;
                        var column = 0;
                        // "'My Sheet'!$B$3" gives sheet "My Sheet", cell text "B3", row 3 and
                        // column 2. The part after '!' is also tried as a defined name.
                        if (adr.Contains("!"))
                        {
                            value = adr.Substring(0, adr.IndexOf('!')).Replace("'", "").Replace("$", "");
                            string stringcell = adr.Substring(adr.IndexOf('!') + 1).Replace("$", "");
                            row = GridExcelHelper.RowIndex(stringcell);
                            column = GridExcelHelper.ColumnIndex(stringcell);
                            name = Grid.Spreadsheet.Workbook.Names.Cast<IName>().FirstOrDefault(definedName => definedName.Name.Equals(stringcell, StringComparison.OrdinalIgnoreCase));
                        }
                        //Range
                        GridRangeInfo rangeinfo = GridRangeInfo.Empty;
                        // When the target is a name, the named range gives the sheet and the cell
                        // at its top-left.
                        if (name != null && name.RefersToRange != null && name.RefersToRange.Worksheet != null)
                        {
                            // A resolved name overrides the parsed sheet and cell with its own
                            // worksheet and its top-left corner.
                            value = name.RefersToRange.Worksheet.Name;
                            rangeinfo = name.RefersToRange.ConvertExcelRangeToGridRange();
                            row = rangeinfo.Top;
                            column = rangeinfo.Left;
                        }

                        // Navigation inside the workbook is left to the event handler. When the
                        // handler accepts it, the grid takes focus so keyboard input goes to the
                        // target.
                        if (Grid.OnCellRequestNavigate(new Syncfusion.UI.Xaml.CellGrid.Helpers.CellRequestNavigateEventArgs() { Name = value, NavigateText = adr != null ? adr : string.Empty, Range = rangeinfo, RowColumnIndex = new Syncfusion.UI.Xaml.Grid.ScrollAxis.RowColumnIndex(row, column) }))
                        {
                            Grid.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                            return true;
                        }
                    }
                    return true;
                }
            }
        }
        /// <summary>
        /// Converts the Excel range to grid range.
        /// </summary>
        /// <param name="gridRangeInfo">The grid range information.</param>
        /// <param name="grid">The grid.</param>
        /// <returns></returns>
        public static string ConvertGridRangeToExcelRange(this GridRangeInfo gridRangeInfo, SpreadsheetGrid grid)
        {
            // An empty range gives an empty string. Every other result is a plain "first:last"
            // address, with no sheet name and no '$'.
            if (!gridRangeInfo.IsEmpty)
            {
                // Support only for single range - because of highlight split range row and column header of grid.
                string firstRange = string.Empty;
                string lastRange = string.Empty;
                string gridRange = string.Empty;
                if (gridRangeInfo.IsCells)
                {
                    // A Left or Top of 0 is bumped to 1 so the address starts at the first data
                    // cell. A Bottom of 0 leaves the last part with only a column label.
                    firstRange = GridRangeInfo.GetAlphaLabel((gridRangeInfo.Left == 0 ? gridRangeInfo.Left + 1 : gridRangeInfo.Left)) + (gridRangeInfo.Top == 0 ? gridRangeInfo.Top + 1 : gridRangeInfo.Top);
                    lastRange = GridRangeInfo.GetAlphaLabel(gridRangeInfo.Right) + (gridRangeInfo.Bottom != 0 ? gridRangeInfo.Bottom.ToString() : string.Empty);
                }
                else if (gridRangeInfo.IsCols)
                {
                    // Whole columns run from row 1 to the last row index. With RowCount 101,
                    // columns 2 to 4 end at row 100.
                    firstRange = GridRangeInfo.GetAlphaLabel(gridRangeInfo.Left) + 1;
                    lastRange = GridRangeInfo.GetAlphaLabel(gridRangeInfo.Right) + (grid.RowCount - 1);
                }
                else if (gridRangeInfo.IsRows)
                {
                    // Whole rows run from column 1 to the grid's last column index.
                    firstRange = GridRangeInfo.GetAlphaLabel(1) + gridRangeInfo.Top;
                    lastRange = GridRangeInfo.GetAlphaLabel(grid.ColumnCount - 1) + gridRangeInfo.Bottom;
                }
                else if (gridRangeInfo.IsTable)
                {
                    firstRange = GridRangeInfo.GetAlphaLabel(1) + 1;
                    lastRange = GridRangeInfo.GetAlphaLabel(grid.ColumnCount - 1) + (grid.RowCount - 1);
                }

                // Both parts are set for the four handled range kinds. Any other kind leaves them
                // empty and returns "".
                if (!string.IsNullOrEmpty(firstRange) && !string.IsNullOrEmpty(lastRange))
                {
                    gridRange = firstRange + ":" + lastRange;
                }

                return gridRange;
            }

            return string.Empty;
        }
        /// <summary>
        /// Determines whether [is range contains hyperlink] [the specified selectedranges].
        /// </summary>
        /// <param name="selectedranges">The selectedranges.</param>
        /// <param name="grid">The grid.</param>
        /// <returns>
        ///   <c>true</c> if [is range contains hyperlink] [the specified selectedranges]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsRangeContainsHyperlink(GridRangeInfoList selectedranges, SpreadsheetGrid grid)
        {
            // Returns at the first region that holds a hyperlink; an empty selection gives false.
            // Addresses come from the grid but are looked up on the spreadsheet's active sheet.
            foreach (var region in selectedranges)
            {
                var localrange = ConvertGridRangeToExcelRange(region, grid);
                if (grid.Spreadsheet.ActiveSheet.Range[localrange].Hyperlinks.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Determines whether [is range contains comment] [the specified range].
        /// </summary>
        /// <param name="grid">The grid.</param>
        /// <param name="range">The range.</param>
        /// <returns>
        ///   <c>true</c> if [is range contains comment] [the specified range]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsRangeContainsComment(this SpreadsheetGrid grid, GridRangeInfo range)
        {
            // An empty address returns false without touching the worksheet.
            var localrange = ConvertGridRangeToExcelRange(range, grid);
            if (!string.IsNullOrEmpty(localrange) && grid.Spreadsheet.ActiveGrid.Worksheet[localrange].Comment != null)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Gets the expand range.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="grid">The grid.</param>
        /// <returns></returns>
        public static GridRangeInfo GetExpandRange(this GridRangeInfo range, SpreadsheetGrid grid)
        {
            // Turns whole-table, whole-row and whole-column ranges into explicit cell rectangles
            // that skip the header rows and columns. With HeaderColumns 1 and ColumnCount 27,
            // Rows(4, 6) becomes Cells(4, 1, 6, 26). Cell ranges pass through unchanged.
            if (range.IsTable)
            {
                return GridRangeInfo.Cells(grid.HeaderRows, grid.HeaderColumns, grid.RowCount - 1, grid.ColumnCount - 1);
            }
            else if (range.IsRows)
            {
                return GridRangeInfo.Cells(range.Top, grid.HeaderColumns, range.Bottom, grid.ColumnCount - 1);
            }
            else if (range.IsCols)
            {
                return GridRangeInfo.Cells(grid.HeaderRows, range.Left, grid.RowCount - 1, range.Right);
            }

            return range;
        }

        internal static ConditionalFormats GetConditionalFormats(this IRange range)
        {
            // Matching is an exact string comparison with AddressLocal. The loop does not stop, so
            // the last matching entry wins. Null means no entry has exactly this address.
            WorksheetConditionalFormats formats = (range.Worksheet as WorksheetImpl).ConditionalFormats;
            ConditionalFormats desiredFormat = null;
            for (int i = 0; i < formats.Count; i++)
            {
                if (formats[i].Address.Equals(range.AddressLocal))
                {
                    desiredFormat = formats[i];
                }
            }
            return desiredFormat;
        }

        internal static string GetCellValue(this IRange excelRange)
        {
            string val = string.Empty;
            // A formula is detected by a leading '='. The cached result is read in this order:
            // number, string, bool, date, error. The empty string is returned when none is
            // present.
            if (!string.IsNullOrEmpty(excelRange.Value) && excelRange.Value[0] == '=')
            {
                if (excelRange.HasFormulaNumberValue)
                {
                    // Non-string results are formatted with the current culture's ToString.
                    val = excelRange.FormulaNumberValue.ToString();
                }
                else if (excelRange.HasFormulaStringValue)
                {
                    val = excelRange.FormulaStringValue;
                }
                else if (excelRange.HasFormulaBoolValue)
                {
                    val = excelRange.FormulaBoolValue.ToString();
                }
                else if (excelRange.HasFormulaDateTime)
                {
                    val = excelRange.FormulaDateTime.ToString();
                }
                else if (excelRange.HasFormulaErrorValue)
                {
                    val = excelRange.FormulaErrorValue;
                }
            }
            else
            {
                val = excelRange.Value;
            }
            return val;
        }
        /// <summary>
        /// Update the row height of specified range
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="range"></param>
        internal static void UpdateRowHeight(this SpreadsheetGrid grid, GridRangeInfo range)
        {
            // Only the row bounds drive the loop; each row from Top to Bottom inclusive is
            // auto-fitted.
            int Startrow = range.Top; int startColumn = range.Left; int endrow = range.Bottom; int endcolumn = range.Right;

            for (int rowindex = Startrow; rowindex <= endrow; rowindex++)
            {
                grid.AutoFitRowHeight(rowindex);
            }
        }
        /// <summary>
        /// Every protection check below uses the same rule: an unprotected sheet always allows the
        /// action. A protected sheet allows it only when its ExcelSheetProtection bit is set, so
        /// these flags mark permitted actions.
        /// </summary>
        internal static bool CanSelectUnLockedCells(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.UnLockedCells) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as above, applied to the locked-cells selection bit.
        /// </summary>
        internal static bool CanSelectLockedCells(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.LockedCells) == 0)
            {
                return false;
            }

            return true;
        }

        internal static bool CanFormatRows(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.FormattingRows) == 0)
            {
                return false;
            }

            return true;
        }
        internal static bool CanFormatColumns(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.FormattingColumns) == 0)
            {
                return false;
            }

            return true;
        }
        internal static bool CanFormatCells(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.FormattingCells) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule, applied to the row-deletion bit.
        /// </summary>
        internal static bool CanDeleteRows(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.DeletingRows) == 0)
            {
                return false;
            }
            return true;
        }
        internal static bool CanDeleteColumns(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.DeletingColumns) == 0)
            {
                return false;
            }
            return true;
        }

        internal static bool CanInsertRows(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.InsertingRows) == 0)
            {
                return false;
            }

            return true;
        }
        internal static bool CanInsertColumns(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.InsertingColumns) == 0)
            {
                return false;
            }

            return true;
        }
        internal static bool CanEditObjects(this IWorksheet sheet)
        {
            if (sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.Objects) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null sheet is allowed. On a protected sheet, the hyperlink bit must be set and the
        /// current cell style must also be unlocked.
        /// </summary>
        internal static bool CanInsertHyperlink(this IWorksheet sheet, WeltaTro spreadsheet)
        {
            if (sheet != null && sheet.IsPasswordProtected)
            {


                if ((sheet.Protection & ExcelSheetProtection.InsertingHyperlinks) == 0 || spreadsheet.CurrentCellStyle.Locked)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        internal static bool HasSelectedShapes(this SpreadsheetGrid grid)
        {
            // Short-circuit order keeps GraphicModel from being read when the grid or the active
            // sheet is null. Both of those cases also report true.
            if (grid == null || grid.Spreadsheet.ActiveSheet == null || grid.GraphicModel.SelectedShapes.Count > 0)
            {
                return true;
            }

            return false;
        }
        internal static bool IsShapeSupportHyperlink(this SpreadsheetGrid grid)
        {
            // Exactly one selected shape is needed. Zero shapes skip the loop and return false,
            // and more than one returns false straight away.
            if (grid.GraphicModel.SelectedShapes.Count > 1)
            {
                return false;
            }
            foreach (var shape in grid.GraphicModel.SelectedShapes)
            {
                if (shape.ShapeType == ExcelShapeType.Picture || shape.ShapeType == ExcelShapeType.TextBox || shape.ShapeType == ExcelShapeType.AutoShape)
                {
                    return true;
                }
            }
            return false;
        }
        internal static bool IsShapeContainsHyperlink(this SpreadsheetGrid grid)
        {
            foreach (var shape in grid.GraphicModel.SelectedShapes)
            {
                // The lookup is by Name in the same selection list, so with duplicate names the
                // hyperlink of the first shape with that name is the one checked.
                var shapeImpl = grid.GraphicModel.SelectedShapes.Find(c => c.Name == shape.Name);

                if (shapeImpl.Hyperlink != null)
                {
                    return true;
                }
            }
            return false;
        }
        internal static bool CanModifyArrayFormula(this SpreadsheetGrid grid, bool isInsertRow, bool isInsertCol)
        {
            IWorksheet sheet = grid.Worksheet;
            GridRangeInfo range = grid.SelectedRanges.ActiveRange.GetExpandRange(grid),
                range1 = GridRangeInfo.Empty;
            // The active selection is first expanded into explicit cells so whole rows or columns
            // become a concrete address.
            string rangeAddress = range.ConvertGridRangeToExcelRange(grid);
            int row = grid.CurrentCell.RowIndex;
            int column = grid.CurrentCell.ColumnIndex;
            // When the whole range is one array formula, the check stops at the first test and the
            // current cell position is used. Otherwise CheckforFormulaArray moves row and column
            // to the first array cell it finds.
            if (sheet.Range[rangeAddress].HasFormulaArray || grid.CheckforFormulaArray(rangeAddress, ref row, ref column))
            {
                ArrayRecord arrayRecord = ((sheet as WorksheetImpl).CellRecords.GetArrayRecord(row, column));

                if (arrayRecord != null)
                {
                    // The array record's bounds are shifted by one before addressing the XlsIO
                    // range. If no record is found, range1 stays Empty.
                    range1 = sheet.Range[(arrayRecord.FirstRow +
                                          1), (arrayRecord.FirstColumn + 1), (arrayRecord.LastRow + 1),
                                         (arrayRecord.LastColumn + 1)].
                        ConvertExcelRangeToGridRange();
                }
                // For an insert, an array starting at or below the selection's top row (or left
                // column) is skipped, since it only shifts. Example: array Cells(2,2,4,4) and an
                // insert at row 3 expand to Cells(3,1,3,26). That intersects without containing
                // the array, so true is returned.
                if (!(isInsertRow && (range.Top == range1.Top || range.Top < range1.Top)) && !(isInsertCol && (range.Left == range1.Left || range.Left < range1.Left)))
                {
                    if (range.IntersectsWith(range1) && !(range.Contains(range1)))
                    {
                        // The dialog is not awaited, so true is returned while the message is
                        // still open.
                        grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ArrayFormula_Error, MessageBoxType.OK);
                        return true;
                    }
                }
            }
            return false;
        }

        // this function was implemented to check the arrayformula in selected Range //
        internal static bool CheckforFormulaArray(this SpreadsheetGrid grid, string excelrange, ref int row, ref int col)
        {
            // Cells are visited in the range's enumeration order. Only the first array-formula
            // cell is written to row and col; when none is found, both keep their input values.
            foreach (var element in grid.Worksheet.Range[excelrange])
            {
                if (grid.Worksheet.Range[element.Row, element.Column].HasFormulaArray)
                {
                    row = element.Row;
                    col = element.Column;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Displays the custom message box.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static async Task<Tuple<bool, string>> ShowMessageBox(string message, MessageBoxType type)
        {
            // Result starts as true and is changed only by command callbacks. Label is filled only
            // where a callback sets it.
            var result = true;
            var label = string.Empty;

            var msgBox = new MessageDialog(message, GridResourceWrapper.Caption);
            switch (type)
            {
                case MessageBoxType.OK:
                    {
                        // The single OK button has no callback, so this type always returns true.
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Ok));
                        result = true;
                        await msgBox.ShowAsync().AsTask();
                        break;
                    }
                case MessageBoxType.OKCancel:
                    {
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Ok, cmd => result = true));
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Cancel, cmd => result = false));
                        await msgBox.ShowAsync().AsTask();
                        break;

                    }
                case MessageBoxType.YesNoCancel:
                    {
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Yes, cmd => { result = true; }));
                        // Yes and No both set true here. Only No records its label, so callers
                        // tell the two apart by the returned string.
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.No, cmd => { result = true; label = cmd.Label; }));
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Cancel, cmd => result = false));

                        await msgBox.ShowAsync().AsTask();

                        break;
                    }
                case MessageBoxType.YesNo:
                    {
                        // Both buttons record their label, and the bool separates Yes from No.
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Yes, cmd => { result = true; label = cmd.Label; }));
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.No, cmd => { result = false; label = cmd.Label; }));

                        await msgBox.ShowAsync().AsTask();
                        break;
                    }
                case MessageBoxType.RetryCancel:
                    {
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Retry, cmd => result = true));
                        msgBox.Commands.Add(new UICommand(GridResourceWrapper.Cancel, cmd => result = false));

                        await msgBox.ShowAsync().AsTask();
                        break;
                    }
                case MessageBoxType.Close:
                    {
                        // No commands are added for Close, so the result stays true.
                        msgBox.DefaultCommandIndex = 1;

                        await msgBox.ShowAsync().AsTask();
                        break;
                    }

            }
            return new Tuple<bool, string>(result, label);
        }

    }
}
