/*
 * Makes a row or column insertion undoable and redoable on both the XlsIO worksheet and the grid
 * model. One constructor takes the range type from the active range of the active grid's
 * selection, and the other receives it explicitly. Both convert the Excel range to grid indices
 * and keep the current cell. On undo, Execute deletes the inserted rows or columns and moves
 * itself onto the redo stack. On redo it moves itself onto the undo stack and inserts them again,
 * then rebuilds the matching grouping panel.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.CellGrid.Input;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryInsertCommand" />
    /// </summary>
    public class HistoryInsertCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryInsertCommand"/> class.
        /// </summary>
        /// <param name="range">The Range</param>
        /// <param name="weltaTro">The Spreadsheet</param>
        public HistoryInsertCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // The type comes from the selection as it stands at construction, not from the range
            // argument.
            this.RangeType = weltaTro.ActiveGrid.SelectedRanges.ActiveRange.RangeType;
            this.WeltaTro = weltaTro;
            // The indices are fixed here and reused in both directions: Top and Height for rows,
            // Left and Width for columns.
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            this.Cell = weltaTro.ActiveGrid.CurrentCell;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryInsertCommand"/> class.
        /// </summary>
        /// <param name="range">The Range</param>
        /// <param name="weltaTro">The Spreadsheet</param>
        /// <param name="rangeType">Defines the GridRangeInfoType.</param>
        public HistoryInsertCommand(IRange range, WeltaTro weltaTro , GridRangeInfoType rangeType)
        {
            this.Range = range;
            this.RangeType = rangeType;
            this.WeltaTro = weltaTro;
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            this.Cell = weltaTro.ActiveGrid.CurrentCell;
        }

        /// <summary>
        /// Gets or sets the Cell
        /// </summary>
        private GridCurrentCell Cell { get; set; }


        /// <summary>
        /// Gets or sets the RangeType
        /// </summary>
        private GridRangeInfoType RangeType { get; set; }

        /// <summary>
        /// Gets or sets the GridRange
        /// </summary>
        private GridRangeInfo GridRange { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            var worksheet = this.Range.Worksheet;
            var gridModel = this.WeltaTro.GridCollection[this.Range.Worksheet.Name].Model;
            // Undo removes exactly the span that was inserted; for example, with Top 4 and Height
            // 2, rows 4 and 5 are deleted from both the sheet and the grid. No popped command is
            // executed here.
            if (mode == CommandMode.Undo)
            {
                switch (this.RangeType)
                {
                    case GridRangeInfoType.Row:
                        // Sheet and grid model take the same start and count, which keeps them
                        // aligned.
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
            }

            switch (mode)
            {
                case CommandMode.Undo:
                    // The same instance changes stacks, because its range, type and indices serve
                    // either direction.
                    this.WeltaTro.HistoryManager.RedoStack.Push(this);
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(this);
                    switch (this.RangeType)
                    {
                        case GridRangeInfoType.Row:
                            // Redo inserts again only after pushing itself onto the undo stack.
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

                    break;
                default:
                    break;
            }

            // The grouping panels are rebuilt after the row or column change; a Cell type leaves
            // both alone.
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
