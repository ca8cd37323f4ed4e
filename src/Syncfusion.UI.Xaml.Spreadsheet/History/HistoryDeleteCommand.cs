/*
 * Makes a row or column deletion undoable and redoable on both the XlsIO worksheet and the grid
 * model. The constructor turns the Excel range into grid indices and, for row or column ranges,
 * passes itself and those indices to HistoryManagerHelper.OnRowColDeleting. On undo, Execute puts
 * the rows or columns back before running the command returned by Pop(mode), then moves itself
 * onto the redo stack. On redo it moves itself onto the undo stack and deletes them again. In
 * every mode it ends by rebuilding the matching grouping panel.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.CellGrid.Input;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryDeleteCommand" />
    /// </summary>
    public class HistoryDeleteCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryDeleteCommand"/> class.
        /// </summary>
        /// <param name="range">The Range</param>
        /// <param name="weltaTro">The Spreadsheet</param>
        /// <param name="rangeType">Defines the GridRangeInfoType.</param>
        public HistoryDeleteCommand(IRange range, WeltaTro weltaTro, GridRangeInfoType rangeType)
        {
            this.Range = range;
            this.RangeType = rangeType;
            this.WeltaTro = weltaTro;
            // The grid indices are worked out once here, and every later Execute reuses them: Top
            // and Height for rows, Left and Width for columns.
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            // A Cell range skips the helper, and Execute neither inserts nor deletes for it, so a
            // Cell command only runs the popped command and moves between stacks.
            if (rangeType != GridRangeInfoType.Cell)
            {
                HistoryManagerHelper.OnRowColDeleting(this, this.GridRange, this.RangeType);
            }
        }

        /// <summary>
        /// Gets or sets the rangeType
        /// </summary>
        private GridRangeInfoType RangeType { get; set; }

        /// <summary>
        /// Gets or sets the selected cell range
        /// </summary>
        private GridRangeInfo GridRange { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            var worksheet = this.Range.Worksheet;
            var gridModel = this.WeltaTro.GridCollection[this.Range.Worksheet.Name].Model;
            // Reinsertion comes before Pop(mode).Execute, so on undo the popped command runs
            // against a sheet that already has its rows or columns back; on redo the deletion
            // comes after it.
            if (mode == CommandMode.Undo)
            {
                switch (this.RangeType)
                {
                    case GridRangeInfoType.Row:
                        // Sheet and grid model get the same start and count so they stay aligned;
                        // for example, Top 5 and Height 3 insert three rows at index 5 in both.
                        worksheet.InsertRow(this.GridRange.Top, this.GridRange.Height);
                        gridModel.InsertRows(this.GridRange.Top, this.GridRange.Height);
                        break;
                    case GridRangeInfoType.Column:
                        worksheet.InsertColumn(this.GridRange.Left, this.GridRange.Width);
                        gridModel.InsertColumns(this.GridRange.Left, this.GridRange.Width);
                        break;
                    default:
                        break;
                }
            }

            this.Pop(mode).Execute(mode);
            switch (mode)
            {
                case CommandMode.Undo:
                    // The same instance changes stacks rather than a new snapshot being made,
                    // because its range, type and indices serve both directions.
                    this.WeltaTro.HistoryManager.RedoStack.Push(this);
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(this);
                    switch (this.RangeType)
                    {
                        case GridRangeInfoType.Row:
                            worksheet.DeleteRow(this.GridRange.Top, this.GridRange.Height);
                            gridModel.RemoveRows(this.GridRange.Top, this.GridRange.Height);
                            break;
                        case GridRangeInfoType.Column:
                            worksheet.DeleteColumn(this.GridRange.Left, this.GridRange.Width);
                            gridModel.RemoveColumns(this.GridRange.Left, this.GridRange.Width);
                            break;
                        default:
                            break;
                    }

                    break;
                default:
                    break;
            }

            // The grouping panels are rebuilt after the row or column change in any mode; a Cell
            // type leaves both untouched.
            if (this.RangeType == GridRangeInfoType.Row)
            {
                this.WeltaTro.RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);
            }
            else if (this.RangeType == GridRangeInfoType.Column)
            {
                this.WeltaTro.ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
            }
        }
    }
}
