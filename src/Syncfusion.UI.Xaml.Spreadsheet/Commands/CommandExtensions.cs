/*
 * Extension methods on WeltaTro that turn formatting actions into edits of the active XlsIO
 * worksheet, with undo history and grid repainting. Each range command follows the same sequence.
 * It checks preconditions with CanExecuteSheetRangeCommand and opens a HistoryManager transaction.
 * For each selected grid range it pushes per-cell history records (only while history is enabled)
 * before changing the style through the Excel range, refits column widths or row heights where
 * content size can change, and invalidates the cells. It then commits and, in all but the
 * orientation command, refocuses the grid. The conditional-format setters create or extend a
 * range's condition collection and colour it through SetConditionalFormatStyle, while
 * CheckDatavalidation inspects the selection's validation rules and ApplyDataValidation writes
 * dialog values onto a range's validation.
 */
using System;
using System.Linq;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Spreadsheet;


using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using CalcEngineHelper = Syncfusion.Calculate.CalcEngineHelper;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Has no fields of its own; the methods act on the WeltaTro instance, its workbook and grid,
    /// or on the objects passed in.
    /// </summary>
    public static class CommandExtensions
    {
        /// <summary>
        /// Focus the active grid.
        /// </summary>
        public static void FocusActiveGrid(this WeltaTro spreadsheet)
        {
            // Either the spreadsheet or its active grid may be null; the call then does nothing.
            if (spreadsheet != null && spreadsheet.ActiveGrid != null)
            {
                // Outside the designer the focus request is queued rather than applied at once,
                // and the returned operation is not awaited, so the caller continues before focus
                // moves.
                if (!Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                {
                    // Low priority lets higher-priority pending dispatcher work, such as layout
                    // and rendering after the calling command's invalidations, run first.
                    spreadsheet.ActiveGrid.Dispatcher.RunAsync(CoreDispatcherPriority.Low, () =>
                    {
                        // ActiveGrid is read and checked again here because the callback runs
                        // later and sees whatever grid is current at that time.
                        if (spreadsheet.ActiveGrid != null)

                            spreadsheet.ActiveGrid.Focus(FocusState.Programmatic);
                    });
                }
                else
                {
                    // In design mode focus is set synchronously.
                    spreadsheet.ActiveGrid.Focus(FocusState.Programmatic);
                }
            }
        }

        /// <summary>
        /// check the preconditions needed to execute SheetRange commands
        /// </summary>
        internal static bool CanExecuteSheetRangeCommand(this WeltaTro spreadsheet)
        {
            // A missing precondition returns false, so callers return without running the
            // command.
            if (spreadsheet.ActiveSheet == null)
                return false;
            // The spreadsheet argument itself is dereferenced without a check, so callers must
            // pass a non-null instance.
            if (spreadsheet.ActiveGrid == null)
                return false;
            // CurrentCell and CurrentCellStyle are required as well, so every range command needs
            // an active cell even though it only iterates SelectedRanges.
            if (spreadsheet.ActiveGrid.CurrentCell == null)
                return false;
            if (spreadsheet.CurrentCellStyle == null)
                return false;

            return true;
        }

        /// <summary>
        /// Update font family for the selected range
        /// </summary>
        public static void ChangeFontFamily(this WeltaTro WeltaTro, string fontFamily)
        {
            // Exits without recording anything in history when a precondition fails.
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            // Closes any open grid popup before the style changes.
            WeltaTro.ActiveGrid.ShowHidePopup(false);
            // All undo records pushed below are grouped into one transaction, so one undo covers
            // the change across every selected range.
            WeltaTro.HistoryManager.BeginTransaction("FontFamily");
            var currentWorksheet = WeltaTro.Workbook.ActiveSheet;

            // Each selected range is handled on its own, so a multi-range selection produces
            // separate style writes and repaints.
            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                // excelRange addresses the worksheet cells to restyle, while actualrange, from
                // GetExpandRange, bounds the history loops and the repaint.
                var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                var actualrange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

                // History records are built only while the manager is enabled; the style change
                // itself runs either way.
                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        for (int col = actualrange.Left; col <= actualrange.Right; col++)
                        {
                            // Each cell's font is recorded before the style change so undo can
                            // restore the previous state.
                            WeltaTro.HistoryManager.Push(new HistoryFontCommand(WeltaTro.ActiveGrid.Worksheet[row, col], WeltaTro));
                        }
                        // One auto-fit record per row spans that row from Left to Right; three
                        // rows by four columns give twelve font records and three row records.
                        WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(WeltaTro.ActiveGrid.Worksheet[row, actualrange.Left, row, actualrange.Right], WeltaTro, false));
                    }
                }
                // The font name is set once on the whole range's CellStyle; a null style leaves
                // the range unchanged although its history records are already pushed.
                var style = currentWorksheet[excelRange].CellStyle;
                if (style != null)
                {
                    style.Font.FontName = fontFamily;
                }

                // Repaints the expanded range so the new font shows.
                WeltaTro.ActiveGrid.InvalidateCell(actualrange, true);
            }

            // The transaction closes only after every selected range is processed, then focus
            // returns to the grid.
            WeltaTro.HistoryManager.CommitTransaction();
