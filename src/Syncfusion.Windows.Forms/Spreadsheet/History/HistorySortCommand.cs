/*
 * Undoes and redoes a sort of a sheet's auto-filter range. Built normally, the command records the
 * active grid's sort field and pushes a cell value command for every cell in the filter range
 * through the history manager. Built with isFromHistroy true, it only records the sort field and
 * range. Execute pushes a record-only command to the other stack. When a field was saved, it sorts
 * the filter range again by that field's key and order. It then stores the field on the grid and
 * redraws the filter range.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the sort command
    /// </summary>
    internal class HistorySortCommand : HistoryCommand
    {
        public HistorySortCommand(Spreadsheet weltaTro, IWorksheet activeSheet , bool isFromHistroy = false)
        {
            this.WeltaTro = weltaTro;
            this.ActiveSheet = activeSheet;
            this.SortField = this.WeltaTro.ActiveGrid.SortedField;
            this.Range = this.ActiveSheet.AutoFilters.FilterRange;
            // Commands built inside Execute pass true, so undo and redo do not push a new set of
            // cell value commands.
            if (isFromHistroy)
            {
                return;
            }

            // Without a filter range there are no cells to record.
            if (this.Range != null)
            {
                var range = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
                this.OnItemsSorting(range);
            }
        }

        private IWorksheet ActiveSheet { get; set; }

        private ISortField SortField { get; set; }
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistorySortCommand(this.WeltaTro, this.ActiveSheet, true));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistorySortCommand(this.WeltaTro, this.ActiveSheet, true));
                    break;
            }

            var grid = this.WeltaTro.GridCollection[this.ActiveSheet.Name];
            if (this.SortField != null)
            {
                var dataSorter = this.WeltaTro.Workbook.CreateDataSorter();
                dataSorter.SortRange = this.ActiveSheet.AutoFilters.FilterRange;
                // The saved key and order are added to a new sorter, which always sorts on values.
                // The field it returns replaces the saved one and is the field stored on the grid.
                var field = dataSorter.SortFields.Add(this.SortField.Key, SortOn.Values, this.SortField.Order);
                this.SortField = field;
                dataSorter.Sort();
            }

            // This also runs when SortField is null, which clears the grid's sort field.
            grid.SortedField = this.SortField;
            grid.InvalidateCell(GridExcelHelper.ConvertExcelRangeToGridRange(this.ActiveSheet.AutoFilters.FilterRange), true);
            base.Execute(mode);
        }

        /// <summary>
        /// Pushes one HistoryCellValueCommand per cell, row by row, with both bounds inclusive. For
        /// example, a filter range 3 rows tall and 2 columns wide pushes 6 commands, each given
        /// empty strings for both text arguments.
        /// </summary>
        private void OnItemsSorting(GridRangeInfo range)
        {
            var grid = this.WeltaTro.GridCollection[this.ActiveSheet.Name];
            for (var row = range.Top; row <= range.Bottom; row++)
            {
                for (var column = range.Left; column <= range.Right; column++)
                {
                    grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(grid.Worksheet[row, column], this.WeltaTro, string.Empty, string.Empty));
                }
            }
        }
    }
}
