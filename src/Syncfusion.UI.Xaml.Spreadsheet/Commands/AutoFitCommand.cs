/*
 * Resizes the rows or columns covered by the active grid's selection to fit their content,
 * recording undo history before each change. The text of the command parameter picks the axis:
 * "RowHeight" or "ColumnWidth". For each selected range, the range is expanded through
 * GridExcelHelper and converted to a worksheet range. That range is autofitted in the XlsIO
 * worksheet, then the new pixel sizes are copied back into the grid's RowHeights or ColumnWidths
 * before the area is redrawn. OnCanExecute blocks the command while shapes are selected, or when a
 * protected sheet forbids formatting on the chosen axis.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the auto fit command
    /// </summary>
    public class AutoFitCommand : FormatCommand
    {
        /// <summary>
        /// Initializes a new instance of the AutoFitCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheetControl.</param>
        /// <param name="commandName">The commandName.</param>
        public AutoFitCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Check whether the command can be executed.
        /// </summary>
        /// <param name="parameter">parameter</param>
        /// <returns>Return false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Without an active grid, the shape and protection checks are skipped and the base
            // class decides alone.
            if (this.WeltaTro.ActiveGrid != null)
            {
                var sheet = this.WeltaTro.Workbook.ActiveSheet;

                if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
                {
                    return false;
                }

                // Protection only matters for the axis named by the parameter: "RowHeight" needs
                // row-formatting permission and "ColumnWidth" needs column-formatting permission.
                // An unprotected sheet passes both checks.
                if (sheet != null && sheet.IsPasswordProtected)
                {
                    if (parameter.ToString().Equals("RowHeight") && !GridExcelHelper.CanFormatRows(sheet))
                    {
                        return false;
                    }

                    if (parameter.ToString().Equals("ColumnWidth") && !GridExcelHelper.CanFormatColumns(sheet))
                    {
                        return false;
                    }
                }
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Every history entry pushed below shares this one transaction, so a single undo
            // reverts the autofit across all selected ranges.
            this.WeltaTro.HistoryManager.BeginTransaction("AutoFit");
            if (parameter.ToString().Equals("RowHeight"))
            {
                var worksheet = this.WeltaTro.Workbook.ActiveSheet;
                var count = this.WeltaTro.ActiveGrid.SelectedRanges.Count;
                for (int index = 0; index < count; index++)
                {
                    // The row indexes walked below come from the expanded range, which is the same
                    // range converted for AutofitRows.
                    var gridRange = GridExcelHelper.GetExpandRange(
                        this.WeltaTro.ActiveGrid.SelectedRanges[index], this.WeltaTro.ActiveGrid);
                    var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(
                        gridRange, this.WeltaTro.ActiveGrid);

                    for (int rowIndex = gridRange.Top; rowIndex <= gridRange.Bottom; rowIndex++)
                    {
                        // One entry per row is pushed before AutofitRows runs, so the entries are
                        // recorded ahead of the size change; rows 3 to 5 push three entries.
                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            this.WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(
                                worksheet.Range[rowIndex, gridRange.Left], this.WeltaTro, false));
                        }
                    }

                    worksheet.Range[excelRange].AutofitRows();
                    // The grid keeps its own row heights, so after XlsIO recomputes them each
                    // row's pixel height is copied into the grid, using the grid row index
                    // directly as the worksheet row index.
                    for (int rowIndex = gridRange.Top; rowIndex <= gridRange.Bottom; rowIndex++)
                    {
                        this.WeltaTro.ActiveGrid.RowHeights[rowIndex] = worksheet.GetRowHeightInPixels(rowIndex);
                    }

                    this.WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Rows(
                        gridRange.Top, gridRange.Bottom), true);
                }
            }
            else if (parameter.ToString().Equals("ColumnWidth"))
            {
                var worksheet = this.WeltaTro.Workbook.ActiveSheet;
                var count = this.WeltaTro.ActiveGrid.SelectedRanges.Count;
                for (int index = 0; index < count; index++)
                {
                    // This branch mirrors the row branch with columns: one history entry per
                    // column of the expanded range, then AutofitColumns, then the widths are
                    // copied back.
                    var gridRange = this.WeltaTro.ActiveGrid.SelectedRanges[index];
                    var expandedRange = GridExcelHelper.GetExpandRange(gridRange, this.WeltaTro.ActiveGrid);
                    var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(
                        expandedRange, this.WeltaTro.ActiveGrid);

                    for (int columnIndex = expandedRange.Left; columnIndex <= expandedRange.Right; columnIndex++)
                    {
                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            this.WeltaTro.HistoryManager.Push(new HistoryAutoFitColumnCommand(
                                worksheet.Range[expandedRange.Top, columnIndex], this.WeltaTro, false));
                        }
                    }

                    worksheet.Range[excelRange].AutofitColumns();
                    for (int columnIndex = expandedRange.Left; columnIndex <= expandedRange.Right; columnIndex++)
                    {
                        this.WeltaTro.ActiveGrid.ColumnWidths[columnIndex] = worksheet.GetColumnWidthInPixels(columnIndex);
                    }

                    // The redraw covers the columns of the selected range as stored in
                    // SelectedRanges.
                    this.WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Cols(
                        gridRange.Left, gridRange.Right), true);
                }
            }

            // This commit is reached even when the parameter matched neither axis, which leaves an
            // empty transaction.
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}
