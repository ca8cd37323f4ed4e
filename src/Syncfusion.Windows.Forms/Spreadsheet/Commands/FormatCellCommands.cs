/*
 * Runs three cell-formatting commands on the active sheet's selection: one gives cells a built-in
 * style, one adds or removes a decimal place in number formats, and one opens the table dialog.
 * Each command checks OnCanExecute first, which turns it off while shapes are selected or the
 * sheet cannot be formatted. The two commands that change cells push their undo snapshots before
 * writing, all inside one BeginTransaction/CommitTransaction pair, so a single undo reverts every
 * selected range. After writing, each invalidates the changed grid ranges so they repaint from the
 * sheet.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Gives the selected cells a built-in cell style (Good, Bad, Heading 1, Currency, …): one
    /// undo step restores each cell's borders, wrap, fonts, alignment, number format and style;
    /// number styles widen the columns to their new text, heading styles fit the rows.
    /// </summary>
    public class FormatCellStyleCommand : CommandBase
    {
        public FormatCellStyleCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // With no active grid, the shape and format checks are skipped and the base decision
            // stands.
            if (WeltaTro.ActiveGrid != null)
            {
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
                if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid) || !GridExcelHelper.CanFormatCells(sheet))
                    return false;
            }
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            // Excel 97-2003 workbooks get a warning and nothing else; the early return also skips
            // base.OnExecute.
            if (WeltaTro.Workbook.Version == ExcelVersion.Excel97to2003)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.CellStyles_97to2003Warning, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Without a BuiltInStyles value there is nothing to apply, so only the base step runs
            // and no transaction is opened.
            if (!(parameter is BuiltInStyles))
            {
                base.OnExecute(parameter);
                return;
            }
            BuiltInStyles style = (BuiltInStyles)parameter;
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            WeltaTro.HistoryManager.BeginTransaction("BuiltInStyles");
            // Walks a copied list of the selected ranges and expands each one with GetExpandRange;
            // its Excel address drives the style change, and its grid bounds drive the history and
            // sizing loops.
            foreach (GridRangeInfo gridRange in grid.SelectedRanges.ToList())
            {
                GridRangeInfo expandedRange = GridExcelHelper.GetExpandRange(gridRange, grid);
                string address = GridExcelHelper.ConvertGridRangeToExcelRange(expandedRange, grid);
                // The nine snapshots per cell must be pushed before BuiltInStyle is set, because
                // each records the cell's state at push time. For a 2×3 range this pushes 54 cell
                // entries plus 2 row-height entries.
                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                    {
                        for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                        {
                            IRange cell = sheet.Range[row, column];
                            WeltaTro.HistoryManager.Push(new HistoryBorderCommand(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryWrapText(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryBoldCommand(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryUnderlineCommand(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryItalicCommand(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryFontCommand(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryFormatCommand(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(cell, WeltaTro));
                            WeltaTro.HistoryManager.Push(new HistoryStyleCommand(cell, WeltaTro));
                        }
                        // One row-height snapshot per row, spanning the range's columns, so a row
                        // refit by a heading style can be undone too.
                        WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(sheet[row, expandedRange.Left, row, expandedRange.Right], WeltaTro, false));
                    }
                }

                IRange range = sheet.Range[address];
                range.BuiltInStyle = style;
                // Number styles can lengthen the displayed text, so each cell's column is widened
                // to fit its new display text; a cell whose grid column is not a SpreadsheetColumn
                // is skipped.
                if (style == BuiltInStyles.Comma || style == BuiltInStyles.Comma0 || style == BuiltInStyles.Currency
                    || style == BuiltInStyles.Currency0 || style == BuiltInStyles.Percent)
                {
                    for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                    {
                        for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                        {
                            IRange cell = sheet.Range[row, column];
                            SpreadsheetColumn gridColumn = SelectionHelper.GetGridColumn(grid, new RowColumnIndex(row, column)) as SpreadsheetColumn;
                            if (gridColumn != null)
                                grid.AdjustColumnWidth(gridColumn, cell.DisplayText, cell.CellStyle, cell.HasNumber);
                        }
                    }
                    // Runs once per range, after all the width changes for that range.
                    WeltaTro.RefreshCurrentCell();
                }
                // For heading and title styles the sheet refits its row heights, and the grid then
                // copies each height from the sheet; without this copy the grid keeps its old
                // heights.
                if (style == BuiltInStyles.Heading1 || style == BuiltInStyles.Heading2 || style == BuiltInStyles.Heading3 || style == BuiltInStyles.Title)
                {
                    range.AutofitRows();
                    for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                        grid.SetRowHeight(row, row, grid.GetRowHeightFromSheet(row));
                }
                // Repaints the whole expanded range from the updated sheet.
                grid.InvalidateCell(expandedRange, true);
            }
            // The commit comes after every range is done, so one undo restores all of them
            // together.
            WeltaTro.HistoryManager.CommitTransaction();
            CommandExtensions.FocusActiveGrid(WeltaTro);
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Shows one decimal place more (Execute(true)) or fewer (Execute(false)) in the number
    /// format of the selected cells, with undo. A cell formatted "General" starts from the places
    /// its value shows.
    /// </summary>
    public class IncreaseDecreaseDecimalCommand : CommandBase
    {
        /// <summary>
        /// Captures the first run of '#', '0' and ',' ending in '0' as the integer part, and the
        /// zeros after a dot as the decimal part. In "#,##0.00_)" the int group is "#,##0" and the
        /// dec group is "00". Only the first match in a section is changed.
        /// </summary>
        private static readonly Regex NumberPart = new Regex(@"(?<int>[#0,]*0)(?:\.(?<dec>0+))?");

        public IncreaseDecreaseDecimalCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
                if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid) || !GridExcelHelper.CanFormatCells(sheet))
                    return false;
            }
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            // Any parameter other than true means decrease.
            bool increase = parameter is bool && (bool)parameter;
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            // The new format is worked out from the top-left cell of the first selected range, or
            // from the current cell when nothing is selected, and then written to every range, so
            // ranges with different formats all end up with the same one. Math.Max clamps indices
            // below 1 to 1, because sheet rows and columns start at 1.
            GridRangeInfo first = grid.SelectedRanges.Count > 0 ? grid.SelectedRanges[0] : GridRangeInfo.Cell(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
            IRange firstCell = sheet.Range[Math.Max(1, first.Top), Math.Max(1, first.Left)];
            string newFormat = AdjustDecimals(firstCell.NumberFormat, firstCell, increase);
            // Null means no change is possible, for example decreasing a format that has no
            // decimals; the command then returns before any transaction is opened.
            if (newFormat == null)
                return;

            WeltaTro.HistoryManager.BeginTransaction("IncreaseDecreaseDecimal");
            foreach (GridRangeInfo gridRange in grid.SelectedRanges.ToList())
            {
                GridRangeInfo expandedRange = GridExcelHelper.GetExpandRange(gridRange, grid);
                IRange range = sheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(expandedRange, grid)];
                // One number-format snapshot per range, taken before the new format is written.
                if (WeltaTro.HistoryManager.Enabled)
                    WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(range, WeltaTro));
                range.NumberFormat = newFormat;
                grid.InvalidateCell(expandedRange, true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            WeltaTro.RefreshCurrentCell();
            base.OnExecute(parameter);
        }

        /// <summary>
        /// The format with one place more or fewer in each of its number sections ("0.00" to
        /// "0.000" or "0.0"; "#,##0" to "#,##0.0"); null when nothing changes.
        /// </summary>
        internal static string AdjustDecimals(string format, IRange cell, bool increase)
        {
            // A General or empty format has no decimal zeros to edit, so the places are counted in
            // the cell's displayed text using the current culture's decimal separator. For "3.14",
            // dot is 1 and places is 4 − 1 − 1 = 2, so increase returns "0.000" and decrease
            // returns "0.0". Text that does not parse as a number counts as 0 places.
            if (string.IsNullOrEmpty(format) || format.Equals("General", StringComparison.OrdinalIgnoreCase))
            {
                int places = 0;
                double value;
                string text = cell == null ? null : cell.DisplayText;
                if (!string.IsNullOrEmpty(text) && double.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out value))
                {
                    string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    int dot = text.IndexOf(separator, StringComparison.Ordinal);
                    places = dot < 0 ? 0 : text.Length - dot - separator.Length;
                }
                // Decreasing from 0 places has nothing to remove; for a cell showing 7, increase
                // gives "0.0".
                if (!increase && places == 0)
                    return null;
                places += increase ? 1 : -1;
                return places == 0 ? "0" : "0." + new string('0', places);
            }

            bool changed = false;
            // Each ';'-separated section is adjusted on its own, so "0.00;(0.00)" increased
            // becomes "0.000;(0.000)". A section with no digit placeholder, or one with no
            // decimals when decreasing, is left as it is.
            string[] sections = format.Split(';');
            for (int i = 0; i < sections.Length; i++)
            {
                string section = sections[i];
                Match match = NumberPart.Match(section);
                if (!match.Success)
                    continue;
                string integer = match.Groups["int"].Value;
                int decimals = match.Groups["dec"].Success ? match.Groups["dec"].Value.Length : 0;
                if (!increase && decimals == 0)
                    continue;
                decimals += increase ? 1 : -1;
                // At zero decimals the dot is dropped as well: "0.0" decreased becomes "0", and
                // "#,##0" increased becomes "#,##0.0".
                string replacement = decimals == 0 ? integer : integer + "." + new string('0', decimals);
                // Text before and after the match, such as currency signs, brackets and suffixes,
                // is kept around the replacement.
                sections[i] = section.Substring(0, match.Index) + replacement + section.Substring(match.Index + match.Length);
                changed = true;
            }
            // Null when no section changed, so the caller writes nothing.
            return changed ? string.Join(";", sections) : null;
        }
    }

    /// <summary>
    /// Makes a table of the selected cells in the chosen table style: the table dialog asks for
    /// the range (the selection, or the data around the current cell) and whether its first row
    /// is the header.
    /// </summary>
    public class FormatAsTableCommand : CommandBase
    {
        public FormatAsTableCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
                // A table needs one rectangle, so a selection of several ranges turns the command
                // off.
                if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid) || !GridExcelHelper.CanFormatCells(sheet)
                    || WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
                    return false;
            }
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            // Without a table style only the base step runs.
            if (!(parameter is TableBuiltInStyles))
            {
                base.OnExecute(parameter);
                return;
            }
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            GridRangeInfo gridRange = grid.SelectedRanges.ActiveRange;
            // An empty active range falls back to the current cell.
            if (gridRange.IsEmpty)
                gridRange = GridRangeInfo.Cell(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
            gridRange = GridExcelHelper.GetExpandRange(gridRange, grid);
            // A single cell stands for the data around it: the range grows to its current region
            // before the dialog opens.
            bool singleCell = gridRange.IsCells && gridRange.Height == 1 && gridRange.Width == 1;
            if (singleCell)
                gridRange = CurrentRegion(sheet, gridRange.Top, gridRange.Left);
            IRange range = sheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, grid)];
            // Tells the dialog whether the range overlaps a table already on the sheet; tables
            // with no location are ignored.
            bool intersects = sheet.ListObjects.Any(table => table.Location != null
                && GridExcelHelper.ConvertExcelRangeToGridRange(table.Location).IntersectsWith(gridRange));

            // The FormatText replacement makes every cell reference absolute, because "$$" is a
            // literal '$' in a replacement string: "A1:C5" becomes "=$A$1:$C$5".
            FormatAsTableForm form = new FormatAsTableForm
            {
                WeltaTro = WeltaTro,
                WorkSheet = sheet,
                Value = range,
                TableStyle = (TableBuiltInStyles)parameter,
                FormatText = "=" + Regex.Replace(range.AddressLocal, @"([A-Za-z]+)(\d+)", "$$$1$$$2"),
                IsRangeSingleCell = singleCell,
                IsIntersectCell = intersects
            };
            // Blocks until the dialog closes; base.OnExecute runs afterwards whatever the outcome.
            form.ShowDialog();
            base.OnExecute(parameter);
        }

        /// <summary>
        /// The block of filled cells around a cell (bounded by empty rows and columns), or the
        /// cell itself.
        /// </summary>
        internal static GridRangeInfo CurrentRegion(IWorksheet sheet, int row, int column)
        {
            // Each pass grows the box by one step on each side whose neighbouring row or column
            // holds a value, and the loop stops after a pass that grows nothing. For B2 with data
            // in B3 and C3: row 3 (columns A to C) moves bottom to 3, column C (rows 1 to 4) moves
            // right to C, and the next pass finds nothing, giving B2:C3.
            int top = row, bottom = row, left = column, right = column;
            bool grown = true;
            while (grown)
            {
                grown = false;
                // Top and left stop at 1; bottom and right have no such bound and are limited only
                // by the span cap below.
                if (top > 1 && RowHasData(sheet, top - 1, left, right)) { top--; grown = true; }
                if (RowHasData(sheet, bottom + 1, left, right)) { bottom++; grown = true; }
                if (left > 1 && ColumnHasData(sheet, left - 1, top, bottom)) { left--; grown = true; }
                if (ColumnHasData(sheet, right + 1, top, bottom)) { right++; grown = true; }
                // Stops growing once the span passes 100000 rows or 16000 columns.
                if (bottom - top > 100000 || right - left > 16000)
                    break;
            }
            return GridRangeInfo.Cells(top, left, bottom, right);
        }

        private static bool RowHasData(IWorksheet sheet, int row, int left, int right)
        {
            // Looks one column past each side, so data that touches only at a corner still joins
            // the region.
            for (int c = Math.Max(1, left - 1); c <= right + 1; c++)
            {
                if (!string.IsNullOrEmpty(sheet.Range[row, c].Value))
                    return true;
            }
            return false;
        }

        private static bool ColumnHasData(IWorksheet sheet, int column, int top, int bottom)
        {
            // The same one-past check along the column, clamped to row 1.
            for (int r = Math.Max(1, top - 1); r <= bottom + 1; r++)
            {
                if (!string.IsNullOrEmpty(sheet.Range[r, column].Value))
                    return true;
            }
            return false;
        }
    }
}
