/*
 * Hides or shows every row of each selected range according to a bool command parameter: true
 * hides and false shows. Each row is changed in the worksheet one at a time, with its undo entry
 * pushed first. The grid's row heights are then marked hidden or visible for the whole range at
 * once. All entries share one "RowHeight" transaction, so one undo restores every row.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that hides the selected rows.
    /// </summary>
    public class HideRowsCommand : FormatCommand
    {
        public HideRowsCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }
        
        /// <summary>
        /// Without a workbook, only FormatCommand's active-grid check applies. Otherwise a missing
        /// sheet, row formatting forbidden by protection, or selected shapes disable the command.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            if (WeltaTro.Workbook.ActiveSheet == null || !Helpers.GridExcelHelper.CanFormatRows(WeltaTro.Workbook.ActiveSheet) 
                    || Helpers.GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            WeltaTro.HistoryManager.BeginTransaction("RowHeight");
            var sheet = WeltaTro.Workbook.ActiveSheet;
            int length = WeltaTro.ActiveGrid.SelectedRanges.Count;
            for (int i = 0; i < length; i++)
            {
                GridRangeInfo currentRange = WeltaTro.ActiveGrid.SelectedRanges[i];
                GridRangeInfo copiedRange = GridExcelHelper.GetExpandRange(currentRange, WeltaTro.ActiveGrid);
                for (int j = copiedRange.Top; j <= copiedRange.Bottom; j++)
                {
                    // The address covers the whole row j, expanded through the grid helper, so the
                    // history entry is built from the full row before it changes.
                    string rangeAddress = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(GridRangeInfo.Row(j), WeltaTro.ActiveGrid), WeltaTro.ActiveGrid);
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryResizeRowCommand(sheet[rangeAddress], WeltaTro));
                    }
                    // The parameter is cast to bool: true hides row j, and false shows it again.
                    if ((bool)parameter)
                        sheet.HideRow(j);
                    else
                        sheet.ShowRow(j, true);
                }
                // The grid keeps its own hidden flags, so they are set over the expanded range to
                // match the sheet. For rows 5 to 7, all three change together.
                WeltaTro.ActiveGrid.RowHeights.SetHidden(copiedRange.Top, copiedRange.Bottom, (bool)parameter);
                WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Rows(copiedRange.Top, copiedRange.Bottom), true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            // Focus returns to the grid, and the scroll bars are recalculated at the end because
            // the visible heights changed.
            CommandExtensions.FocusActiveGrid(WeltaTro);
            base.OnExecute(parameter);
            WeltaTro.ActiveGrid.UpdateScrollBars();
        }
    }
}