FocusActiveGrid(WeltaTro);            
        }

        /// <summary>
        /// Update font size for the selected range
        /// </summary>
        public static void ChangeFontSize(this WeltaTro WeltaTro, double size)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("FontSize");
            var currentWorksheet = WeltaTro.Workbook.ActiveSheet;

            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                // Unlike the other commands here, the selected range goes through ExpandRange with
                // the grid's row and column counts before it is converted to an Excel range.
                var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range.ExpandRange(0, 0, WeltaTro.ActiveGrid.RowCount, WeltaTro.ActiveGrid.ColumnCount), WeltaTro.ActiveGrid);
                var actualrange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);


                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        for (int col = actualrange.Left; col <= actualrange.Right; col++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryFontCommand(WeltaTro.ActiveGrid.Worksheet[row, col], WeltaTro));
                        }
                        WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(WeltaTro.ActiveGrid.Worksheet[row, actualrange.Left, row, actualrange.Right], WeltaTro, false));
                    }
                }

                // The covered-cell lookup uses the top-left cell of the expanded range and decides
                // below whether rows are auto-fitted.
                var coveredCell = WeltaTro.ActiveGrid.CoveredCells.GetCoveredCell(actualrange.Top, actualrange.Left);
                var style = currentWorksheet[excelRange].CellStyle;
                if (style != null)
                {
                    // A new size changes text height, which is why row auto-fit follows.
                    style.Font.Size = size;
                }

                // Rows are refitted only when the top-left cell is not part of a covered cell; a
                // selection starting inside one keeps its row heights.
                if (coveredCell == null)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        // Every row of the range is fitted; rows 2 to 5 give four AutoFitRowHeight
                        // calls.
                        WeltaTro.ActiveGrid.AutoFitRowHeight(row);
                    }
                }

                WeltaTro.ActiveGrid.InvalidateCell(actualrange, true);
            }

            // The current cell is refreshed before the commit here.
            WeltaTro.RefreshCurrentCell();
            WeltaTro.HistoryManager.CommitTransaction();
FocusActiveGrid(WeltaTro);            
        }

        /// <summary>
        /// Update background color for the selected range
        /// </summary>
        public static void ChangeFillColor(this WeltaTro WeltaTro, Windows.UI.Color fillColor)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("FillColor");
            var currentWorksheet = WeltaTro.Workbook.ActiveSheet;

            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                var actualrange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

                // Records are pushed column by column with HistoryFormatCommand, and no row
                // auto-fit record is added as in the font commands.
                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int col = actualrange.Left; col <= actualrange.Right; col++)
                    {
                        for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryFormatCommand(WeltaTro.ActiveGrid.Worksheet[row, col], WeltaTro));
                        }
                    }
                }

                var style = currentWorksheet[excelRange].CellStyle;
                if (style != null)
                {
                    // Transparent means no fill, so the pattern is cleared instead of storing a
                    // transparent colour.
                    if (fillColor == Windows.UI.Colors.Transparent)
                        style.FillPattern = ExcelPattern.None;
                    else
                    {
                        // The colour passes through ConvertColor, which returns the same ARGB
                        // values.
                        style.Color = ConvertColor(fillColor);

                        // The interior pattern is set to solid when a colour is applied.
                        style.Interior.FillPattern = ExcelPattern.Solid;
                    }
                }

                WeltaTro.ActiveGrid.InvalidateCell(actualrange, true);
            }

            WeltaTro.HistoryManager.CommitTransaction();
            FocusActiveGrid(WeltaTro);
        }

        /// <summary>
        /// Update font color for selected range
        /// </summary>
        public static void ChangeFontColor(this WeltaTro WeltaTro, Windows.UI.Color fontColor)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("FontColor");
            var currentWorksheet = WeltaTro.Workbook.ActiveSheet;

            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                var actualrange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);


                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        for (int col = actualrange.Left; col <= actualrange.Right; col++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryFontCommand(WeltaTro.ActiveGrid.Worksheet[row, col], WeltaTro));
                        }
                        WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(WeltaTro.ActiveGrid.Worksheet[row, actualrange.Left, row, actualrange.Right], WeltaTro, false));
                    }
                }

                var style = currentWorksheet[excelRange].CellStyle;
                if (style != null)
                {
                    // Transparent maps to the automatic font colour; any other colour is stored as
                    // an RGB value.
                    if (fontColor == Windows.UI.Colors.Transparent)
                        style.Font.Color = ExcelKnownColors.Automatic;
                    else
                        style.Font.RGBColor = ConvertColor(fontColor);
                }

                WeltaTro.ActiveGrid.InvalidateCell(actualrange, true);
            }

            WeltaTro.HistoryManager.CommitTransaction();
