using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that handles the Insert Row operation
    /// </summary>
    public class InsertSheetRowsCommand : InsertCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsertSheetRowsCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet control to which the command belongs to</param>
        /// <param name="commandName">The name of the command to be passed as an argument</param>
        public InsertSheetRowsCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the <see cref="InsertSheetRowsCommand" /> can execute or not
        /// </summary>
        /// <param name="parameter">The parameters of this command to set the state</param> 
        /// <returns>True if the command can be executed successfully; otherwise, false</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid != null)
            {
                IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;
                // Whole-column selections and table selections are refused, as is any selection
                // while shapes are selected.
                if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || !GridExcelHelper.CanInsertRows(worksheet) || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsCols || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                {
                    return false;
                }
            }

            return this.WeltaTro.ActiveGrid != null;
        }

        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command. If the command does not require data to be passed, this object can be set to <c>null</c>.</param>
        protected override async void OnExecute(object parameter)
        {
            // Only a single active range can be inserted at, so multiple ranges show an error and
            // leave the sheet unchanged.
            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, MessageBoxType.OK);
            }
            else
            {
                IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;
                GridRangeInfo gridRange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                int maxRow = worksheet.Workbook.MaxRowCount;
                int rowCount = this.WeltaTro.ActiveGrid.RowCount;
                // The selection height is the number of rows to insert, e.g. rows 4 to 6 give a
                // height of 3.
                int height = gridRange.Height;

                // Nothing is inserted when this check returns true, and base.OnExecute is then
                // skipped.
                if (!GridExcelHelper.CanModifyArrayFormula(this.WeltaTro.ActiveGrid, true, false))
                {
                    // Delete at the end
                    if (rowCount + height - 1 > maxRow && maxRow != worksheet.UsedRange.LastRow)
                    {
                        // Rows are trimmed from the end first so the grid does not exceed the
                        // workbook's maximum row count; this is skipped when the used range
                        // already ends on the last row.
                        int index = rowCount - height;
                        worksheet.DeleteRow(index, height);
                        this.WeltaTro.ActiveGrid.Model.RemoveRows(index, height);
                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            IRange range = this.WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Rows(index, index + height - 1), this.WeltaTro.ActiveGrid)];
                            // The trim is pushed as a separate delete entry before the insert
                            // entry, so the history holds two steps for one command.
                            this.WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(range, this.WeltaTro, GridRangeInfoType.Rows));
                        }

                        this.WeltaTro.ActiveGrid.InvalidateCells(true);
                    }

                    // Insert
                    bool hasError = false;
                    try
                    {
                        // Unlike the column command, rows are inserted at the raw selection's top
                        // and height without expanding the range.
                        worksheet.InsertRow(gridRange.Top, gridRange.Height, ExcelInsertOptions.FormatDefault);
                        this.WeltaTro.ActiveGrid.Model.InsertRows(gridRange.Top, gridRange.Height);
                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            this.WeltaTro.HistoryManager.Push(new HistoryInsertCommand(this.WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid)], this.WeltaTro, GridRangeInfoType.Rows));
                        }

                        // Row grouping is rebuilt before redrawing so outline markers match the
                        // shifted rows.
                        this.WeltaTro.RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);
                        this.WeltaTro.ActiveGrid.InvalidateCells(true);
                    }
                    catch
                    {
                        // Failures from the worksheet or grid model are caught and reported
                        // through the message box instead of thrown.
                        hasError = true;
                    }

                    if (hasError)
                    {
                        await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_InsertRowsColumns, MessageBoxType.OK);
                    }

                    // This runs whether or not the insert failed.
                    base.OnExecute(parameter);
                }
            }
        }
    }
}
