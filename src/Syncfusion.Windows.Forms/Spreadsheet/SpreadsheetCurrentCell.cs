/*
 * Acts as the spreadsheet grid's current cell. It ties the base current-cell logic to a
 * SpreadsheetColumn, and that column's renderer does the editing, value transfer, focus and state
 * styling. It adds worksheet protection rules: CanMove decides whether the current cell may move
 * onto a cell. BeginEdit finds the column for the current cell, refuses missing or locked cells,
 * and then hands editing to the renderer. EndEdit runs the commit, formula handling, column width
 * and row height changes inside one history transaction. When protection changes, header cells and
 * the selection are repainted, and the current cell may be moved off a locked cell.
 */
using System;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represent the class used handle the SpreadsheetCurrentCell
    /// </summary>
    public class SpreadsheetCurrentCell : GridCurrentCell
    {
        /// <summary>
        /// The grid.
        /// </summary>
        private SpreadsheetGrid grid;

        /// <summary>
        /// Keeps the grid typed as SpreadsheetGrid so its worksheet, selection and spreadsheet
        /// members can be used directly.
        /// </summary>
        public SpreadsheetCurrentCell(SpreadsheetGrid grid)
            : base(grid)
        {
            this.grid = grid;
        }

        protected override bool HasCurrentCellState
        {
            // Delegates to the current column's renderer, so Column must already be set through
            // SetColumn.
            get { return Column.Renderer.HasCurrentCellState; }
        }

        /// <summary>
        /// Gets or sets the grid column which the current cell is hold.
        /// </summary>
        /// <value>The grid column which the current cell is hold.</value>
        internal SpreadsheetColumn Column { get; set; }

        /// <summary>
        /// Gets the style of the current cell.
        /// </summary>
        /// <value>The style of the current cell.</value>
        public IStyle Style
        {
            // Reads the style from the worksheet cell at the current row and column on every call,
            // not from the column's cached ExcelStyle.
            get { return grid.Worksheet[RowIndex, ColumnIndex].CellStyle; }
        }

        #region MoveCurrentCell Related

        /// <summary>
        /// Called by grid when a sheet get's protected.
        /// </summary>
        internal void OnProtectSheet()
        {
            // Handles two cases. When unlocked cells can't be selected, only a repaint is needed.
            // When only locked cells are barred, the current cell may have to move.
            if (!GridExcelHelper.CanSelectUnLockedCells(grid.Worksheet))
            {
                if (grid.SelectedRanges.Count <= 0) return;
                // Each selected range is expanded, and then the header row above it (HeaderRows -
                // 1) across its columns and the header column to its left across its rows are
                // repainted, so header highlighting follows the new protection state.
                foreach (var r in grid.SelectedRanges.Select(r => r.ExpandRange(0, 0, grid.RowCount, grid.ColumnCount)))
                {
                    grid.InvalidateCell(GridRangeInfo.Cells(grid.HeaderRows - 1, r.Left, grid.HeaderRows - 1, r.Right), false);
                    grid.InvalidateCell(GridRangeInfo.Cells(r.Top, grid.HeaderColumns - 1, r.Bottom, grid.HeaderColumns - 1), false);
                }

                grid.InvalidateSelection();
            }
            else if (!GridExcelHelper.CanSelectLockedCells(grid.Worksheet))
            {
                if (grid.SelectedRanges.Count <= 0) return;
                var usedRange = new GridRangeInfo(grid.HeaderRows, grid.HeaderColumns, grid.RowCount - 1, grid.ColumnCount - 1);
                // The active selection is converted to an Excel range. If that range is unlocked,
                // the current cell can stay where it is.
                IRange range = grid.Worksheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(grid.SelectedRanges.ActiveRange, grid)];
                if (!range.CellStyle.Locked) return;
                // When the whole used range is locked there is no cell to move to, so only a
                // repaint follows.
                if (grid.Worksheet.UsedRange.CellStyle.Locked)
                {
                    foreach (var r in grid.SelectedRanges.Select(r => r.ExpandRange(0, 0, grid.RowCount, grid.ColumnCount)))
                    {
                        grid.InvalidateCell(GridRangeInfo.Cells(grid.HeaderRows - 1, r.Left, grid.HeaderRows - 1, r.Right), false);
                        grid.InvalidateCell(GridRangeInfo.Cells(r.Top, grid.HeaderColumns - 1, r.Bottom, grid.HeaderColumns - 1), false);
                    }

                    grid.InvalidateSelection();
                }
                else
                {
                    // The search starts in the current row at the first visible column to the
                    // right of the current range.
                    int col = SelectionHelper.GetVisibleRowColumnIndex(grid, RowIndex, Range.Right + 1).ColumnIndex;
                    int row = RowIndex;

                    var currCellMoveRowColIndex = new RowColumnIndex(RowIndex, ColumnIndex);

                    // Scans left to right and row by row. Past the sheet's last used column it
                    // wraps to the next row at usedRange.Left, the first non-header column. Past
                    // the last used row it goes back to usedRange.Top one column further on. It
                    // stops at the first cell that CanMove accepts.
                    while (range.CellStyle.Locked)
                    {
                        if (CanMove(new RowColumnIndex(row, col)))
                        {
                            currCellMoveRowColIndex = new RowColumnIndex(row, col);
                            break;
                        }

                        range = grid.Worksheet.Range[row, col];
                        col = SelectionHelper.GetVisibleRowColumnIndex(grid, row, col + 1).ColumnIndex;

                        if (col > grid.Worksheet.UsedRange.LastColumn)
                        {
                            row++;
                            col = usedRange.Left;
                        }

                        if (row > grid.Worksheet.UsedRange.LastRow)
                        {
                            row = usedRange.Top;
                            col++;
                        }
                    }

                    // Moves only when the search found a cell other than the current one.
                    if (currCellMoveRowColIndex != CellRowColumnIndex)
                        MoveCurrentCell(currCellMoveRowColIndex.RowIndex, currCellMoveRowColIndex.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Called by grid when a sheet get's unprotected.
        /// </summary>
        internal void OnUnProtectSheet(IWorksheet worksheet)
        {
            // Repaints the same header cells and selection as protecting does, so the locked-cell
            // highlighting is cleared.
            foreach (var r in grid.SelectedRanges.Select(r => r.ExpandRange(0, 0, grid.RowCount, grid.ColumnCount)))
            {
                grid.InvalidateCell(GridRangeInfo.Cells(grid.HeaderRows - 1, r.Left, grid.HeaderRows - 1, r.Right), false);
                grid.InvalidateCell(GridRangeInfo.Cells(r.Top, grid.HeaderColumns - 1, r.Bottom, grid.HeaderColumns - 1), false);
            }

            grid.InvalidateSelection();
        }

        protected override bool CanMove(RowColumnIndex rowCol)
        {
            // Allows a move when the sheet has no password protection, when locked cells may be
            // selected, or when the target cell is unlocked. For example, on a protected sheet
            // that bars locked cells, a move onto a locked cell returns false.
            return !grid.Worksheet.IsPasswordProtected || GridExcelHelper.CanSelectLockedCells(grid.Worksheet) ||
                   !grid.Worksheet[rowCol.RowIndex, rowCol.ColumnIndex].CellStyle.Locked;
        }

        #endregion

        #region Edit Support

        public override bool BeginEdit(bool forceEdit = false)
        {
            // Editing is refused while editing is disabled, while a fill-series selection is
            // active, or while the grid is resizing.
            if (!grid.AllowEditing || grid.FillSeriesController.IsFillSelection || grid.IsInResizing) return false;

            // Column is refreshed when it is missing or belongs to another cell. If the grid has
            // no element for the cell yet, cell elements are created and the lookup is tried once
            // more.
            if (Column == null || CellRowColumnIndex != Column.CellRowColumnIndex)
            {
                var column = SelectionHelper.GetGridColumn(grid, CellRowColumnIndex);
                if (column == null)
                {
                    grid.EnsureCellElements();
                    column = SelectionHelper.GetGridColumn(grid, CellRowColumnIndex);
                }
                SetColumn(column);
            }

            // On a protected sheet, a cell with no Excel style counts as locked. Any refusal here
            // shows the read-only warning and returns false.
            if (!HasCurrentCell || Column == null || grid.Worksheet.IsPasswordProtected && (Column.ExcelStyle == null || Column.ExcelStyle.Locked))
            {
                grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // forceEdit skips the begin-edit event; otherwise the event result decides. The
            // renderer's return value becomes both the column's and this cell's editing flag, and
            // the grid is notified only if editing actually started.
            if (forceEdit || RaiseCurrentCellBeginEditEvent(CellRowColumnIndex))
            {
                ScrollInView(CellRowColumnIndex);
                var excelValue = Column.ExcelRange.Value;
                bool endEdit = Column.Renderer.BeginEdit(CellRowColumnIndex, Column);
                grid.CoveredCells.GetCoveredCell(CellRowColumnIndex.RowIndex, CellRowColumnIndex.ColumnIndex);

                Column.IsEditing = endEdit;
                isEditing = endEdit;

                if (IsEditing)
                    grid.OnCurrentCellEditing();
            }

            return isEditing;
        }

        public override void EndEdit(bool canCommit = true)
        {
            Column.IsEditing = false;
            isEditing = false;

            // A "CellValue" transaction is opened here and committed after the final repaint. When
            // history is enabled, the wrap-text and auto-fit row height states are pushed before
            // the value changes.
            grid.Spreadsheet.HistoryManager.BeginTransaction("CellValue");

            if (grid.Spreadsheet.HistoryManager.Enabled)
            {
                grid.Spreadsheet.HistoryManager.Push(new HistoryWrapText(Column.ExcelRange, grid.Spreadsheet));
                grid.Spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(Column.ExcelRange, grid.Spreadsheet, false));
            }

            FormulaHelper.OnEndEdit(grid.Spreadsheet, grid, this);

            // Changes are saved through the renderer only when the cell is modified and canCommit
            // is true. The modified flag is cleared in both cases.
            if (IsModified)
            {
                if (canCommit)
                {
                    Column.Renderer.RaiseSaveChanges();
                }

                IsModified = false;
            }

            Column.Renderer.EndEdit(CellRowColumnIndex, Column);
            // After the renderer ends editing, the value is read again from the Excel range and
            // the column is refreshed, so the width adjustment below sees the new display text.
            CurrentCellValue = Column.ExcelRange.Value;
            Column.UpdateColumn();

            if (Column.HasNumber || Column.HasDateTime)
                grid.AdjustColumnWidth(Column, Column.DisplayText, Column.ExcelStyle, Column.HasNumber);

            // Rotated text auto-fits its row unless the cell is merged or the row is in
            // ResizedRowCollection. The sheet row is auto-fitted first, and its height is then
            // copied into the grid row.
            if (Column.ExcelStyle.Rotation > 0 && !grid.Worksheet.Range[Column.RowIndex, Column.ColumnIndex].IsMerged &&
                !grid.RowResizingController.ResizedRowCollection.Contains(Column.RowIndex))
            {
                var rowIndex = Column.RowIndex;
                grid.Spreadsheet.ActiveSheet.AutofitRow(rowIndex);
                grid.Spreadsheet.ActiveGrid.SetRowHeight(rowIndex, rowIndex, grid.Spreadsheet.ActiveGrid.GetRowHeightFromSheet(rowIndex));
            }

            GridFloatingCellHelper.ResetFloatingCellOnEndEdit(Column, Column.GetTextWrapping());

            //Raise the current editing event
            RaiseCurrentCellEndEditEvent(CellRowColumnIndex);
            grid.InvalidateCell(RowIndex, ColumnIndex);
            grid.Spreadsheet.HistoryManager.CommitTransaction();
        }

        protected override object GetControlValue()
        {
            return Column.Renderer.GetControlValue();
        }

        protected override void SetControlValue(object value)
        {
            Column.Renderer.SetControlValue(value);
        }

        protected override void SetFocus(bool needToFocus)
        {
            // Always passes true to the renderer, whatever needToFocus holds.
            Column.Renderer.SetFocus(true);
        }

        protected override bool ShouldGridTryToHandleKeyDown(KeyEventArgs args)
        {
            // Returns the negation of the renderer's answer, and false when the column has no
            // renderer.
            return (Column.Renderer != null && !Column.Renderer.ShouldGridTryToHandleKeyDown(args));
        }
        /// <summary>
        /// Resets the current cell special style.
        /// </summary>
        protected override void ResetCurrentCellState()
        {
            Column.Renderer.ResetCurrentCellState();
        }

        /// <summary>
        /// Sets the current cell special style.
        /// </summary>
        protected override void SetCurrentCellState()
        {
            Column.Renderer.SetCurrentCellState(CellRowColumnIndex, Column.Element, isEditing, true);
        }

        /// <summary>
        /// Sets the column.
        /// </summary>
        /// <param name="gridColumn">The grid column.</param>
        internal override void SetColumn(GridColumn gridColumn)
        {
            if (gridColumn == null)
                return;
            // Column is assigned before the state is applied, so SetCurrentCellState reads the new
            // column's renderer and element before the base class takes the column.
            Column = gridColumn as SpreadsheetColumn;
            if (Column.Renderer != null)
                SetCurrentCellState();
            base.SetColumn(gridColumn);
        }

        #endregion

        internal bool OnGraphicSelectionChanging()
        {
            // A pending edit must validate and end before the graphic selection changes. If it
            // fails, focus returns to the grid and the change is refused by returning false.
            if(IsEditing && !ValidateAndEndEdit())
            {
                grid.Focus();
                return false;
            }

            return true;
        }

        internal void MoveToLastUsedRange(bool withInCurrentRow)
        {
            // An edit that fails validation cancels the move.
            if (isEditing && !ValidateAndEndEdit())
                return;

            IRange selection = grid.Worksheet.UsedRange;
            // With withInCurrentRow the row stays the same and only the column jumps to the used
            // range's last column. Otherwise the cell moves to the used range's last row and last
            // column.
            this.MoveCurrentCell(withInCurrentRow ? RowIndex : selection.LastRow, selection.LastColumn);
        }

        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first, then the column is disposed and both references
            // are cleared.
            base.Dispose(disposing);

            if (this.Column != null)
            {
                this.Column.Dispose();
                this.Column = null;
            }

            this.grid = null;
            this.Column = null;
        }
    }
}
