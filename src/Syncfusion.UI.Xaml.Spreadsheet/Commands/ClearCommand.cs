/*
 * Clears the active grid's selected cells, either only their values or all content and formatting,
 * depending on the command parameter. On a password-protected sheet it shows a read-only message
 * and returns without clearing; OnCanExecute already refuses "ClearAll" there. For "ClearAll",
 * each selected range is converted to a worksheet range, recorded in history, cleared through
 * XlsIO and redrawn. When history is enabled, all of this happens inside one transaction.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.CellGrid.Renderers;
using Windows.ApplicationModel.DataTransfer;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the clear command
    /// </summary>
    public class ClearCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the ClearCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheetControl.</param>
        /// <param name="commandName">The commandName.</param>
        public ClearCommand(WeltaTro spreadsheetControl, string commandName)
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
            // A missing grid or sheet disables every parameter. Protection only disables
            // "ClearAll", so "ClearContents" stays enabled on a protected sheet and reaches the
            // message in OnExecute.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null
                || ((this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
                && parameter != null && parameter.ToString() == "ClearAll"))
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        protected async override void OnExecute(object parameter)
        {
            // On any protected sheet execution stops here, so base.OnExecute is never reached.
            if (this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, MessageBoxType.OK);
                return;
            }

            // A null or empty parameter, or one that matches neither case, skips clearing but
            // still calls base.OnExecute.
            if (parameter != null && parameter.ToString() != string.Empty)
            {
                switch (parameter.ToString())
                {
                    case "ClearContents":
                        // Values are deleted through the grid itself, and this command pushes no
                        // history entry for them.
                        this.WeltaTro.ActiveGrid.DeleteValuesFromSelectedRanges();
                        break;
                    case "ClearAll":
                        // Begin and commit are both guarded by Enabled, so no transaction is
                        // opened while history is off.
                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            this.WeltaTro.HistoryManager.BeginTransaction("ClearAll");
                        }

                        foreach (var range in this.WeltaTro.ActiveGrid.SelectedRanges)
                        {
                            var sheetRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);
                            if (this.WeltaTro.HistoryManager.Enabled)
                            {
                                // The entry is pushed before Clear runs, so it is recorded ahead
                                // of the cleared content.
                                this.WeltaTro.HistoryManager.Push(new HistoryClearCommand(
                                this.WeltaTro.Workbook.ActiveSheet.Range[sheetRange], this.WeltaTro));
                            }

                            this.WeltaTro.ActiveSheet.Range[sheetRange].Clear(ExcelClearOptions.ClearAll);
                            // Each range is redrawn right after its own clear.
                            this.WeltaTro.ActiveGrid.InvalidateCell(range, true);
                        }

                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            this.WeltaTro.HistoryManager.CommitTransaction();
                        }

                        break;
                }
            }

            base.OnExecute(parameter);
        }
    }
}
