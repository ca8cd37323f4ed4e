/*
 * Provides extension methods on Spreadsheet that change the active sheet's fonts, fills, indents,
 * number formats, conditional formats and data validation. Most commands follow one path.
 * CanExecuteSheetRangeCommand gates the call, and a named HistoryManager transaction is opened.
 * Each range in ActiveGrid.SelectedRanges is then turned into an Excel address and a GridRangeInfo
 * from GetExpandRange. While history is enabled, per-cell history commands are pushed before the
 * XlsIO style or value is changed. The grid area is invalidated, the transaction is committed and
 * FocusActiveGrid returns focus. The conditional format setters work on one given IRange and share
 * SetConditionalFormatStyle for their look, while CheckDatavalidation and ApplyDataValidation read
 * and write IDataValidation directly without a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Extensions methods for the Spreadsheet Commands.
    /// </summary>
    public static class CommandExtensions
    {
        #region Public & Internal Methods

        /// <summary>
        /// Focuses current active grid.
        /// </summary>
        /// <param name="spreadsheet">The spreadsheet.</param>
        public static void FocusActiveGrid(this Spreadsheet spreadsheet)
        {
            // Returns quietly when there is no spreadsheet or no active grid, so every command can
            // end with this call without checking again.
            if (spreadsheet == null || spreadsheet.ActiveGrid == null)
            {
                return;
            }

            spreadsheet.ActiveGrid.Focus();
        }

        /// <summary>
        /// Determines whether the specified sheet range command can be executed.
        /// </summary>
        /// <param name="spreadsheet">The spreadsheet.</param>
        /// <returns>
        /// 	<c>true</c> if [can execute sheet range command] [the specified spreadsheet]; otherwise, <c>false</c>.
        /// </returns>
        internal static bool CanExecuteSheetRangeCommand(this Spreadsheet spreadsheet)
        {
            // Each missing piece returns false, so callers return without running the command.
            if (spreadsheet.ActiveSheet == null)
                return false;

            if (spreadsheet.ActiveGrid == null)
                return false;

            if (spreadsheet.ActiveGrid.CurrentCell == null)
                return false;

            if (spreadsheet.CurrentCellStyle == null)
                return false;

            return true;
        }

        /// <summary>
        /// Changes the font family.
        /// </summary>
        /// <param name="WeltaTro"></param>
        /// <param name="fontFamily"></param>
        public static void ChangeFontFamily(this Spreadsheet WeltaTro, string fontFamily)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            // Hides the active grid's popup before any cell is changed.
            WeltaTro.ActiveGrid.ShowHidePopup(false);
            // Opens the "FontFamily" transaction; every history command pushed below belongs to it
            // until CommitTransaction.
            WeltaTro.HistoryManager.BeginTransaction("FontFamily");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                // The address that receives the new font comes from the range as selected, while
                // expandRange from GetExpandRange bounds the history loops and the repaint.
                string name = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

                if (WeltaTro.HistoryManager.Enabled)
                {
                    // Pushes one HistoryFontCommand per cell, row by row, plus one
                    // HistoryAutoFitRowHeightCommand per row spanning Left to Right. A range of 2
                    // rows by 3 columns yields 6 font commands and 2 row commands. All are pushed
                    // before FontName is set below, so each is built while the cells still hold
                    // the old font.
                    for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                    {
                        for (int j = expandRange.Left; j <= expandRange.Right; j++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryFontCommand(WeltaTro.ActiveGrid.Worksheet[i, j],
                                                                    WeltaTro));
                        }

                        WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(WeltaTro.ActiveGrid.Worksheet[i, expandRange.Left, i, expandRange.Right], WeltaTro, false));
                    }
                }

                // Sets the font on the whole address at once through the range's CellStyle; a null
                // style skips the change, but the cells are still repainted.
                IStyle style = sheet[name].CellStyle;
                if (style != null)
                {
                    style.Font.FontName = fontFamily;
                }

                WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }

            // Commits only after every selected range is done, then returns focus to the grid.
            WeltaTro.HistoryManager.CommitTransaction();
            FocusActiveGrid(WeltaTro);
        }

        /// <summary>
        /// Changes the font size.
        /// </summary>
        /// <param name="WeltaTro"></param>
        /// <param name="size"></param>
        public static void ChangeFontSize(this Spreadsheet WeltaTro, double size)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("FontSize");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                // Unlike the other font commands, the address here comes from the range expanded
                // with bounds 0, 0 and the grid's RowCount and ColumnCount before it is converted.
                string name = GridExcelHelper.ConvertGridRangeToExcelRange(range.ExpandRange(0, 0, WeltaTro.ActiveGrid.RowCount, WeltaTro.ActiveGrid.ColumnCount), WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);
                
                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                    {
                        for (int j = expandRange.Left; j <= expandRange.Right; j++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryFontCommand(WeltaTro.ActiveGrid.Worksheet[i, j],
                                                                    WeltaTro));
                        }

                        WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(WeltaTro.ActiveGrid.Worksheet[i, expandRange.Left, i, expandRange.Right], WeltaTro, false));
                    }
                }

                // The covered-cell lookup uses the top-left cell of expandRange and happens before
                // the size is changed.
                CoveredCellInfo coveredCellInfo = WeltaTro.ActiveGrid.CoveredCells.GetCoveredCell(expandRange.Top, expandRange.Left);

                IStyle style = sheet[name].CellStyle;
                if (style != null)
                {
                    style.Font.Size = size;
                }

                //auto fit height for the selected range
                if (coveredCellInfo == null)
                {
                    // Row heights are refitted row by row only when that top-left cell is not part
                    // of a covered cell; otherwise the rows keep their height and are just
                    // repainted.
                    for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                    {
                        WeltaTro.ActiveGrid.AutoFitRowHeight(i);
                    }
                }

                WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }

            // Refreshes the current cell once, after all ranges are processed and before the
            // transaction is committed.
            WeltaTro.RefreshCurrentCell();

            WeltaTro.HistoryManager.CommitTransaction();
            FocusActiveGrid(WeltaTro);
        }

        /// <summary>
        /// Changes the fill color.
        /// </summary>
        /// <param name="WeltaTro"></param>
        /// <param name="fillColor"></param>
        public static void ChangeFillColor(this Spreadsheet WeltaTro, Color fillColor)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("FillColor");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string name = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

                if (WeltaTro.HistoryManager.Enabled)
                {
                    // Here history is recorded column by column, with i as the column and j as the
                    // row, using HistoryFormatCommand and no row-height command.
                    for (int i = expandRange.Left; i <= expandRange.Right; i++)
                    {
                        for (int j = expandRange.Top; j <= expandRange.Bottom; j++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryFormatCommand(WeltaTro.ActiveGrid.Worksheet[j, i],
                                                                    WeltaTro));
                        }
                    }
                }

                IStyle style = sheet[name].CellStyle;
                if (style != null)
                {
                    // A color equal to Color.Transparent only sets the fill pattern to None and
                    // leaves the stored color as it is. Any other color is converted, stored and
                    // given a solid pattern.
                    if (fillColor == Color.Transparent)
                    {
                        style.FillPattern = ExcelPattern.None;
                    }
                    else
                    {
                        style.Color = ConvertColor(fillColor);
                        style.Interior.FillPattern = ExcelPattern.Solid;
                    }
                }

                WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }

            WeltaTro.HistoryManager.CommitTransaction();
            FocusActiveGrid(WeltaTro);
        }

        /// <summary>
        /// Changes the fore color.
        /// </summary>
        /// <param name="WeltaTro"></param>
        /// <param name="fontColor"></param>
        public static void ChangeFontColor(this Spreadsheet WeltaTro, Color fontColor)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("FontColor");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string name = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

                if (WeltaTro.HistoryManager.Enabled)
                {
                    // Records font and row-height history in the same shape as ChangeFontFamily,
                    // before the color is applied.
                    for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                    {
                        for (int j = expandRange.Left; j <= expandRange.Right; j++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryFontCommand(WeltaTro.ActiveGrid.Worksheet[i, j],
                                                                    WeltaTro));
                        }

                        WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(WeltaTro.ActiveGrid.Worksheet[i, expandRange.Left, i, expandRange.Right], WeltaTro, false));
                    }
                }

                IStyle style = sheet[name].CellStyle;
                if (style != null)
                {
                    // Transparent resets the font to the Automatic known color instead of storing
                    // an RGB value; any other color is stored through ConvertColor.
                    if (fontColor == Color.Transparent)
                    {
                        style.Font.Color = ExcelKnownColors.Automatic;
                    }
                    else
                        style.Font.RGBColor = ConvertColor(fontColor);
                }

                WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }

            WeltaTro.HistoryManager.CommitTransaction();
            FocusActiveGrid(WeltaTro);
        }

        /// <summary>
        /// Does the format indent.
        /// </summary>
        /// <param name="spreadsheet">The WeltaTro.</param>
        /// <param name="canincrease">if set to <c>true</c> [canincrease].</param>
        public static void FormatIndent(this Spreadsheet spreadsheet, bool canincrease)
        {
            if (!CanExecuteSheetRangeCommand(spreadsheet))
                return;

            // The transaction carries the same name whether the indent goes up or down.
            spreadsheet.HistoryManager.BeginTransaction("Increase Indent");
            IWorksheet sheet = spreadsheet.Workbook.ActiveSheet;
            foreach (GridRangeInfo range in spreadsheet.ActiveGrid.SelectedRanges)
            {
                // Here the address is built from expandRange itself, so the indent is applied to
                // exactly the cells that the loops below visit.
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, spreadsheet.ActiveGrid);
                string address = GridExcelHelper.ConvertGridRangeToExcelRange(expandRange, spreadsheet.ActiveGrid);

                if (spreadsheet.HistoryManager.Enabled)
                {
                    for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                    {
                        for (int j = expandRange.Left; j <= expandRange.Right; j++)
                        {
                            IRange rng = sheet[i, j];
                            spreadsheet.HistoryManager.Push(new HistoryFormatCommand(
                                rng,
                                spreadsheet));
                            // For an increase, a cell aligned neither left nor right has its
                            // alignment recorded with HistoryHAlignCommand and is then set to left
                            // before the indent is raised. For example, a centered cell at indent
                            // 0 ends up left-aligned at indent 1.
                            if (canincrease && rng.HorizontalAlignment != ExcelHAlign.HAlignLeft && rng.HorizontalAlignment != ExcelHAlign.HAlignRight)
                            {
                                spreadsheet.HistoryManager.Push(new HistoryHAlignCommand(
                                    rng,
                                    spreadsheet));
                                rng.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                            }
                        }
                    }
                }
                // Raises the indent of the whole address by one, reading and writing the level
                // through the range's CellStyle.
                if (canincrease)
                {
                    IStyle style = sheet.Range[address].CellStyle;                    
                    style.IndentLevel = style.IndentLevel + 1;
                        
                }
                else if (sheet.Range[address].CellStyle.IndentLevel > 0)
                {
                    IStyle style = sheet.Range[address].CellStyle;
                    style.IndentLevel = style.IndentLevel - 1;

                }
                // A second pass over every cell refits sizes after the indent change.
                for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                {
                    for (int j = expandRange.Left; j <= expandRange.Right; j++)
                    {
                        IRange rng = sheet[i, j];
                        // A cell counts as numeric when GetCellType, called with true, reports the
                        // Number flag. Numeric cells, and cells with a date or a formula date,
                        // take the column-width branch.
                        bool isdate = (((sheet as WorksheetImpl).GetCellType(i, j, true) & WorksheetImpl.TRangeValueType.Number) != 0) ;
                        bool isFormulaDatetime = rng.HasDateTime || rng.HasFormulaDateTime;
                        if (isdate || isFormulaDatetime)
                        {                           
                            // AutofitColumns sizes the column in the worksheet, and the grid
                            // column is widened only when that width is larger, so this pass never
                            // narrows a column. For example, a sheet width of 80 against a grid
                            // width of 64 sets 80, while 50 against 64 leaves 64.
                            rng.AutofitColumns();
                            double width = spreadsheet.ActiveGrid.GetColumnWidthFromSheet(j);                            
                            double currentwidth = spreadsheet.ActiveGrid.ColumnWidths[j];
                            if (width > currentwidth)
                            {
                                spreadsheet.ActiveGrid.SetColumnWidth(j, j, width);
                            }
                        }
                        else if (rng.WrapText)
                        {
                            // Cells with wrapped text refit their row height instead; all other
                            // cells only get their row repainted.
                            spreadsheet.ActiveGrid.AutoFitRowHeight(i);
                        }
                        else
                        {
                            spreadsheet.ActiveGrid.InvalidateVisual(false, GridRangeInfo.Row(i));
                        }
                    }
                }
                spreadsheet.ActiveGrid.InvalidateCell(expandRange, true);
            }

            spreadsheet.HistoryManager.CommitTransaction();
            spreadsheet.RefreshCurrentCell();
            FocusActiveGrid(spreadsheet);
        }

        /// <summary>
        /// Does the format indent level.
        /// </summary>
        /// <param name="spreadsheet">The WeltaTro.</param>
        /// <param name="size">The indent.</param>
        public static void FormatIndentLevel(this Spreadsheet spreadsheet, int size)
        {
            if (!CanExecuteSheetRangeCommand(spreadsheet))
                return;

            // Uses the same transaction name as FormatIndent. Its history pass records one
            // HistoryFormatCommand per cell and does not touch alignment.
            spreadsheet.HistoryManager.BeginTransaction("Increase Indent");
            IWorksheet sheet = spreadsheet.Workbook.ActiveSheet;
            foreach (GridRangeInfo range in spreadsheet.ActiveGrid.SelectedRanges)
            {
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, spreadsheet.ActiveGrid);
                string address = GridExcelHelper.ConvertGridRangeToExcelRange(expandRange, spreadsheet.ActiveGrid);

                if (spreadsheet.HistoryManager.Enabled)
                {
                    for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                    {
                        for (int j = expandRange.Left; j <= expandRange.Right; j++)
                        {
                            IRange rng = sheet[i, j];
                            spreadsheet.HistoryManager.Push(new HistoryFormatCommand(
                                rng,
                                spreadsheet));
                        }
                    }
                }

                // Sets an absolute indent level on the whole address, rather than a step of one,
                // so any size given is written as is.
                sheet.Range[address].CellStyle.IndentLevel = size;
                // Runs the same width and height pass as FormatIndent, except that cells that are
                // neither numeric, dated nor wrapped get no per-row repaint. The InvalidateCell
                // call after the loop still covers them.
                for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                {
                    for (int j = expandRange.Left; j <= expandRange.Right; j++)
                    {
                        IRange rng = sheet[i, j];
                        bool isdate = (((sheet as WorksheetImpl).GetCellType(i, j, true) & WorksheetImpl.TRangeValueType.Number) != 0);
                        bool isFormulaDatetime = rng.HasDateTime || rng.HasFormulaDateTime;
                        if (isdate || isFormulaDatetime)
                        {
                            rng.AutofitColumns();
                            double width = spreadsheet.ActiveGrid.GetColumnWidthFromSheet(j);
                            double currentwidth = spreadsheet.ActiveGrid.ColumnWidths[j];
                            if (width > currentwidth)
                            {
                                spreadsheet.ActiveGrid.SetColumnWidth(j, j, width);
                            }
                        }
                        else if (rng.WrapText)
                        {
                            spreadsheet.ActiveGrid.AutoFitRowHeight(i);
                        }
                    }
                }
                spreadsheet.ActiveGrid.InvalidateCell(expandRange, true);
            }

            spreadsheet.HistoryManager.CommitTransaction();
            spreadsheet.RefreshCurrentCell();
            FocusActiveGrid(spreadsheet);
        }

        /// <summary>
        /// Convert the color to supported color format.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color ConvertColor(Color color)
        {
            // Rebuilds the color from its alpha, red, green and blue components. The result equals
            // the input in value but is no longer a named or known Color, and this form is what is
            // passed to XlsIO here.
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Changes the number format.
        /// </summary>
        /// <param name="WeltaTro"></param>
        /// <param name="numberFormat"></param>
        public static void ChangeNumberFormat(this Spreadsheet WeltaTro, string numberFormat)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("NumberFormat");

            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string name = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                    {
                        for (int j = expandRange.Left; j <= expandRange.Right; j++)
                        {
                            // Records the number format of each cell in expandRange with
                            // HistoryNumberFormatCommand before the new format is applied to the
                            // address.
                            WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(sheet[i, j],
                                                                          WeltaTro));
                        }
                    }
                }

                // Applies the format to the whole address in one assignment.
                sheet.Range[name].NumberFormat = numberFormat;
                for (int i = expandRange.Top; i <= expandRange.Bottom; i++)
                {
                    for (int j = expandRange.Left; j <= expandRange.Right; j++)
                    {
                        IRange range1 = sheet.Range[i, j];
                        // Only cells whose display text under the new format is non-empty and
                        // which hold a number or a date are measured.
                        if (!string.IsNullOrEmpty(range1.DisplayText))
                        {
                            if (range1.HasNumber || range1.HasDateTime)
                            {
                                // Finds the grid column for the cell's row and column index.
                                // AdjustColumnWidth then receives it as a SpreadsheetColumn,
                                // together with the new DisplayText, the cell's style and whether
                                // it holds a number.
                                GridColumn gridColumn = SelectionHelper.GetGridColumn(WeltaTro.ActiveGrid, new CellGrid.ScrollAxis.RowColumnIndex(i, j));
                                WeltaTro.ActiveGrid.AdjustColumnWidth(gridColumn as SpreadsheetColumn, range1.DisplayText, range1.CellStyle, range1.HasNumber);
                            }
                        }
                    }
                }
                WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }

            // As in ChangeFontSize, the current cell is refreshed before the transaction is
            // committed.
            WeltaTro.RefreshCurrentCell();
            WeltaTro.HistoryManager.CommitTransaction();
            FocusActiveGrid(WeltaTro);
        }

        /// <summary>
        /// Adds a time-period conditional format to range inside one "ConditionalFormats"
        /// transaction. The area to repaint comes from converting range back into a GridRangeInfo.
        /// </summary>
        internal static void SetDatesOccuringConditionalFormat(this Spreadsheet weltatro, IWorksheet currentworksheet, IRange range, string style, CFTimePeriods timeperiodtype)
        {
            weltatro.HistoryManager.BeginTransaction("ConditionalFormats");
            GridRangeInfo gridrange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
            ConditionalFormats conditionalFormats = GridExcelHelper.GetConditionalFormats(range);
            IConditionalFormat condition = null;

            // The history snapshot for the whole range is pushed before any condition is added.
            if (weltatro.HistoryManager.Enabled)
            {
                weltatro.HistoryManager.Push(new HistoryConditionalFormatCommand(range,
                                                                                      weltatro));
            }

            // When the range has no conditional formats yet, the condition is added through
            // range.ConditionalFormats, and the collection is fetched again so its last entry can
            // be taken. Otherwise AddCondition on the existing collection returns the new
            // condition directly. Either way, each call adds one more condition next to those
            // already there.
            if (conditionalFormats == null)
            {
                range.ConditionalFormats.AddCondition();
                conditionalFormats = GridExcelHelper.GetConditionalFormats(range);
                condition = conditionalFormats[conditionalFormats.Count - 1];
            }
            else
            {
                condition = conditionalFormats.AddCondition();
            }

            // TimePeriodType chooses which dates match, and the preset named by style supplies the
            // look.
            condition.FormatType = ExcelCFType.TimePeriod;
            condition.TimePeriodType = timeperiodtype;
            SetConditionalFormatStyle(style, condition);

            weltatro.ActiveGrid.InvalidateCell(gridrange, true);
            weltatro.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// Sets the contains conditional format.
        /// </summary>
        /// <param name="weltatro">The weltatro.</param>
        /// <param name="currentworksheet">The currentworksheet.</param>
        /// <param name="range">The range.</param>
        /// <param name="value">The value.</param>
        /// <param name="style">The style.</param>
        /// <param name="Operator">The operator.</param>
        internal static void SetContainsConditionalFormat(this Spreadsheet weltatro, IWorksheet currentworksheet, IRange range, string value, string style, ExcelComparisonOperator Operator)
        {
            // Follows the same transaction, history and add-condition steps as
            // SetDatesOccuringConditionalFormat.
            weltatro.HistoryManager.BeginTransaction("ConditionalFormats");
            GridRangeInfo gridrange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
            ConditionalFormats conditionalFormats = GridExcelHelper.GetConditionalFormats(range);
            IConditionalFormat condition = null;

            if (weltatro.HistoryManager.Enabled)
            {
                weltatro.HistoryManager.Push(new HistoryConditionalFormatCommand(range,
                                                                                      weltatro));
            }

            if (conditionalFormats == null)
            {
                range.ConditionalFormats.AddCondition();
                conditionalFormats = GridExcelHelper.GetConditionalFormats(range);
                condition = conditionalFormats[conditionalFormats.Count - 1];
            }
            else
            {
                condition = conditionalFormats.AddCondition();
            }

            condition.FormatType = ExcelCFType.SpecificText;
            // The text is stored upper-cased, so "abc" is kept as "ABC", and Operator decides how
            // it is matched. value must not be null, since ToUpper is called on it.
            condition.Text = value.ToUpper();
            condition.Operator = Operator;

            SetConditionalFormatStyle(style, condition);

            weltatro.ActiveGrid.InvalidateCell(gridrange, true);
            weltatro.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// Sets the cell value conditional format.
        /// </summary>
        /// <param name="weltatro">The weltatro.</param>
        /// <param name="currentworksheet">The currentworksheet.</param>
        /// <param name="range">The range.</param>
        /// <param name="value1">The value1.</param>
        /// <param name="value2">The value2.</param>
        /// <param name="style">The style.</param>
        /// <param name="Operator">The operator.</param>
        internal static void SetConditionConditionalFormat(this Spreadsheet weltatro, IWorksheet currentworksheet, IRange range, string value1, string value2, string style, ExcelComparisonOperator Operator)
        {
            weltatro.HistoryManager.BeginTransaction("ConditionalFormats");
            GridRangeInfo gridrange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
            ConditionalFormats conditionalFormats = GridExcelHelper.GetConditionalFormats(range);
            IConditionalFormat condition = null;

            if (weltatro.HistoryManager.Enabled)
            {
                weltatro.HistoryManager.Push(new HistoryConditionalFormatCommand(range,
                                                                                      weltatro));
            }

            if (conditionalFormats == null)
            {
                range.ConditionalFormats.AddCondition();
                conditionalFormats = GridExcelHelper.GetConditionalFormats(range);
                condition = conditionalFormats[conditionalFormats.Count - 1];
            }
            else
            {
                condition = conditionalFormats.AddCondition();
            }

            // Between and NotBetween store both bounds; every other operator stores only value1
            // and ignores value2. For example, Between with "10" and "20" sets FirstFormula "10"
            // and SecondFormula "20", while GreaterThan with the same values sets only "10". Both
            // values are stored as given, without changing case.
            if (Operator == ExcelComparisonOperator.Between || Operator == ExcelComparisonOperator.NotBetween)
            {
                condition.FirstFormula = value1;
                condition.SecondFormula = value2;
            }
            else
            {
                condition.FirstFormula = value1;
            }

            condition.Operator = Operator;

            SetConditionalFormatStyle(style, condition);

            weltatro.ActiveGrid.InvalidateCell(gridrange, true);
            weltatro.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// Sets the conditional format style.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="condition">The condition.</param>
        internal static void SetConditionalFormatStyle(string style, IConditionalFormat condition)
        {
            // style is compared with localized resource strings, and the first match wins. A
            // string that matches none of the six presets leaves the condition's colors and
            // borders unset.
            if (style == GridResourceWrapper.LightRedFillWithDarkRedText)
            {
                condition.BackColorRGB = Color.FromArgb(255, 255, 199, 206);
                condition.FontColorRGB = Color.FromArgb(255, 156, 0, 6);
            }
            else if (style == GridResourceWrapper.YellowFillWithDarkYellowText)
            {
                condition.BackColorRGB = Color.FromArgb(255, 255, 235, 156);
                condition.FontColorRGB = Color.FromArgb(255, 156, 101, 0);
            }
            else if (style == GridResourceWrapper.GreenFillWithDarkGreenText)
            {
                condition.BackColorRGB = Color.FromArgb(255, 198, 239, 206);
                condition.FontColorRGB = Color.FromArgb(255, 0, 97, 0);
            }
            else if (style == GridResourceWrapper.LightRedFill)
            {
                // LightRedFill uses the same back color as LightRedFillWithDarkRedText but sets no
                // font color. RedText sets only that preset's font color.
                condition.BackColorRGB = Color.FromArgb(255, 255, 199, 206);
            }
            else if (style == GridResourceWrapper.RedText)
            {
                condition.FontColorRGB = Color.FromArgb(255, 156, 0, 6);
            }
            else if (style == GridResourceWrapper.RedBorder)
            {
                // RedBorder sets thin borders on all four sides, each in the same color that
                // RedText uses for the font.
                condition.LeftBorderStyle = ExcelLineStyle.Thin;
                condition.LeftBorderColorRGB = Color.FromArgb(255, 156, 0, 6);
                condition.RightBorderStyle = ExcelLineStyle.Thin;
                condition.RightBorderColorRGB = Color.FromArgb(255, 156, 0, 6);
                condition.TopBorderStyle = ExcelLineStyle.Thin;
                condition.TopBorderColorRGB = Color.FromArgb(255, 156, 0, 6);
                condition.BottomBorderStyle = ExcelLineStyle.Thin;
                condition.BottomBorderColorRGB = Color.FromArgb(255, 156, 0, 6);
            }
        }

        /// <summary>
        /// Scans the selected cells and reports three things through out parameters: whether they
        /// carry more than one distinct data validation, whether any cell has none, and a running
        /// count. The first comparison is made against the DataValidation of the sheet's whole
        /// Range. After each validated cell, the comparer moves on to that cell's validation, so
        /// every cell is compared with the previous validated cell.
        /// </summary>
        internal static void CheckDatavalidation(Spreadsheet spreadsheet, out bool iscontainsmultidatavalidation, out bool iscontainsnormalcell, out int validationcount)
        {
            validationcount = 0;
            IDataValidation comparerValidation = spreadsheet.Workbook.ActiveSheet.Range.DataValidation;
            iscontainsnormalcell = false;
            iscontainsmultidatavalidation = false;
            foreach (Syncfusion.Windows.Forms.CellGrid.GridRangeInfo range in spreadsheet.ActiveGrid.SelectedRanges)
            {
                string name = Syncfusion.Windows.Forms.Spreadsheet.Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(range, spreadsheet.ActiveGrid);
                Syncfusion.Windows.Forms.CellGrid.GridRangeInfo expandRange = Syncfusion.Windows.Forms.Spreadsheet.Helpers.GridExcelHelper.GetExpandRange(range, spreadsheet.ActiveGrid);

                // Columns form the outer loop and rows the inner one, so cells are visited top to
                // bottom within each column. Worksheet indexing is [row, column], hence [j, i].
                for (int i = expandRange.Left; i <= expandRange.Right; i++)
			    {
			        for (int j = expandRange.Top; j <= expandRange.Bottom; j++)
			        {
                        IRange rangeToCheck = spreadsheet.Workbook.ActiveSheet[j, i];
                        // A cell whose AllowType is Any has no validation; it only sets
                        // iscontainsnormalcell and leaves the comparer unchanged.
                        if (rangeToCheck.DataValidation.AllowType != ExcelDataType.Any)
                        {
                            if (comparerValidation.AllowType == rangeToCheck.DataValidation.AllowType)
                            {
                                if (comparerValidation.CompareOperator == rangeToCheck.DataValidation.CompareOperator)
                                {
                                    // Even when type and operator match, the count rises if the
                                    // first formulas differ (or the comparer's is null) and the
                                    // first dates also differ; the same test is then made on the
                                    // second formula and date. When neither test holds, the count
                                    // is reset to 1, so a run of identical validations keeps it at
                                    // 1.
                                    if ((comparerValidation.FirstFormula == null || comparerValidation.FirstFormula != rangeToCheck.DataValidation.FirstFormula) && comparerValidation.FirstDateTime != rangeToCheck.DataValidation.FirstDateTime)
                                    {
                                        validationcount = validationcount + 1;
                                    }
                                    else if ((comparerValidation.SecondFormula == null || comparerValidation.SecondFormula != rangeToCheck.DataValidation.SecondFormula) && comparerValidation.SecondDateTime != rangeToCheck.DataValidation.SecondDateTime)
                                    {
                                        validationcount = validationcount + 1;
                                    }
                                    else
                                    {
                                        validationcount = 1;
                                    }
                                }
                                else
                                {
                                    // A different compare operator, or a different AllowType
                                    // below, always counts as one more distinct validation.
                                    validationcount = validationcount + 1;
                                }
                            }
                            else
                            {
                                validationcount = validationcount + 1;
                            }

                            // For example, A1 has a list validation that differs from the
                            // sheet-wide comparer, so the count becomes 1. A2 then has a
                            // whole-number validation with a different type, and the count reaches
                            // 2. The method returns at once, with iscontainsnormalcell holding
                            // only what was seen before that cell.
                            if (validationcount > 1)
                            {
                                iscontainsmultidatavalidation = true;
                                return;
                            }
                            comparerValidation = rangeToCheck.DataValidation; 
                        }
                        else
                        {
                            iscontainsnormalcell = true;
                        }
			        }

			    }
            }
        }

        /// <summary>
        /// Writes the dialog settings to validationRange's DataValidation and then reads the
        /// condition values according to AllowType, without recording history. It returns false
        /// only when the list setup throws, after showing the message in an error box, and true
        /// otherwise. Settings assigned before a failure stay applied.
        /// </summary>
        public static bool ApplyDataValidation(
            this Spreadsheet spreadsheet,
            IWorksheet worksheet, 
            IRange validationRange, 
            Syncfusion.XlsIO.ExcelDataType allowType, 
            Syncfusion.XlsIO.ExcelDataValidationComparisonOperator ComparisonOperator,
            string conditionvalue1,
            string conditionvalue2,
            string PromptBoxTitle, 
            string PromptBoxText, 
            string ErrorBoxTitle, 
            string ErrorBoxText, 
            bool ShowPromptBox, 
            bool ShowErrorBox, 
            bool IgnoreBlank, 
            bool InCellDropDown
            )
        {
            SpreadsheetGrid grid = spreadsheet.ActiveGrid;
            IDataValidation validation = validationRange.DataValidation;
            validation.PromptBoxTitle = PromptBoxTitle;
            validation.PromptBoxText = PromptBoxText;
            validation.ShowPromptBox = ShowPromptBox;
            validation.ErrorBoxTitle = ErrorBoxTitle;
            validation.ErrorBoxText = ErrorBoxText;
            validation.ShowErrorBox = ShowErrorBox;
            validation.IsEmptyCellAllowed = IgnoreBlank;
            // The in-cell dropdown flag is stored inverted: InCellDropDown true means the arrow is
            // not suppressed.
            validation.IsSuppressDropDownArrow = !InCellDropDown;
            validation.AllowType = allowType;
            validation.CompareOperator = ComparisonOperator;

            if (validation.AllowType == Syncfusion.XlsIO.ExcelDataType.List)
            {
                try
                {
                    string value = conditionvalue1;
                    // The suppress-arrow flag is captured before the list assignments and written
                    // back after them, so the value taken from InCellDropDown is the one that
                    // remains.
                    bool isSuppressDropDwnArrow = validation.IsSuppressDropDownArrow;
                    // conditionvalue1 is split on commas into list items as given, so "Yes,No"
                    // yields two items. A value starting with "=" is split as well and then also
                    // handled as a formula or range below. A null value makes Split throw, which
                    // the catch turns into an error box and a false result.
                    string[] items = value.Split(',');
                    validation.ListOfValues = items;
                    if (conditionvalue1.StartsWith("="))
                    {
                        // Every "$" and "=" is removed, not only the leading one, so "=$A$1:$A$5"
                        // becomes "A1:A5". If the text contains "(" and the part before it,
                        // upper-cased, names a function in the grid's FormulaEngine library, the
                        // text is kept as FirstFormula. Otherwise it is read as an address on the
                        // active sheet and becomes the DataRange.
                        string formula = conditionvalue1.Replace("$", "").Replace("=", "");
                        if (formula.IndexOf("(") > -1 && grid.FormulaEngine.LibraryFunctions[formula.Substring(0, formula.IndexOf("(")).ToUpper()] != null)
                        {
                            validation.FirstFormula = formula;
                        }
                        else
                        {
                            validation.DataRange = spreadsheet.Workbook.ActiveSheet.Range[formula];
                        }
                    }
                    validation.IsSuppressDropDownArrow = isSuppressDropDwnArrow;
                }
                catch (Exception e)
                {
                    // Any exception during the list setup is shown to the user with its own
                    // message, and no rethrow follows.
                    spreadsheet.DisplayMessageBox(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (validation.AllowType == Syncfusion.XlsIO.ExcelDataType.Date || validation.AllowType == Syncfusion.XlsIO.ExcelDataType.Time)
            {
                DateTime parsedDate;
                double dtdouble;
                // Each bound is read first as a number and converted with FromOADate, then as a
                // date string with DateTime.TryParse. A value that parses as neither, including
                // null or empty, leaves that DateTime unchanged.
                if (double.TryParse(conditionvalue1, out dtdouble))
                    validation.FirstDateTime = CalcEngineHelper.FromOADate(dtdouble);
                else if (DateTime.TryParse(conditionvalue1, out parsedDate))
                    validation.FirstDateTime = parsedDate;
                if (double.TryParse(conditionvalue2, out dtdouble))
                    validation.SecondDateTime = CalcEngineHelper.FromOADate(dtdouble);
                else if (DateTime.TryParse(conditionvalue2, out parsedDate))
                    validation.SecondDateTime = parsedDate;
            }
            else
            {
                // For the other types, a null or empty value leaves the existing formula in place.
                // A value starting with "=" is upper-cased, so "=sum(a1)" is stored as "=SUM(A1)",
                // while plain values such as "10" are stored as they are.
                if (!string.IsNullOrEmpty(conditionvalue1))
                {
                    if (conditionvalue1.StartsWith("="))
                    {
                        validation.FirstFormula = conditionvalue1.ToUpper();
                    }
                    else
                    {
                        validation.FirstFormula = conditionvalue1;
                    }
                }
                if (!string.IsNullOrEmpty(conditionvalue2))
                {
                    if (conditionvalue2.StartsWith("="))
                    {
                        validation.SecondFormula = conditionvalue2.ToUpper();
                    }
                    else
                    {
                        validation.SecondFormula = conditionvalue2;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