FocusActiveGrid(WeltaTro);            
        }

        /// <summary>
        /// Update Indent level to the selected range
        /// </summary>
        /// <param name="canincrease">determines indent value should be increased or decreased</param>
        public static void FormatIndent(this WeltaTro spreadsheet, bool canincrease)
        {
            if (!CanExecuteSheetRangeCommand(spreadsheet))
                return;

            spreadsheet.HistoryManager.BeginTransaction("Increase Indent");
            var currentWorksheet = spreadsheet.Workbook.ActiveSheet;
            foreach (GridRangeInfo gridrange in spreadsheet.ActiveGrid.SelectedRanges)
            {
                // Here the expanded range itself is converted to the Excel range, so the style
                // change and the history records cover the same cells.
                var actualrange = GridExcelHelper.GetExpandRange(gridrange, spreadsheet.ActiveGrid);
                var excelrange = GridExcelHelper.ConvertGridRangeToExcelRange(actualrange, spreadsheet.ActiveGrid);
                if (spreadsheet.HistoryManager.Enabled)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        for (int col = actualrange.Left; col <= actualrange.Right; col++)
                        {
                            var range = currentWorksheet[row, col];
                            // Each cell's format is recorded before the indent changes.
                            spreadsheet.HistoryManager.Push(new HistoryFormatCommand(range, spreadsheet));

                            // When increasing, a cell that is neither left- nor right-aligned is
                            // switched to left alignment, with its old alignment recorded just
                            // before.
                            if (canincrease && range.HorizontalAlignment != ExcelHAlign.HAlignLeft
                                && range.HorizontalAlignment != ExcelHAlign.HAlignRight)
                            {
                                spreadsheet.HistoryManager.Push(new HistoryHAlignCommand(range, spreadsheet));
                                range.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                            }
                        }
                    }
                }

                // Increase always adds one level; decrease subtracts one only while the range's
                // IndentLevel is above zero, so level 0 stays 0 and level 2 becomes 1.
                if (canincrease)
                {
                    var cf = currentWorksheet.Range[excelrange].CellStyle;
                    cf.IndentLevel = cf.IndentLevel + 1;
                }
                else if (currentWorksheet.Range[excelrange].CellStyle.IndentLevel > 0)
                {
                    var cf = currentWorksheet.Range[excelrange].CellStyle;
                    cf.IndentLevel = cf.IndentLevel - 1;
                }

                // Every cell is rechecked after the indent change: number and date cells may need
                // a wider column, and wrapped-text cells get their row height refitted.
                for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                {
                    for (int col = actualrange.Left; col <= actualrange.Right; col++)
                    {
                        var range = currentWorksheet[row, col];
                        // The Number flag is tested with a bitwise mask, so a type carrying other
                        // flags alongside Number still counts as a number.
                        var cellType = (currentWorksheet as WorksheetImpl).GetCellType(row, col, true);
                        var israngevalue = ((cellType & WorksheetImpl.TRangeValueType.Number) == WorksheetImpl.TRangeValueType.Number);
                        var israngedatetime = (range.HasDateTime || range.HasFormulaDateTime);
                        if (israngevalue || israngedatetime)
                        {
                            // The worksheet column is auto-fitted, then the grid column is widened
                            // only if the sheet width exceeds the grid width: sheet 80 against
                            // grid 64 sets 80, sheet 50 keeps 64, so columns never shrink here.
                            range.AutofitColumns();
                            var actualwidth = spreadsheet.ActiveGrid.GetColumnWidthFromSheet(col);
                            var curwidth = spreadsheet.ActiveGrid.ColumnWidths[col];
                            if (actualwidth > curwidth)
                                spreadsheet.ActiveGrid.SetColumnWidth(col, col, actualwidth);
                        }
                        else if (range.WrapText)
                            spreadsheet.ActiveGrid.AutoFitRowHeight(row);
                    }
                }
                spreadsheet.ActiveGrid.InvalidateCell(actualrange, true);
            }
            // Commit comes before RefreshCurrentCell here, the reverse of the order in
            // ChangeFontSize.
            spreadsheet.HistoryManager.CommitTransaction();
            spreadsheet.RefreshCurrentCell();
