using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that handles the Insert Column operation
    /// </summary>
    public class InsertSheetColumnsCommand : InsertCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsertSheetColumnsCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet control to which the command belongs to</param>
        /// <param name="commandName">The name of the command to be passed as an argument</param>
        public InsertSheetColumnsCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the <see cref="InsertSheetColumnsCommand" /> can execute or not
        /// </summary>
        /// <param name="parameter">The parameters of this command to set the state</param> 
        /// <returns>True if the command can be executed successfully; otherwise, false</returns>
        public override bool OnCanExecute(object parameter)
        {
            // With no active grid the command reports it cannot run; the shape, protection and
            // selection checks only apply once a grid exists.
            if (this.WeltaTro.ActiveGrid != null)
            {
                IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;
                // Whole-row selections and table selections are refused, as is any selection while
                // shapes are selected.
                if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || !GridExcelHelper.CanInsertColumns(worksheet) || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsRows || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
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
            // Insertion works on a single active range, so a multi-range selection only shows an
            // error and changes nothing.
            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, MessageBoxType.OK);
            }
            else
            {
                IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;
                GridCurrentCell currentCell = this.WeltaTro.ActiveGrid.CurrentCell;
                GridRangeInfo gridRange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                // The selection width is the number of columns to insert, e.g. a selection
                // spanning C:E gives a width of 3.
                int width = gridRange.Width;

                // The range is expanded before inserting, so the insert uses the expanded left
                // edge and width rather than the raw selection.
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(gridRange, this.WeltaTro.ActiveGrid);
                // Nothing is inserted when this check returns true, and base.OnExecute is then
                // skipped as well.
                if (!GridExcelHelper.CanModifyArrayFormula(this.WeltaTro.ActiveGrid, false, true))
                {
                    int maxColumn = worksheet.Workbook.MaxColumnCount;
                    int colCount = this.WeltaTro.ActiveGrid.ColumnCount;

                    // Delete at the end
                    if (colCount + width - 1 > maxColumn && worksheet.UsedRange.LastColumn != maxColumn)
                    {
                        // When the grid would grow past the workbook maximum, the same number of
                        // columns is first removed from the end so the insert stays within the
                        // limit, unless the used range already reaches the last column.
                        int start = colCount - width;
                        worksheet.DeleteColumn(start, width);
                        // The grid model is changed alongside the worksheet so the two keep the
                        // same column count.
                        this.WeltaTro.ActiveGrid.Model.RemoveColumns(start, width);
                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            // The trailing delete is recorded as its own history entry, separate
                            // from the insert entry pushed below.
                            this.WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(this.WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cols(start, start + width - 1), this.WeltaTro.ActiveGrid)], this.WeltaTro, GridRangeInfoType.Cols));
                        }
                    }

                    // Insert
                    bool hasError = false;
                    try
                    {
                        // The worksheet is changed first and the grid model second; a throw from
                        // either call skips history, redraw and grouping refresh.
                        worksheet.InsertColumn(expandRange.Left, expandRange.Width, ExcelInsertOptions.FormatDefault);
                        this.WeltaTro.ActiveGrid.Model.InsertColumns(expandRange.Left, expandRange.Width);
                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            this.WeltaTro.HistoryManager.Push(new HistoryInsertCommand(this.WeltaTro.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(expandRange, this.WeltaTro.ActiveGrid)], this.WeltaTro, GridRangeInfoType.Cols));
                        }

                        this.WeltaTro.ActiveGrid.InvalidateCells(true);
                        // Column grouping elements are rebuilt because inserted columns shift
                        // existing outline positions.
                        this.WeltaTro.ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
                    }
                    catch
                    {
                        // Any exception is swallowed and reported through the message below, so a
                        // failed insert never propagates out of this async void method.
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
