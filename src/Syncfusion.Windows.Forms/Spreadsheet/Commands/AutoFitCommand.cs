/*
 * Resizes the rows or the columns covered by every selected range to fit their contents. A
 * "RowHeight" or "ColumnWidth" command parameter chooses between rows and columns. The worksheet
 * model does the fitting, and the grid's row heights or column widths are then copied from it in
 * pixels so the view matches the sheet. Undo entries for all ranges are pushed inside one
 * "AutoFit" history transaction, so a single undo reverts the whole command.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command to autofit the selected row and column.
    /// </summary>
    public class AutoFitCommand : FormatCommand
    {
        public AutoFitCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// On a password-protected sheet the command is disabled when the sheet's protection
        /// forbids formatting the kind of line named by the parameter. It is also disabled while
        /// shapes are selected; otherwise FormatCommand decides, and it requires an active grid.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                var sheet = WeltaTro.Workbook.ActiveSheet;
                if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                    return false;
                if (sheet != null && sheet.IsPasswordProtected)
                {
                    if (parameter.ToString().Equals("RowHeight"))
                    {
                        if (!GridExcelHelper.CanFormatRows(sheet))
                            return false;
                    }
                    else if (parameter.ToString().Equals("ColumnWidth"))
                    {
                        if (!GridExcelHelper.CanFormatColumns(sheet))
                            return false;
                    }
                }
            }
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            WeltaTro.HistoryManager.BeginTransaction("AutoFit");
            if (parameter.ToString().Equals("RowHeight"))
            {
                var sheet = WeltaTro.Workbook.ActiveSheet;
                int length = WeltaTro.ActiveGrid.SelectedRanges.Count;
                for (int i = 0; i < length; i++)
                {
                    GridRangeInfo currentRange = WeltaTro.ActiveGrid.SelectedRanges[i];
                    // Each selected range is expanded through the grid helper, and the expanded
                    // range then drives the sheet address, both loops and the history entries.
                    GridRangeInfo copiedRange = GridExcelHelper.GetExpandRange(currentRange, WeltaTro.ActiveGrid);
                    string rangeAddress = GridExcelHelper.ConvertGridRangeToExcelRange(copiedRange, WeltaTro.ActiveGrid);
                    for (int j = copiedRange.Top; j <= copiedRange.Bottom; j++)
                    {
                        // One entry per row is created before AutofitRows runs, so each is built
                        // while the row still has its old height. For an expanded range covering
                        // rows 2 to 4, three entries are pushed, each anchored at the range's left
                        // column.
                        if (WeltaTro.HistoryManager.Enabled)
                        {
                            WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryAutoFitRowHeightCommand(sheet.Range[j,copiedRange.Left],WeltaTro, false));
                        }
                    }
                    // The worksheet model fits every row of the range in one call, addressed by
                    // the converted range string.
                    sheet.Range[rangeAddress].AutofitRows();
                    for (int j = copiedRange.Top; j <= copiedRange.Bottom; j++)
                    {
                        // The sheet's new heights are copied into the grid one row at a time;
                        // without this the grid would keep drawing the old heights.
                        WeltaTro.ActiveGrid.RowHeights[j] = sheet.GetRowHeightInPixels(j);
                    }
                    WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Rows(copiedRange.Top, copiedRange.Bottom), true);
                }
            }
            else if (parameter.ToString().Equals("ColumnWidth"))
            {
                var sheet = WeltaTro.Workbook.ActiveSheet;
                int length = WeltaTro.ActiveGrid.SelectedRanges.Count;
                for (int i = 0; i < length; i++)
                {
                    GridRangeInfo currentRange = WeltaTro.ActiveGrid.SelectedRanges[i];
                    GridRangeInfo copiedRange = GridExcelHelper.GetExpandRange(currentRange, WeltaTro.ActiveGrid);
                    string rangeAddress = GridExcelHelper.ConvertGridRangeToExcelRange(copiedRange, WeltaTro.ActiveGrid);
                    for (int j = copiedRange.Left; j <= copiedRange.Right; j++)
                    {
                        // The column branch mirrors the row branch: one entry per column, anchored
                        // at the range's top row, pushed before AutofitColumns changes the widths.
                        if (WeltaTro.HistoryManager.Enabled)
                        {
                            WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryAutoFitColumnCommand(sheet.Range[copiedRange.Top,j],WeltaTro, false));
                        }
                    }
                    
                    sheet.Range[rangeAddress].AutofitColumns();
                    for (int j = copiedRange.Left; j <= copiedRange.Right; j++)
                    {
                        // Widths are read back in pixels, because the grid stores pixel sizes.
                        WeltaTro.ActiveGrid.ColumnWidths[j] = sheet.GetColumnWidthInPixels(j);
                    }
                    WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Cols(currentRange.Left, currentRange.Right), true);
                }
            }
            // The transaction is committed only after every range is processed, so all entries
            // form one undo step.
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
            // Row and column sizes changed, so the scroll extents are recalculated last.
            WeltaTro.ActiveGrid.UpdateScrollBars();
        }
    }
}