FocusActiveGrid(spreadsheet);            
        }

        /// <summary>
        /// Update Indent level to the selected range
        /// </summary>
        /// <param name="size">indent level value</param>
        public static void FormatIndentLevel(this WeltaTro spreadsheet, int size)
        {
            if (!CanExecuteSheetRangeCommand(spreadsheet))
                return;

            spreadsheet.HistoryManager.BeginTransaction("Increase Indent");
            var currentWorksheet = spreadsheet.Workbook.ActiveSheet;
            foreach (GridRangeInfo gridrange in spreadsheet.ActiveGrid.SelectedRanges)
            {
                var actualrange = GridExcelHelper.GetExpandRange(gridrange, spreadsheet.ActiveGrid);
                var excelrange = GridExcelHelper.ConvertGridRangeToExcelRange(actualrange, spreadsheet.ActiveGrid);
                if (spreadsheet.HistoryManager.Enabled)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        for (int col = actualrange.Left; col <= actualrange.Right; col++)
                        {
                            var range = currentWorksheet[row, col];
                            // Only the format is recorded; this command leaves alignment as it is.
                            spreadsheet.HistoryManager.Push(new HistoryFormatCommand(range, spreadsheet));
                        }
                    }
                }
                // Sets an absolute level on the whole range rather than stepping it; size is
                // written as given, with no range check in this method.
                currentWorksheet.Range[excelrange].CellStyle.IndentLevel = size;
                // Uses the same refit as FormatIndent: number and date columns widen but never
                // shrink, and wrapped cells refit their rows.
                for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                {
                    for (int col = actualrange.Left; col <= actualrange.Right; col++)
                    {
                        var range = currentWorksheet[row, col];
                        var israngevalue = ((currentWorksheet as WorksheetImpl).GetCellType(row, col, true) & WorksheetImpl.TRangeValueType.Number) == WorksheetImpl.TRangeValueType.Number;
                        var israngedatetime = (range.HasDateTime || range.HasFormulaDateTime);
                        if (israngevalue || israngedatetime)
                        {
                            range.AutofitColumns();
                            var actualwidth = spreadsheet.ActiveGrid.GetColumnWidthFromSheet(col);
                            var curwidth = spreadsheet.ActiveGrid.ColumnWidths[col];
                            if (actualwidth > curwidth)
                                spreadsheet.ActiveGrid.SetColumnWidth(col, col, actualwidth);
                        }
                        else if (range.WrapText)
                            spreadsheet.ActiveGrid.AutoFitRowHeight(row);
                    }
                }
                spreadsheet.ActiveGrid.InvalidateCell(actualrange, true);
            }
            spreadsheet.HistoryManager.CommitTransaction();
            spreadsheet.RefreshCurrentCell();
