/*
 * Clears cells in the active sheet's selected ranges. "ClearContents" hands the work to the grid's
 * value deletion. "ClearAll" converts each selected range to an Excel range and clears everything
 * in it, wrapping all of the ranges in one history transaction. It then drops each cell's cached
 * parsed formula, refreshes its dependent cells and repaints. A password-protected sheet blocks
 * execution before any clearing.
 */
using System;
using Syncfusion.Windows.Forms.Tools;
using Excel = Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class ClearCommand : CommandBase
    {
        #region Constructor
        public ClearCommand(Spreadsheet spreadsheetControl, string commandName):base(spreadsheetControl,commandName)
        {

        }
        #endregion
        #region Methods

        public override bool OnCanExecute(object parameter)
        {
            // A protected sheet fails this check only for "ClearAll". "ClearContents" still passes
            // here and is stopped in OnExecute with a message.
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.ActiveSheet == null ||
                (WeltaTro.Workbook.ActiveSheet.IsPasswordProtected && parameter != null && parameter.ToString() == "ClearAll"))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            // On a protected sheet this returns before base.OnExecute, so the base step is skipped
            // too.
            if (WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells,
                GridResourceWrapper.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            // A null, empty or unrecognised parameter clears nothing but still reaches
            // base.OnExecute.
            if (parameter != null && parameter.ToString() != string.Empty)
            {
                string param = parameter.ToString();
                switch (param)
                {
                    case "ClearContents":
                        WeltaTro.ActiveGrid.DeleteValuesFromSelectedRanges();
                        break;
                    case "ClearAll":
                        // Every range's history entry falls inside this one transaction, which is
                        // committed after the loop under the same Enabled check.
                        if (WeltaTro.HistoryManager.Enabled)
                            WeltaTro.HistoryManager.BeginTransaction("ClearAll");
                        foreach (CellGrid.GridRangeInfo info in WeltaTro.ActiveGrid.SelectedRanges)
                        {
                            string range = GridExcelHelper.ConvertGridRangeToExcelRange(info, WeltaTro.ActiveGrid);
                        // The history entry is built from the range before Clear runs on it.
                        if (WeltaTro.HistoryManager.Enabled)
                            WeltaTro.HistoryManager.Push(new History.HistoryClearCommand(WeltaTro.Workbook.ActiveSheet.Range[range], WeltaTro));
                            WeltaTro.ActiveSheet.Range[range].Clear(Excel.ExcelClearOptions.ClearAll);
                            // The cells that read the cleared ones are computed again, as after
                            // the Delete key.
                            CellGrid.GridRangeInfo cells = info.GetExpandRange(WeltaTro.ActiveGrid);
                            // This walks the expanded range row by row. For example, rows 2–3 and
                            // columns 2–3 visit four cells.
                            for (int row = cells.Top; row <= cells.Bottom; row++)
                                for (int col = cells.Left; col <= cells.Right; col++)
                                {
                                    string cell = WeltaTro.ActiveGrid.GetCellReference(row, col);
                                    WeltaTro.ParsedFormulas.Remove(cell);
                                    WeltaTro.ActiveGrid.RefreshDependencyCells(cell);
                                }
                            WeltaTro.ActiveGrid.InvalidateCell(info, true);
                        }
                        if (WeltaTro.HistoryManager.Enabled)
                            WeltaTro.HistoryManager.CommitTransaction();
                        // The current cell is refreshed once, after every range is cleared.
                        WeltaTro.RefreshCurrentCell();
                        break;
                }
               
            }
            base.OnExecute(parameter);
        }
        #endregion
    }
}
