/*
 * Hides or shows every column of each selected range according to a bool command parameter: true
 * hides and false shows. Each column is changed in the worksheet one at a time, with its undo
 * entry pushed first. The grid's column widths are then marked hidden or visible for the whole
 * range at once. All entries share one "ColumnWidth" transaction, so one undo restores every
 * column.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that hides the selected columns.
    /// </summary>
    public class HideColumnsCommand : FormatCommand
    {
        public HideColumnsCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }


        /// <summary>
        /// Without a workbook, only FormatCommand's active-grid check applies. Otherwise a missing
        /// sheet, column formatting forbidden by protection, or selected shapes disable the
        /// command.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            if (WeltaTro.Workbook.ActiveSheet == null || !Helpers.GridExcelHelper.CanFormatColumns(WeltaTro.Workbook.ActiveSheet) 
                    || Helpers.GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {

            WeltaTro.HistoryManager.BeginTransaction("ColumnWidth");
            var sheet = WeltaTro.Workbook.ActiveSheet;
            int length = WeltaTro.ActiveGrid.SelectedRanges.Count;
            for (int i = 0; i < length; i++)
            {
                GridRangeInfo currentRange = WeltaTro.ActiveGrid.SelectedRanges[i];
                GridRangeInfo copiedRange = GridExcelHelper.GetExpandRange(currentRange, WeltaTro.ActiveGrid);
                for (int j = copiedRange.Left; j <= copiedRange.Right; j++)
                {
                    // The address covers the whole column j, expanded through the grid helper, so
                    // the history entry is built from the full column before it changes.
                    string rangeAddress = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(GridRangeInfo.Col(j), WeltaTro.ActiveGrid), WeltaTro.ActiveGrid);
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryResizeColumnCommand(sheet[rangeAddress], WeltaTro));
                    }
                    // The parameter is cast to bool: true hides column j, and false shows it
                    // again.
                    if ((bool)parameter)
                        sheet.HideColumn(j);
                    else
                        sheet.ShowColumn(j, true);
                }
                // The grid keeps its own hidden flags, so they are set over the expanded range to
                // match the sheet. For columns 2 to 4, all three change together.
                WeltaTro.ActiveGrid.ColumnWidths.SetHidden(copiedRange.Left, copiedRange.Right, (bool)parameter);
                WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Cols(currentRange.Left, currentRange.Right), true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            // Focus returns to the grid, and the scroll bars are recalculated at the end because
            // the visible widths changed.
            CommandExtensions.FocusActiveGrid(WeltaTro);
            base.OnExecute(parameter);
            WeltaTro.ActiveGrid.UpdateScrollBars();
        }
    }
}