FocusActiveGrid(spreadsheet);            
        }

        /// <summary>
        /// Update orientation to the selected range
        /// </summary>
        /// <param name="angle">orientation angle</param>
        public static void FormatOrientation(this WeltaTro spreadsheet, int angle)
        {
            if (!CanExecuteSheetRangeCommand(spreadsheet))
                return;
            spreadsheet.HistoryManager.BeginTransaction("Orientation");
            var grid = spreadsheet.ActiveGrid;
            var currentWorksheet = spreadsheet.ActiveSheet;

            foreach (GridRangeInfo range in grid.SelectedRanges)
            {
                var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, grid);
                var actualrange = GridExcelHelper.GetExpandRange(range, grid);
                if (spreadsheet.HistoryManager.Enabled)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        for (int col = actualrange.Left; col <= actualrange.Right; col++)
                        {
                            // Each cell's orientation and each row's height are recorded so undo
                            // can restore both.
                            spreadsheet.HistoryManager.Push(new HistoryOrientationCommand(currentWorksheet[row, col], spreadsheet));
                        }
                        spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(currentWorksheet[row, actualrange.Left, row, actualrange.Right], spreadsheet, false));
                    }
                }

                var style = currentWorksheet[excelRange].CellStyle;
                // Negative angles are stored in the 91 to 180 band: -45 becomes 135 and -90
                // becomes 180, while 0 to 90 are stored unchanged.
                style.Rotation = angle < 0 ? Math.Abs(angle) + 90 : angle;
                // Notifies the command layer after each range's rotation is set.
                spreadsheet.Commands.OnOrientationChanged();
                // Walks rows Top to Bottom and copies each row's height from the worksheet into
                // the grid, so rows take the height the sheet holds after rotation.
                for (int col = actualrange.Top; col <= actualrange.Bottom; col++)
                {
                    grid.SetRowHeight(col, col, grid.GetRowHeightFromSheet(col));
                }

                grid.InvalidateCell(actualrange, true);
            }
            spreadsheet.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// Convert color to perform a style action
        /// </summary>
        public static Windows.UI.Color ConvertColor(Windows.UI.Color color)
        {
            // Builds a new Color from the same A, R, G and B components, so the result equals the
            // input.
            return Windows.UI.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Update numberformat for the selected range
        /// </summary>
        public static void ChangeNumberFormat(this WeltaTro WeltaTro, string numberFormat)
        {
            if (!CanExecuteSheetRangeCommand(WeltaTro))
                return;

            WeltaTro.ActiveGrid.ShowHidePopup(false);
            WeltaTro.HistoryManager.BeginTransaction("NumberFormat");
            var currentWorksheet = WeltaTro.Workbook.ActiveSheet;

            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
                var actualrange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

                if (WeltaTro.HistoryManager.Enabled)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        for (int col = actualrange.Left; col <= actualrange.Right; col++)
                        {
                            // Each cell's number format is recorded before the new format is
                            // applied.
                            WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(currentWorksheet[row, col], WeltaTro));
                        }
                    }
                }

                // One assignment formats the whole converted range.
                currentWorksheet.Range[excelRange].NumberFormat = numberFormat;

                for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                {
                    for (int col = actualrange.Left; col <= actualrange.Right; col++)
                    {
                        // Cells are read after the format is applied, so DisplayText reflects the
                        // new format.
                        var cell = currentWorksheet.Range[row, col];
                        // Only cells with visible text that hold a number or date can change width
                        // here; text, blanks and other cells are skipped.
                        if (!string.IsNullOrEmpty(cell.DisplayText))
                        {
                            if (cell.HasNumber || cell.HasDateTime)
                            {
                                var gridColumn = SelectionHelper.GetGridColumn(WeltaTro.ActiveGrid, new Syncfusion.UI.Xaml.Grid.ScrollAxis.RowColumnIndex(row, col));
                                // The grid column is found from the sheet row and column, then
                                // sized from the new display text and the cell's style.
                                WeltaTro.ActiveGrid.AdjustColumnWidth(gridColumn as SpreadsheetColumn, cell.DisplayText, cell.CellStyle, cell.HasNumber);
                            }
                        }
                    }
                }
                WeltaTro.ActiveGrid.InvalidateCell(actualrange, true);
            }

            WeltaTro.RefreshCurrentCell();
            WeltaTro.HistoryManager.CommitTransaction();
