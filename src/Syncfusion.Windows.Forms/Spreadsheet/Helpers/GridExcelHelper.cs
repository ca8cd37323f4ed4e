/*
 * Static extension helpers that translate between the grid's GridRangeInfo coordinates and XlsIO
 * worksheet ranges or A1-style strings, and that also handle hyperlink navigation, theme style
 * lookup and sheet-protection checks. Grid row and column indices are used directly as Excel's
 * 1-based indices, and grid.RowCount - 1 and grid.ColumnCount - 1 are treated as the last usable
 * row and column. Grid ranges are turned into strings such as "B3:D7" by
 * ConvertGridRangeToExcelRange, and those strings are then passed to the worksheet Range indexer
 * by the hyperlink, comment and array-formula checks. In the other direction, RowIndex and
 * ColumnIndex parse plain A1 text back into grid ranges. The only shared state is the static
 * VisualStyles cache, which GetVisualStyle fills lazily.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Parser.Biff_Records;

#nullable disable

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public static class GridExcelHelper
    {
        internal static IWorksheet Tempsheet = null;
        /// <summary>
        /// Cache of style objects keyed by theme name, created on the first GetVisualStyle call;
        /// because it is static, every grid asking for the same theme gets the same instance.
        /// </summary>
        internal static Dictionary<string, SpreadsheetStyle> VisualStyles { get; set; }

        #region Public Methods
        /// <summary>
        /// Builds an absolute, sheet-qualified reference. For example, a one-cell range with Left 2
        /// and Top 3 on Sheet1 gives "Sheet1!$B$3", Cols(1,3) gives "Sheet1!$A:$C", and Rows(2,5)
        /// gives "Sheet1!$2:$5". Table and empty ranges fall through all branches and return an
        /// empty string.
        /// </summary>
        public static string ConvertToGlobalWorkbookRange(this GridRangeInfo range, SpreadsheetGrid grid)
        {
            string excelrange = string.Empty;
            if(range.RangeType == GridRangeInfoType.Cells)
            {
                if(range.Left == range.Right && range.Top == range.Bottom)
                    excelrange = grid.SheetName + "!$" + GridRangeInfo.GetAlphaLabel(range.Left) + "$" + range.Top;
                else
                    excelrange = grid.SheetName + "!$" + GridRangeInfo.GetAlphaLabel(range.Left) + "$" + range.Top + ':' + '$' + GridRangeInfo.GetAlphaLabel(range.Right) + "$" + range.Bottom;
            }
            else if(range.RangeType == GridRangeInfoType.Cols)
                excelrange = grid.SheetName + "!$" + GridRangeInfo.GetAlphaLabel(range.Left) + ':' + '$' + GridRangeInfo.GetAlphaLabel(range.Right);
            else if(range.RangeType == GridRangeInfoType.Rows)
                excelrange = grid.SheetName + "!$" + range.Top + ':' + '$' + range.Bottom;
            return excelrange;
        }

        /// <summary>
        /// Copies Excel's 1-based bounds straight into grid indices, so the result is always a
        /// Cells range and is never reclassified as rows, columns or the whole table.
        /// </summary>
        public static GridRangeInfo ConvertExcelRangeToGridRange(this IRange range)
        {
            return GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
        }

        /// <summary>
        /// Grows the grid so that every used row and column can be shown, and never shrinks it. For
        /// example, with DefaultRowCount 100 and a used range ending at row 250, RowCount becomes
        /// 251, because index 0 is taken by the header. The repaint runs whether or not anything
        /// grew.
        /// </summary>
        public static void InvalidateCellRange(this SpreadsheetGrid grid)
        {
            if (grid.Spreadsheet.DefaultRowCount < grid.Spreadsheet.ActiveSheet.UsedRange.LastRow)
            {
                grid.RowCount = grid.Spreadsheet.ActiveSheet.UsedRange.LastRow + 1;
            }
            if (grid.Spreadsheet.DefaultColumnCount < grid.Spreadsheet.ActiveSheet.UsedRange.LastColumn)
            {
                grid.ColumnCount = grid.Spreadsheet.ActiveSheet.UsedRange.LastColumn + 1;
            }
            grid.InvalidateCells(true);
        }

        /// <summary>
        /// Returns the sheet-size limits of the workbook's file format: 1048576 rows by 16384
        /// columns, or 65536 rows by 256 columns for the Excel 97-2003 format.
        /// </summary>
        internal static void GetRowColumnCount(this IWorksheet sheet, out int row, out int col)
        {
            row = 1048576;
            col = 16384;
            if (sheet.Workbook.Version == ExcelVersion.Excel97to2003)
            {
                row = 65536;
                col = 256;
            }
        }

        /// <summary>
        /// Classifies a worksheet range by how much of the grid it covers. The order of checks
        /// matters, because a range spanning both full height and full width must become Table
        /// before the Cols or Rows tests can match it. For example, with RowCount 101, the range
        /// A1:C100 becomes Cols(1,3), while A1:C50 stays a Cells range.
        /// </summary>
        public static GridRangeInfo ConvertExcelRangeToGridRange(this IRange range, SpreadsheetGrid grid)
        {
            if (range.Row == 1 && range.Column == 1 && range.LastColumn == grid.ColumnCount - 1 && range.LastRow == grid.RowCount - 1)
            {
                return GridRangeInfo.Table();
            }
            else if (range.Row == 1 && range.LastRow == grid.RowCount - 1)
            {
                return GridRangeInfo.Cols(range.Column, range.LastColumn);
            }
            else if (range.Column == 1 && range.LastColumn == grid.ColumnCount - 1)
            {
                return GridRangeInfo.Rows(range.Row, range.LastRow);
            }
            else
            {
                return GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
            }
        }

        /// <summary>
        /// Parses plain A1 text such as "B3:D7" into Cells(3,2,7,4), and a single reference such as
        /// "B3" into a one-cell range. Text with more than one colon gives Empty. A "$" or a sheet
        /// prefix is not stripped, so RowIndex returns -1 for such input.
        /// </summary>
        internal static GridRangeInfo ConvertExcelRangeToGridRange(string range)
        {
            string[] excelrange = range.Split(':');
            int length = excelrange.GetLength(0);
            if (length == 2)
            {
                int top = GridExcelHelper.RowIndex(excelrange[0]);
                int left = GridExcelHelper.ColumnIndex(excelrange[0]);
                int bottom = GridExcelHelper.RowIndex(excelrange[1]);
                int right = GridExcelHelper.ColumnIndex(excelrange[1]);
                return GridRangeInfo.Cells(top, left, bottom, right);
            }
            else if (length == 1)
            {
                int top = GridExcelHelper.RowIndex(excelrange[0]);
                int left = GridExcelHelper.ColumnIndex(excelrange[0]);
                int bottom = GridExcelHelper.RowIndex(excelrange[0]);
                int right = GridExcelHelper.ColumnIndex(excelrange[0]);
                return GridRangeInfo.Cells(top, left, bottom, right);
            }
            else
                return GridRangeInfo.Empty;
        }
        /// <summary>
        /// Splits the text on the given separator and parses each part as in the single-range
        /// overload. For example, "A1:B2,D4" with ',' yields two ranges. A part with more than one
        /// colon is skipped rather than added as Empty, so the list can be shorter than the number
        /// of parts.
        /// </summary>
        internal static GridRangeInfoList ConvertExcelRangeToGridRangeList(string ranges, char seperator)
        {
            GridRangeInfoList rangeList = new GridRangeInfoList();
            string[] excelranges = ranges.Split(seperator);
            foreach (string range in excelranges)
            {
                string[] excelrange = range.Split(':');
                int length = excelrange.GetLength(0);

                if (length == 2)
                {
                    int top = GridExcelHelper.RowIndex(excelrange[0]);
                    int left = GridExcelHelper.ColumnIndex(excelrange[0]);
                    int bottom = GridExcelHelper.RowIndex(excelrange[1]);
                    int right = GridExcelHelper.ColumnIndex(excelrange[1]);
                    rangeList.Add(GridRangeInfo.Cells(top, left, bottom, right));
                }
                if (length == 1)
                {
                    int top = GridExcelHelper.RowIndex(excelrange[0]);
                    int left = GridExcelHelper.ColumnIndex(excelrange[0]);
                    int bottom = GridExcelHelper.RowIndex(excelrange[0]);
                    int right = GridExcelHelper.ColumnIndex(excelrange[0]);
                    rangeList.Add(GridRangeInfo.Cells(top, left, bottom, right));
                }
            }

            return rangeList;
        }

        /// <summary>
        /// Lazily creates the cache, then creates at most one style per theme name. The four
        /// Office2016 names get their own style classes, and any other name, including an unknown
        /// one, is cached with a base SpreadsheetStyle.
        /// </summary>
        internal static SpreadsheetStyle GetVisualStyle(string themename)
        {
            if (VisualStyles == null)
            {
                VisualStyles = new Dictionary<string, SpreadsheetStyle>();
            }
            if (!VisualStyles.ContainsKey(themename))
            {
                switch (themename)
                {
                    case "Office2016Colorful":
                        VisualStyles.Add(themename, new Office2016ColorfulStyle());
                        break;
                    case "Office2016DarkGray":
                        VisualStyles.Add(themename, new Office2016DarkGrayStyle());
                        break;
                    case "Office2016Black":
                        VisualStyles.Add(themename, new Office2016BlackStyle());
                        break;
                    case "Office2016White":
                        VisualStyles.Add(themename, new Office2016WhiteStyle());
                        break;
                    default:
                        VisualStyles.Add(themename, new SpreadsheetStyle());
                        break;
                }
            }

            return VisualStyles[themename];
        }

        /// <summary>
        /// Skips the leading letters and parses the rest as the row number. For example, "AB12"
        /// gives 12 and "12" gives 12. Letters alone, such as "AB", or a non-numeric tail give -1,
        /// even though TryParse has already overwritten the local with 0.
        /// </summary>
        internal static int RowIndex(string s)
        {
            int rowindex = 0;
            while (rowindex < s.Length && Char.IsLetter(s[rowindex])) rowindex++;
            if (rowindex < s.Length && Int32.TryParse(s.Substring(rowindex), out rowindex))
            {
                return rowindex;
            }
            return -1;
        }
        /// <summary>
        /// Reads the leading letters as a bijective base-26 column number after upper-casing. For
        /// example, "AB12" gives 1, then 1*26+2 = 28. Text that does not start with a letter gives
        /// 0.
        /// </summary>
        internal static int ColumnIndex(string s)
        {
            int index = 0;
            int columnindex = 0;
            s = s.ToUpper();
            while (index < s.Length && Char.IsLetter(s[index]))
            {
                columnindex = columnindex * 26 + s[index] - 'A' + 1;
                index++;
            }
            return columnindex;
        }
        /// <summary>
        /// Every path returns true, so the return value never tells the caller whether navigation
        /// happened. Each branch first raises CellRequestNavigate with the raw address, so a
        /// handler can take over. For file links the address is shell-executed. Otherwise, a
        /// web-style address is launched, and a sheet reference or defined name is resolved and
        /// sent in a second event.
        /// </summary>
        internal static bool OpenHyperlink(IHyperLink hyperlink, SpreadsheetGrid Grid, string address)
        {
            // The link type is compared through its enum name rather than its value.
            if (string.Equals(hyperlink.Type.ToString(), "File"))
            {
                var eventHandled = Grid.OnCellRequestNavigate(new CellRequestNavigateEventArgs
                {
                    NavigateText = address ?? string.Empty,
                    RowColumnIndex = Grid.CurrentCell.CellRowColumnIndex
                });
                if (eventHandled)
                    return true;

                // A failed launch is reported to the user instead of being propagated. The message
                // box result does not change the outcome, because both paths return true.
                try
                {
                    if (address != null)
                        Process.Start(new ProcessStartInfo(address) { UseShellExecute = true });
                }
                catch
                {
                    if (Grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_FileOpen, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation))
                        return true;
                }
                return true;
            }
            else
            {
                var eventHandled = Grid.OnCellRequestNavigate(new CellRequestNavigateEventArgs
                {
                    NavigateText = address ?? string.Empty,
                    RowColumnIndex = Grid.CurrentCell.CellRowColumnIndex
                });
                if (eventHandled)
                    return true;

                if (address == null)
                    return true;

                Regex r = new Regex(@"\(?\b(http://|https://|www[.]|mailto:|ftp|gopher|telnet|file|notes|ms-help)[-A-Za-z0-9+&@#/%?=~_()|!:,.;]*[-A-Za-z0-9+&@#/%=~_()|]");
                Uri url = null;
                if (r.IsMatch(address))
                    Uri.TryCreate(address.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + address : address, UriKind.Absolute, out url);

                if (url != null)
                {
                    // The link's stored address is replaced with the normalised absolute URI
                    // before it is launched, so the workbook keeps the corrected form.
                    hyperlink.Address = url.AbsoluteUri;
                    Process.Start(new ProcessStartInfo(hyperlink.Address) { UseShellExecute = true });
                }

                // Looks up a workbook-level defined name that matches the whole address, ignoring
                // case.
                IName name = Grid.Spreadsheet.Workbook.Names.Cast<IName>().FirstOrDefault(name1 => name1.Name.Equals(address, StringComparison.OrdinalIgnoreCase));

                // This step still runs after a URL launch, so an address that also contains "!" is
                // sent to the handler as well.
                if (address.Contains("!") || name != null)
                {
                    string stringCell;
                    string sheetName = string.Empty;
                    int row = 0;
                    int col = 0;

                    if(address.Contains("!"))
                    {
                        // Quotes and dollar signs are removed. For example, "'My Sheet'!$B$3"
                        // gives sheet "My Sheet" and cell "B3", which RowIndex and ColumnIndex
                        // turn into row 3, column 2. The text after "!" is also checked against
                        // defined names.
                        sheetName = address.Substring(0, address.IndexOf('!')).Replace("'", "").Replace("$", "");

                        stringCell = address.Substring(address.IndexOf('!') + 1).Replace("$", "");
                        row = RowIndex(stringCell);
                        col = ColumnIndex(stringCell);
                        name = Grid.Spreadsheet.Workbook.Names.Cast<IName>().FirstOrDefault(name1 => name1.Name.Equals(stringCell, StringComparison.OrdinalIgnoreCase));
                    }
                   
                    GridRangeInfo rangenfo = GridRangeInfo.Empty;
                    // A resolved defined name overrides the parsed coordinates with its own sheet
                    // and the top-left cell of its range.
                    if (name != null && name.RefersToRange != null && name.RefersToRange.Worksheet != null)
                    {
                        sheetName = name.RefersToRange.Worksheet.Name;
                        rangenfo = GridExcelHelper.ConvertExcelRangeToGridRange(name.RefersToRange);
                        row = rangenfo.Top;
                        col = rangenfo.Left;
                    }
                    // This method does not move the selection itself. The resolved sheet, range
                    // and cell go to the event handler, and the grid is only focused when that
                    // handler reports the event as handled.
                    var isEventHandled = Grid.OnCellRequestNavigate(new CellRequestNavigateEventArgs
                    {
                        Name = sheetName,
                        NavigateText = address ?? string.Empty,
                        Range = rangenfo,
                        RowColumnIndex = new RowColumnIndex(row, col)
                    });

                    if (isEventHandled)
                    {
                        Grid.Focus();
                        return true;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Produces a two-part A1 string, so a single cell Cells(3,2,3,2) becomes "B3:B3".
        /// Whole-column, whole-row and table ranges are widened to grid bounds. For example, with
        /// RowCount 101, Cols(2,3) becomes "B1:C100". An empty range gives "".
        /// </summary>
        public static string ConvertGridRangeToExcelRange(this GridRangeInfo gridRangeInfo,SpreadsheetGrid grid)
        {
            if (!gridRangeInfo.IsEmpty)
            {
                var firstCell = string.Empty;
                var lastCell = string.Empty;
                string excelRange = string.Empty;

                if (gridRangeInfo.IsCells)
                {
                    //A1 reference style.
                    firstCell = GridRangeInfo.GetAlphaLabel(gridRangeInfo.Left == 0 ? gridRangeInfo.Left + 1 : gridRangeInfo.Left) + (gridRangeInfo.Top == 0 ? gridRangeInfo.Top + 1 : gridRangeInfo.Top);
                    lastCell = GridRangeInfo.GetAlphaLabel(gridRangeInfo.Right) + (gridRangeInfo.Bottom != 0 ? gridRangeInfo.Bottom.ToString() : string.Empty);
                }
                else if (gridRangeInfo.IsCols)
                {
                    firstCell = GridRangeInfo.GetAlphaLabel(gridRangeInfo.Left) + (1);
                    lastCell = GridRangeInfo.GetAlphaLabel(gridRangeInfo.Right) + (grid.RowCount - 1);
                }
                else if (gridRangeInfo.IsRows)
                {
                    firstCell = GridRangeInfo.GetAlphaLabel(1) + (gridRangeInfo.Top);
                    lastCell = GridRangeInfo.GetAlphaLabel(grid.ColumnCount - 1) + (gridRangeInfo.Bottom);
                }
                else if (gridRangeInfo.IsTable)
                {
                    firstCell = GridRangeInfo.GetAlphaLabel(1) + (1);
                    lastCell = GridRangeInfo.GetAlphaLabel(grid.ColumnCount - 1) + (grid.RowCount - 1);
                }

                if (!string.IsNullOrEmpty(firstCell) && !string.IsNullOrEmpty(lastCell))
                {
                    excelRange = firstCell + ":" + lastCell;
                }
                return excelRange;
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts each selected range to A1 text and stops at the first one whose worksheet range
        /// holds at least one hyperlink.
        /// </summary>
        public static bool IsRangeContainsHyperlink(GridRangeInfoList selectedranges, SpreadsheetGrid grid)
        {
            foreach (GridRangeInfo selectrange in selectedranges)
            {
                string excelrange = selectrange.ConvertGridRangeToExcelRange(grid);
                if (grid.Spreadsheet.ActiveSheet.Range[excelrange].Hyperlinks.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty range string returns false without touching the worksheet. Otherwise, the
        /// result depends only on whether the worksheet range reports a comment.
        /// </summary>
        public static bool IsRangeContainsComment(this SpreadsheetGrid grid,GridRangeInfo range)
        {
            string excelrange = range.ConvertGridRangeToExcelRange(grid);
            if(!string.IsNullOrEmpty(excelrange) && grid.Spreadsheet.ActiveGrid.Worksheet[excelrange].Comment != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns whole-row, whole-column and table ranges into explicit Cells ranges bounded by the
        /// header counts and the last row and column. For example, Rows(4,6) with HeaderColumns 1
        /// and ColumnCount 27 becomes Cells(4,1,6,26). Cells ranges are returned unchanged.
        /// </summary>
        public static GridRangeInfo GetExpandRange(this GridRangeInfo range, SpreadsheetGrid grid)
        {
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
            else
            {
                return range;
            }
        }

        /// <summary>
        /// Scans all conditional-format blocks and compares their address text exactly with the
        /// range's local address. The loop does not stop on a match, so the last match wins, and
        /// null is returned when none matches. The worksheet must be a WorksheetImpl for the cast
        /// to succeed.
        /// </summary>
        internal static ConditionalFormats GetConditionalFormats(IRange range)
        {
            WorksheetConditionalFormats conditionalFormats = (range.Worksheet as WorksheetImpl).ConditionalFormats;
            ConditionalFormats conditionalFormat = null;
            for (int i = 0; i < conditionalFormats.Count; i++)
            {
                if (conditionalFormats[i].Address.Equals(range.AddressLocal))
                {
                    conditionalFormat = conditionalFormats[i];
                }
            }
            return conditionalFormat;
        }
        /// <summary>
        /// For a cell whose text starts with '=', returns the cached formula result, checking
        /// number, string, bool, date and error in that order. If no cached result exists, it
        /// returns an empty string. Any other cell returns its raw Value.
        /// </summary>
        internal static string GetCellValue(this IRange excelRange)
        {
            string value = string.Empty;
            if (!string.IsNullOrEmpty(excelRange.Value) && excelRange.Value[0] == '=')
            {
                if (excelRange.HasFormulaNumberValue)
                    value = excelRange.FormulaNumberValue.ToString();
                else if (excelRange.HasFormulaStringValue)
                    value = excelRange.FormulaStringValue;
                else if (excelRange.HasFormulaBoolValue)
                    value = excelRange.FormulaBoolValue.ToString();
                else if (excelRange.HasFormulaDateTime)
                    value = excelRange.FormulaDateTime.ToString();
                else if (excelRange.HasFormulaErrorValue)
                    value = excelRange.FormulaErrorValue;
            }
            else
                value = excelRange.Value;
            return value;
        }

        /// <summary>
        /// Auto-fits every row from Top to Bottom inclusive, one row at a time.
        /// </summary>
        internal static void UpdateRowHeight(this SpreadsheetGrid grid, GridRangeInfo range)
        {
            int startRowIndex = range.Top;
            int endRowIndex = range.Bottom;

            for (int i = startRowIndex; i <= endRowIndex; i++)
            {
                grid.AutoFitRowHeight(i);
            }
        }

        /// <summary>
        /// This check and the ones after it follow one rule: an unprotected sheet allows
        /// everything, and a password-protected sheet allows the action only when the matching
        /// protection flag is set.
        /// </summary>
        internal static bool CanSelectUnLockedCells(this IWorksheet sheet)
        {
            return !sheet.IsPasswordProtected || (sheet.Protection & ExcelSheetProtection.UnLockedCells) != 0;
        }

        internal static bool CanSelectLockedCells(this IWorksheet sheet)
        {
            return !sheet.IsPasswordProtected || (sheet.Protection & ExcelSheetProtection.LockedCells) != 0;
        }

        internal static bool CanFormatRows(this IWorksheet sheet)
        {
            return !sheet.IsPasswordProtected || (sheet.Protection & ExcelSheetProtection.FormattingRows) != 0;
        }

        internal static bool CanFormatColumns(this IWorksheet sheet)
        {
            return !sheet.IsPasswordProtected || (sheet.Protection & ExcelSheetProtection.FormattingColumns) != 0;
        }

        /// <summary>
        /// The negated form used from here onward is logically the same test as the one above, by
        /// De Morgan's law.
        /// </summary>
        internal static bool CanFormatCells(this IWorksheet sheet)
        {
            return !(sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.FormattingCells) == 0);
        }

        internal static bool CanDeleteRows(this IWorksheet sheet)
        {
            return !(sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.DeletingRows) == 0);
        }

        internal static bool CanDeleteColumns(this IWorksheet sheet)
        {
            return !(sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.DeletingColumns) == 0);
        }

        internal static bool CanInsertRows(this IWorksheet sheet)
        {
            return !(sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.InsertingRows) == 0);
        }

        internal static bool CanInsertColumns(this IWorksheet sheet)
        {
            return !(sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.InsertingColumns) == 0);
        }

        internal static bool CanEditObjects(this IWorksheet sheet)
        {
            return !(sheet.IsPasswordProtected && (sheet.Protection & ExcelSheetProtection.Objects) == 0);
        }
        /// <summary>
        /// A null sheet or an unprotected sheet allows insertion. On a protected sheet, the
        /// hyperlink flag must be set and the current cell's style must also be unlocked.
        /// </summary>
        internal static bool CanInsertHyperlink(this IWorksheet sheet, Spreadsheet spreadsheet)
        {
            return sheet == null || !sheet.IsPasswordProtected || ((sheet.Protection & ExcelSheetProtection.InsertingHyperlinks) != 0 && !spreadsheet.CurrentCellStyle.Locked);
        }
        /// <summary>
        /// Returns true not only when shapes are selected but also when the grid or its active
        /// sheet is null.
        /// </summary>
        internal static bool HasSelectedShapes(this SpreadsheetGrid grid)
        {
            return grid == null || grid.Spreadsheet.ActiveSheet == null || grid.GraphicModel.SelectedShapes.Count > 0;
        }
        /// <summary>
        /// Only a single selected shape can qualify, and it must be an auto shape, a text box or a
        /// hyperlink shape. An empty selection gives false.
        /// </summary>
        internal static bool IsShapeSupportHyperlink(this SpreadsheetGrid grid)
        {
            if (grid.GraphicModel.SelectedShapes.Count > 1)
                return false;
            foreach (Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl shape in grid.GraphicModel.SelectedShapes)
            {
                if (shape.ShapeType == ExcelShapeType.AutoShape || shape.ShapeType == ExcelShapeType.TextBox || shape.ShapeType == ExcelShapeType.HiperLink)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// For each selected shape, this takes the first selected shape with the same name and
        /// checks whether it carries a hyperlink.
        /// </summary>
        internal static bool IsShapeContainsHyperlink(this SpreadsheetGrid grid)
        {
            foreach (Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl shape in grid.GraphicModel.SelectedShapes)
            {
                if (grid.GraphicModel.SelectedShapes.Find(c => c.Name == shape.Name).Hyperlink != null)
                    return true;
            }
            return false;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Validate array formula is exist or not.
        /// </summary>
        internal static bool CanModifyArrayFormula(this SpreadsheetGrid grid, bool isInsertRow, bool isInsertCol)
        {
            // A true result means the change is blocked and a message has already been shown. The
            // active range is expanded to explicit cells, and the sheet is checked for an array
            // formula, either across the whole range or cell by cell. The cell-by-cell scan moves
            // row and column to the first array cell it finds.
            IWorksheet sheet = grid.Worksheet;
            GridRangeInfo range = grid.SelectedRanges.ActiveRange.GetExpandRange(grid);
            string excelrange = range.ConvertGridRangeToExcelRange(grid);
            int row = grid.CurrentCell.RowIndex;
            int column = grid.CurrentCell.ColumnIndex;
            if (sheet.Range[excelrange].HasFormulaArray || grid.CheckforFormulaArray(excelrange, ref row, ref column))
            {
                // Array records store zero-based bounds, so 1 is added to each bound to build the
                // matching 1-based worksheet range.
                ArrayRecord record = ((sheet as WorksheetImpl).CellRecords.GetArrayRecord(row, column));

                GridRangeInfo arrayRange = GridRangeInfo.Empty;
                if (record != null)
                {
                    arrayRange = sheet.Range[record.FirstRow + 1, record.FirstColumn + 1, record.LastRow + 1, record.LastColumn + 1].ConvertExcelRangeToGridRange();
                }
                // Inserting at or above the array's top row, or at or left of its first column,
                // shifts the whole array, so the action is allowed and false is returned.
                if (isInsertRow && ((range.Top == arrayRange.Top) || (range.Top < arrayRange.Top))
                       || isInsertCol && ((range.Left == arrayRange.Left) || (range.Left < arrayRange.Left)))
                {
                    return false;
                }
                else
                {
                    // Only a partial overlap is rejected. A selection that fully contains the
                    // array, or that misses it, returns false.
                    if (range.IntersectsWith(arrayRange) && !range.Contains(arrayRange))
                    {
                        grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ArrayFormula_Error, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the cells of the A1 range in the order the range enumerates them, and reports the
        /// 1-based position of the first cell holding an array formula. When no cell qualifies, row
        /// and column are left unchanged and false is returned.
        /// </summary>
        internal static bool CheckforFormulaArray(this SpreadsheetGrid grid, string excelrange, ref int row, ref int col)
        {
            foreach (IRange range in grid.Worksheet.Range[excelrange])
            {
                if (grid.Worksheet.Range[range.Row, range.Column].HasFormulaArray)
                {
                    row = range.Row;
                    col = range.Column;
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