FocusActiveGrid(WeltaTro);            
        }

        /// <summary>
        /// Set dates occurring conditional formats.
        /// </summary>
        internal static void SetDatesOccuringConditionalFormat(this WeltaTro weltatro, IWorksheet currentworksheet, IRange range, string style, CFTimePeriods timeperiodtype)
        {
            weltatro.HistoryManager.BeginTransaction("ConditionalFormats");
            GridRangeInfo gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
            IConditionalFormats conditionalformats = GridExcelHelper.GetConditionalFormats(range);
            IConditionalFormat conditionalformat = null;

            if (weltatro.HistoryManager.Enabled)
            {
                // The range's conditional formats are recorded before any condition is added, so
                // undo returns to the prior set.
                weltatro.HistoryManager.Push(new HistoryConditionalFormatCommand(range, weltatro));
            }

            // With no collection found, a condition is added through range.ConditionalFormats, the
            // collection is fetched again and its last entry is taken as the new condition;
            // otherwise the condition is appended to the found collection.
            if (conditionalformats == null)
            {
                range.ConditionalFormats.AddCondition();
                conditionalformats = GridExcelHelper.GetConditionalFormats(range);
                conditionalformat = conditionalformats[conditionalformats.Count - 1];
            }
            else
            {
                conditionalformat = conditionalformats.AddCondition();
            }
            // The new condition becomes a time-period rule for the given period, with colours
            // taken from the style name.
            conditionalformat.FormatType = ExcelCFType.TimePeriod;
            conditionalformat.TimePeriodType = timeperiodtype;
            SetConditionalFormatStyle(style, conditionalformat);
            // The grid range converted from the Excel range is repainted before the commit.
            weltatro.ActiveGrid.InvalidateCell(gridRange, true);
            weltatro.HistoryManager.CommitTransaction();
        }


        /// <summary>
        /// Set contains conditional format.
        /// </summary>
        internal static void SetContainsConditionalFormat(this WeltaTro weltatro, IWorksheet currentworksheet, IRange range, string value, string style, ExcelComparisonOperator Operator)
        {
            weltatro.HistoryManager.BeginTransaction("ConditionalFormats");
            GridRangeInfo gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
            IConditionalFormats conditionalformats = GridExcelHelper.GetConditionalFormats(range);
            IConditionalFormat conditionalformat = null;

            if (weltatro.HistoryManager.Enabled)
            {
                weltatro.HistoryManager.Push(new HistoryConditionalFormatCommand(range, weltatro));
            }

            // Same create-or-append step as SetDatesOccuringConditionalFormat.
            if (conditionalformats == null)
            {
                range.ConditionalFormats.AddCondition();
                conditionalformats = GridExcelHelper.GetConditionalFormats(range);
                conditionalformat = conditionalformats[conditionalformats.Count - 1];
            }
            else
            {
                conditionalformat = conditionalformats.AddCondition();
            }
            conditionalformat.FormatType = ExcelCFType.SpecificText;
            // The text is upper-cased before storing, so abc is stored as ABC; value must not be
            // null.
            conditionalformat.Text = value.ToUpper();
            conditionalformat.Operator = Operator;
            SetConditionalFormatStyle(style, conditionalformat);
            weltatro.ActiveGrid.InvalidateCell(gridRange, true);
            weltatro.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// Set condition conditional format.
        /// </summary>
        internal static void SetConditionConditionalFormat(this WeltaTro weltatro, IWorksheet currentworksheet, IRange range, string value1, string value2, string style, ExcelComparisonOperator Operator)
        {
            weltatro.HistoryManager.BeginTransaction("ConditionalFormats");
            GridRangeInfo gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
            IConditionalFormats conditionalformats = GridExcelHelper.GetConditionalFormats(range);
            IConditionalFormat conditionalformat = null;

            if (weltatro.HistoryManager.Enabled)
            {
                weltatro.HistoryManager.Push(new HistoryConditionalFormatCommand(range, weltatro));
            }

            if (conditionalformats == null)
            {
                range.ConditionalFormats.AddCondition();
                conditionalformats = GridExcelHelper.GetConditionalFormats(range);
                conditionalformat = conditionalformats[conditionalformats.Count - 1];
            }
            else
            {
                conditionalformat = conditionalformats.AddCondition();
            }

            // Only Between and NotBetween use value2; GreaterThan with value1 10 stores just
            // FirstFormula 10 and ignores value2.
            if (Operator == ExcelComparisonOperator.Between || Operator == ExcelComparisonOperator.NotBetween)
            {
                conditionalformat.FirstFormula = value1;
                conditionalformat.SecondFormula = value2;
            }
            else
            {
                conditionalformat.FirstFormula = value1;
            }
            conditionalformat.Operator = Operator;
            SetConditionalFormatStyle(style, conditionalformat);
            weltatro.ActiveGrid.InvalidateCell(gridRange, true);
            weltatro.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// Set conditional format style.
        /// </summary>
        internal static void SetConditionalFormatStyle(string style, IConditionalFormat condition)
        {
            // style is compared by value with the resource strings; a name matching none leaves
            // the condition without colours or borders.
            if (style == GridResourceWrapper.LightRedFillWithDarkRedText)
            {
                // Fill-and-text styles set both back and font colours, while the single-effect
                // styles further down set only one property group.
                condition.BackColorRGB = Windows.UI.Color.FromArgb(255, 255, 199, 206);
                condition.FontColorRGB = Windows.UI.Color.FromArgb(255, 156, 0, 6);
            }
            else if (style == GridResourceWrapper.YellowFillWithDarkYellowText)
            {
                condition.BackColorRGB = Windows.UI.Color.FromArgb(255, 255, 235, 156);
                condition.FontColorRGB = Windows.UI.Color.FromArgb(255, 156, 101, 0);
            }
            else if (style == GridResourceWrapper.GreenFillWithDarkGreenText)
            {
                condition.BackColorRGB = Windows.UI.Color.FromArgb(255, 198, 239, 206);
                condition.FontColorRGB = Windows.UI.Color.FromArgb(255, 0, 97, 0);
            }
            else if (style == GridResourceWrapper.LightRedFill)
            {
                // Fill only; the font colour is not set.
                condition.BackColorRGB = Windows.UI.Color.FromArgb(255, 255, 199, 206);
            }
            else if (style == GridResourceWrapper.RedText)
            {
                condition.FontColorRGB = Windows.UI.Color.FromArgb(255, 156, 0, 6);
            }
            else if (style == GridResourceWrapper.RedBorder)
            {
                // All four borders become thin and use the same colour as the RedText font.
                condition.LeftBorderStyle = ExcelLineStyle.Thin;
                condition.LeftBorderColorRGB = Windows.UI.Color.FromArgb(255, 156, 0, 6);
                condition.RightBorderStyle = ExcelLineStyle.Thin;
                condition.RightBorderColorRGB = Windows.UI.Color.FromArgb(255, 156, 0, 6);
                condition.TopBorderStyle = ExcelLineStyle.Thin;
                condition.TopBorderColorRGB = Color.FromArgb(255, 156, 0, 6);
                condition.BottomBorderStyle = ExcelLineStyle.Thin;
                condition.BottomBorderColorRGB = Windows.UI.Color.FromArgb(255, 156, 0, 6);
            }
        }

        /// <summary>
        /// Check data validation on the application.
        /// </summary>
        internal static void CheckDatavalidation(this WeltaTro spreadsheet, out bool iscontainsmultidatavalidation, out bool iscontainsnormalcell, out int validationcount)
        {
            // Comparison starts from the validation of the whole sheet's Range, then each
            // validated cell is compared with the previous validated cell.
            validationcount = 0;
            var dataValidation = spreadsheet.Workbook.ActiveSheet.Range.DataValidation;
            iscontainsnormalcell = false;
            iscontainsmultidatavalidation = false;
            // Cells are visited column by column within each selected range.
            foreach (GridRangeInfo gridrange in spreadsheet.ActiveGrid.SelectedRanges)
            {
                var excelrange = GridExcelHelper.ConvertGridRangeToExcelRange(gridrange, spreadsheet.ActiveGrid);
                var actualrange = GridExcelHelper.GetExpandRange(gridrange, spreadsheet.ActiveGrid);

                for (int col = actualrange.Left; col <= actualrange.Right; col++)
                {
                    for (int row = actualrange.Top; row <= actualrange.Bottom; row++)
                    {
                        var range = spreadsheet.Workbook.ActiveSheet[row, col];
                        // A cell whose AllowType is Any counts as an ordinary cell and leaves the
                        // count and the comparison base unchanged.
                        if (range.DataValidation.AllowType != ExcelDataType.Any)
                        {
                            if (dataValidation.AllowType == range.DataValidation.AllowType)
                            {
                                if (dataValidation.CompareOperator == range.DataValidation.CompareOperator)
                                {
                                    // A rule counts as different when type or operator differ, or
                                    // when the first values differ in both formula and date, or
                                    // the second values do; a difference adds one, a match resets
                                    // the count to one. A1 and A2 both whole numbers between 1 and
                                    // 10: A2 matches A1, count 1; a list rule in A3 adds one,
                                    // making 2.
                                    if ((dataValidation.FirstFormula == null || (dataValidation.FirstFormula != range.DataValidation.FirstFormula))
                                        && dataValidation.FirstDateTime != range.DataValidation.FirstDateTime)
                                        validationcount += 1;
                                    else if ((dataValidation.SecondFormula == null || (dataValidation.SecondFormula != range.DataValidation.SecondFormula))
                                        && dataValidation.SecondDateTime != range.DataValidation.SecondDateTime)
                                        validationcount += 1;
                                    else
                                        validationcount = 1;
                                }
                                else
                                {
                                    validationcount += 1;
                                }
                            }
                            else
                            {
                                validationcount += 1;
                            }

                            // Stops as soon as two differing rules are seen; iscontainsnormalcell
                            // then reflects only the cells visited so far.
                            if (validationcount > 1)
                            {
                                iscontainsmultidatavalidation = true;
                                return;
                            }
                            // This cell's validation becomes the base for the next comparison.
                            dataValidation = range.DataValidation;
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
        /// Apply data validation to the editing range.
        /// </summary>
        public static bool ApplyDataValidation(this WeltaTro spreadsheet, IWorksheet worksheet, IRange validationRange, ExcelDataType allowType, ExcelDataValidationComparisonOperator ComparisonOperator, string conditionvalue1, string conditionvalue2, string PromptBoxTitle, string PromptBoxText, string ErrorBoxTitle, string ErrorBoxText, bool ShowPromptBox, bool ShowErrorBox, bool IgnoreBlank, bool InCellDropDown)
        {
            // Returns false only when the list branch throws; every other path returns true.
            var grid = spreadsheet.ActiveGrid;

            var dataValidation = validationRange.DataValidation;

            // Prompt, error and blank settings are copied from the arguments; the dropdown flag is
            // stored inverted, so InCellDropDown true leaves the arrow unsuppressed.
            dataValidation.PromptBoxTitle = PromptBoxTitle;
            dataValidation.PromptBoxText = PromptBoxText;
            dataValidation.ShowPromptBox = ShowPromptBox;
            dataValidation.ErrorBoxTitle = ErrorBoxTitle;
            dataValidation.ErrorBoxText = ErrorBoxText;
            dataValidation.ShowErrorBox = ShowErrorBox;
            dataValidation.IsEmptyCellAllowed = IgnoreBlank;
            dataValidation.IsSuppressDropDownArrow = !InCellDropDown;

            dataValidation.AllowType = allowType;
            dataValidation.CompareOperator = ComparisonOperator;
            // The User type is handled as a list: conditionvalue1 is split on commas into
            // ListOfValues, so "Yes,No" gives two entries, and a null conditionvalue1 lands in the
            // catch.
            if (dataValidation.AllowType == ExcelDataType.User)
            {
                try
                {
                    var value = conditionvalue1;
                    // The dropdown setting is saved here and written back at the end of the block,
                    // so it keeps the value set above whatever the list or range assignments do.
                    var exptssource = dataValidation.IsSuppressDropDownArrow;
                    string[] valArr = value.Split(',');
                    dataValidation.ListOfValues = valArr;
                    // A value starting with = is a formula or reference: $ and = are removed, so
                    // =$A$1:$A$5 becomes A1:A5. If text before a parenthesis names an entry in the
                    // formula engine's LibraryFunctions it becomes FirstFormula; otherwise it is
                    // resolved as an address on the active sheet.
                    if (conditionvalue1.StartsWith("="))
                    {
                        string address = conditionvalue1.Replace("$", "").Replace("=", "");
                        int index = address.IndexOf("(");
                        if (index > -1 && grid.FormulaEngine.LibraryFunctions[address.Substring(0, index).ToUpper()] != null)
                        {
                            dataValidation.FirstFormula = address;
                        }
                        else
                            dataValidation.DataRange = spreadsheet.Workbook.ActiveSheet.Range[address];

                    }
                    dataValidation.IsSuppressDropDownArrow = exptssource;
                }
                catch (Exception ex)
                {
                    // Any exception in the list branch is shown in a message box and reported to
                    // the caller as false.
                    spreadsheet.DisplayMessageBox(ex.Message, Helpers.MessageBoxType.OK);
                    return false;
                }
            }
            else if (dataValidation.AllowType == ExcelDataType.Date || dataValidation.AllowType == ExcelDataType.Time)
            {
                DateTime tempDate;
                double tempOADate;
                // Each date bound is read first as a number converted as an OLE Automation date,
                // then as date text in the current culture; if both parses fail that bound is left
                // unchanged.
                if (double.TryParse(conditionvalue1, out tempOADate))
                    dataValidation.FirstDateTime = CalcEngineHelper.FromOADate(tempOADate);
                else if (DateTime.TryParse(conditionvalue1, out tempDate))
                    dataValidation.FirstDateTime = tempDate;

                if (double.TryParse(conditionvalue2, out tempOADate))
                    dataValidation.SecondDateTime = CalcEngineHelper.FromOADate(tempOADate);
                else if (DateTime.TryParse(conditionvalue2, out tempDate))
                    dataValidation.SecondDateTime = tempDate;
            }
            else
            {
                // Other types store non-empty values as formulas: text starting with = is
                // upper-cased, so =a1*2 becomes =A1*2, plain values such as 5 are kept as typed,
                // and null or empty values leave the formula unchanged.
                if (!string.IsNullOrEmpty(conditionvalue1))
                {
                    if (conditionvalue1.StartsWith("="))
                        dataValidation.FirstFormula = conditionvalue1.ToUpper();
                    else
                        dataValidation.FirstFormula = conditionvalue1;
                }

                if (!string.IsNullOrEmpty(conditionvalue2))
                {
                    if (conditionvalue2.StartsWith("="))
                        dataValidation.SecondFormula = conditionvalue2.ToUpper();
                    else
                        dataValidation.SecondFormula = conditionvalue2;
                }
            }
            return true;
        }
    }
}
