/*
 * Turns pointer and key input into changes of the grid's selected ranges and current cell. A press
 * moves the current cell and adds a range through OnPressed, a left drag or Shift+click replaces
 * the active range with one running from the anchor in pressedIndex, and arrow keys either move
 * the current cell or, with Shift, grow a range whose far corner is kept in shiftRow and
 * shiftColumn. AddSelection and UpdateSelection first grow the range over covered blocks, then ask
 * the grid through RaiseChanging and drop the change when it answers false. Accepted changes
 * update grid.SelectedRanges, raise the changed event and invalidate the selection.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Turns pointer and key input into selected ranges and current cell moves.
    /// </summary>
    public interface ISelectionController
    {
        /// <summary>
        /// Whether a selection is being dragged with the pointer.
        /// </summary>
        bool IsInSelection { get; }

        /// <summary>
        /// Gets or sets what started the selection.
        /// </summary>
        ActivationTrigger SelectionTrigger { get; set; }

        void ClearSelection();

        void AddSelection(GridRangeInfo range);

        /// <summary>
        /// Replaces the active range by the given one.
        /// </summary>
        void UpdateSelection(GridRangeInfo range);

        /// <summary>
        /// Grows the range until no covered block is cut by its edges.
        /// </summary>
        void AdjustBasedOnCoveredCell(ref GridRangeInfo range);

        void HandlePointerOperations(GridPointerEventArgs args, RowColumnIndex rowColumnIndex);

        void HandleKeyDown(KeyEventArgs args);
    }

    /// <summary>
    /// The selection controller of the grid: a click selects a cell (or whole rows or columns on
    /// the headers), a drag or Shift extends the selection, Ctrl adds a range, the keys move the
    /// current cell and edit it.
    /// </summary>
    public class GridSelectionController : ISelectionController
    {
        private readonly ObdeDex grid;
        /// <summary>
        /// Anchor cell of the last accepted press or keyboard move; drags and Shift+clicks extend
        /// from it. It stays Empty until the first one.
        /// </summary>
        private RowColumnIndex pressedIndex = RowColumnIndex.Empty;

        public GridSelectionController(ObdeDex grid)
        {
            this.grid = grid;
            // Starts as Program, so changes made from code before any input are reported with that
            // trigger.
            SelectionTrigger = ActivationTrigger.Program;
        }

        public bool IsInSelection { get; private set; }

        public ActivationTrigger SelectionTrigger { get; set; }

        #region Ranges

        public void ClearSelection()
        {
            // An empty list returns early, so no changed event is raised when nothing changes. No
            // changing event is raised here at all.
            if (grid.SelectedRanges.Count == 0)
                return;
            // Cloned before Clear, which also resets the stored active range, so the event gets
            // the previous ranges.
            GridRangeInfoList oldRanges = grid.SelectedRanges.Clone();
            grid.SelectedRanges.Clear();
            RaiseChanged(oldRanges, GridRangeInfo.Empty);
            grid.InvalidateSelection();
        }

        public void AddSelection(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty || !grid.AllowSelection)
                return;
            // Growing happens before the proposed list is built, so handlers see the range as it
            // will be stored.
            AdjustBasedOnCoveredCell(ref range);
            GridRangeInfoList oldRanges = grid.SelectedRanges.Clone();
            GridRangeInfoList newRanges = oldRanges.Clone();
            newRanges.Add(range);
            if (!RaiseChanging(oldRanges, newRanges, range))
                return;
            grid.SelectedRanges.Add(range);
            // Set explicitly because the ActiveRange getter prefers an earlier stored range that
            // is still in the list over the last one added.
            grid.SelectedRanges.ActiveRange = range;
            RaiseChanged(oldRanges, range);
            grid.InvalidateSelection();
        }

        public void UpdateSelection(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty)
                return;
            AdjustBasedOnCoveredCell(ref range);
            GridRangeInfoList oldRanges = grid.SelectedRanges.Clone();
            GridRangeInfoList newRanges = oldRanges.Clone();
            // The active range is replaced in place, found with IndexOf. Example: ranges [A, B]
            // with B active and a drag giving C become [A, C]. With no ranges, ActiveRange is
            // Empty, IndexOf gives -1 and C is appended.
            GridRangeInfo active = grid.SelectedRanges.ActiveRange;
            int at = newRanges.IndexOf(active);
            if (at >= 0)
                newRanges[at] = range;
            else
                newRanges.Add(range);
            if (!RaiseChanging(oldRanges, newRanges, range))
                return;
            // Clear also resets the active range, so it is set again after the new list is copied
            // in.
            grid.SelectedRanges.Clear();
            grid.SelectedRanges.AddRange(newRanges);
            grid.SelectedRanges.ActiveRange = range;
            RaiseChanged(oldRanges, range);
            grid.InvalidateSelection();
        }

        public void AdjustBasedOnCoveredCell(ref GridRangeInfo range)
        {
            // Only cell ranges are grown; row, column and table ranges are left as they are.
            if (range == null || !range.IsCells)
                return;
            // One union can reach into another block, so passes repeat until one makes no change.
            // Example: R1C1 cut by block R1C1:R2C3 becomes R1C1:R2C3, and a block R2C3:R4C3 then
            // grows it to R1C1:R4C3.
            bool changed = true;
            while (changed)
            {
                changed = false;
                foreach (CoveredCellInfo covered in grid.CoveredCells)
                {
                    GridRangeInfo block = covered.Range;
                    if (range.IntersectsWith(block) && !range.Contains(block))
                    {
                        range = range.UnionRange(block);
                        changed = true;
                    }
                }
            }
        }

        private bool RaiseChanging(GridRangeInfoList oldRanges, GridRangeInfoList newRanges, GridRangeInfo active)
        {
            // Returns the grid's answer; false means the change must not be applied.
            return grid.RaiseSelectionChanging(new SelectionChangingEventArgs
            {
                ActiveRange = active,
                NewRanges = newRanges,
                OldRanges = oldRanges,
                SelectionTrigger = SelectionTrigger
            });
        }

        private void RaiseChanged(GridRangeInfoList oldRanges, GridRangeInfo active)
        {
            // NewRanges is a copy taken after the change, so handlers get the final list.
            grid.RaiseSelectionChanged(new SelectionChangedEventArgs
            {
                ActiveRange = active,
                NewRanges = grid.SelectedRanges.Clone(),
                OldRanges = oldRanges,
                SelectionTrigger = SelectionTrigger
            });
        }

        /// <summary>
        /// The range from the anchor cell to the given cell: whole rows or columns when the anchor
        /// is on a header.
        /// </summary>
        private GridRangeInfo RangeFrom(RowColumnIndex anchor, RowColumnIndex to)
        {
            // An anchor in the header columns selects whole rows, one in the header rows whole
            // columns, and one in both the whole table. Math.Max keeps the far end out of the
            // headers. Example: with one header row and column, anchor (0,3) and target (5,0) give
            // Cols(3, 1).
            bool rowHeader = anchor.ColumnIndex < grid.HeaderColumns;
            bool columnHeader = anchor.RowIndex < grid.HeaderRows;
            if (rowHeader && columnHeader)
                return GridRangeInfo.Table();
            if (rowHeader)
                return GridRangeInfo.Rows(anchor.RowIndex, Math.Max(to.RowIndex, grid.HeaderRows));
            if (columnHeader)
                return GridRangeInfo.Cols(anchor.ColumnIndex, Math.Max(to.ColumnIndex, grid.HeaderColumns));
            return GridRangeInfo.Cells(anchor.RowIndex, anchor.ColumnIndex, Math.Max(to.RowIndex, grid.HeaderRows), Math.Max(to.ColumnIndex, grid.HeaderColumns));
        }

        #endregion

        #region Pointer

        public void HandlePointerOperations(GridPointerEventArgs args, RowColumnIndex rowColumnIndex)
        {
            MouseEventArgs mouse = args.OriginalEventArgs as MouseEventArgs;
            switch (args.Operation)
            {
                case PointerOperation.Pressed:
                    // Empty cells and non-mouse events are ignored, as is a non-left press on a
                    // cell already inside a selected range, which leaves that selection as it is.
                    if (rowColumnIndex.IsEmpty || mouse == null || (mouse.Button != MouseButtons.Left && grid.SelectedRanges.AnyRangeContains(GridRangeInfo.Cell(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex))))
                        return;
                    SelectionTrigger = ActivationTrigger.Mouse;
                    // A false answer from the click event stops the press before the current cell
                    // or selection changes.
                    if (!grid.RaiseCellClick(new GridCellClickEventArgs(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex, mouse)))
                        return;
                    OnPressed(rowColumnIndex);
                    // Any accepted button selects, but only a left press starts a drag that Move
                    // extends.
                    IsInSelection = mouse.Button == MouseButtons.Left;
                    break;
                case PointerOperation.Move:
                    // Move replaces only the active range, so ranges added earlier with Ctrl stay.
                    if (!IsInSelection || rowColumnIndex.IsEmpty || pressedIndex.IsEmpty || mouse == null || mouse.Button != MouseButtons.Left)
                        return;
                    UpdateSelection(RangeFrom(pressedIndex, rowColumnIndex));
                    break;
                case PointerOperation.Released:
                    // Any release ends the drag.
                    IsInSelection = false;
                    break;
                case PointerOperation.DoubleTapped:
                    // Double taps on headers are ignored; on a cell the current cell moves there
                    // first and editing then begins.
                    if (rowColumnIndex.IsEmpty || rowColumnIndex.RowIndex < grid.HeaderRows || rowColumnIndex.ColumnIndex < grid.HeaderColumns)
                        return;
                    if (grid.CurrentCell.CellRowColumnIndex != rowColumnIndex)
                        grid.CurrentCell.MoveCurrentCell(rowColumnIndex);
                    if (!grid.CurrentCell.IsEditing)
                        grid.CurrentCell.BeginEdit(false);
                    break;
            }
        }

        private void OnPressed(RowColumnIndex rowColumnIndex)
        {
            bool shift = SelectionHelper.CheckShiftKeyPressed();
            bool control = SelectionHelper.CheckControlKeyPressed();
            bool onHeader = rowColumnIndex.RowIndex < grid.HeaderRows || rowColumnIndex.ColumnIndex < grid.HeaderColumns;

            // Shift extends from the anchor without moving the current cell. Without a current
            // cell or an anchor it falls through to a normal press.
            if (shift && grid.CurrentCell.HasCurrentCell && !pressedIndex.IsEmpty)
            {
                UpdateSelection(RangeFrom(pressedIndex, rowColumnIndex));
                return;
            }

            // The press becomes the new anchor, even on a header.
            pressedIndex = rowColumnIndex;
            RowColumnIndex current = rowColumnIndex;
            if (onHeader)
            {
                // A header press puts the current cell in the first scrolled row or column in
                // view. Example: a column header press at (0,4) gives row
                // ScrollRows.ScrollLineIndex and column 4.
                current = new RowColumnIndex(Math.Max(rowColumnIndex.RowIndex, grid.HeaderRows), Math.Max(rowColumnIndex.ColumnIndex, grid.HeaderColumns));
                if (rowColumnIndex.RowIndex < grid.HeaderRows)
                    current.RowIndex = grid.ScrollRows.ScrollLineIndex;
                if (rowColumnIndex.ColumnIndex < grid.HeaderColumns)
                    current.ColumnIndex = grid.ScrollColumns.ScrollLineIndex;
            }

            // When the current cell refuses to move, the selection is not touched.
            if (!grid.CurrentCell.MoveCurrentCell(current, false))
                return;
            // Without Ctrl, earlier ranges are cleared; with Ctrl the new range is added beside
            // them.
            if (!control)
                ClearSelection();
            // A cell press selects the current cell's range, which can be a whole covered block.
            AddSelection(onHeader ? RangeFrom(rowColumnIndex, rowColumnIndex) : grid.CurrentCell.Range);
        }

        #endregion

        #region Keys

        public void HandleKeyDown(KeyEventArgs args)
        {
            GridCurrentCell currentCell = grid.CurrentCell;
            // Keys are left unhandled while there is no current cell.
            if (!currentCell.HasCurrentCell)
                return;
            SelectionTrigger = ActivationTrigger.Keyboard;
            int row = currentCell.RowIndex;
            int column = currentCell.ColumnIndex;
            GridRangeInfo range = currentCell.Range;
            bool shift = args.Shift;

            switch (args.KeyCode)
            {
                case Keys.Escape:
                    if (currentCell.IsEditing)
                    {
                        // Escape ends editing and returns focus to the grid; when not editing it
                        // is left unhandled.
                        currentCell.EndEdit(false);
                        grid.Focus();
                        args.Handled = true;
                    }
                    return;
                case Keys.F2:
                    if (!currentCell.IsEditing)
                        currentCell.BeginEdit(false);
                    args.Handled = true;
                    return;
                case Keys.Enter:
                    // When validation fails, the key stays unhandled and the current cell stays
                    // put. Enter steps down from range.Bottom, so a covered block is passed over;
                    // Shift+Enter steps up from the current row.
                    if (currentCell.IsEditing && !currentCell.ValidateAndEndEdit())
                        return;
                    MoveTo(shift ? PreviousRow(row) : NextRow(range.Bottom), column, false);
                    args.Handled = true;
                    return;
                case Keys.Tab:
                    if (currentCell.IsEditing && !currentCell.ValidateAndEndEdit())
                        return;
                    MoveTo(row, shift ? PreviousColumn(column) : NextColumn(range.Right), false);
                    args.Handled = true;
                    return;
                case Keys.Up:
                    // ExtentRow and ExtentColumn give the far corner of a Shift-extended range, so
                    // repeated Shift+arrows keep growing it.
                    Navigate(shift, PreviousRow(ExtentRow(true)), ExtentColumn(false), true);
                    break;
                case Keys.Down:
                    Navigate(shift, NextRow(ExtentRow(false)), ExtentColumn(false), true);
                    break;
                case Keys.Left:
                    Navigate(shift, ExtentRow(false), PreviousColumn(ExtentColumn(true)), false);
                    break;
                case Keys.Right:
                    Navigate(shift, ExtentRow(false), NextColumn(ExtentColumn(false)), false);
                    break;
                case Keys.PageDown:
                    // PageDown stops at the last row and PageUp at the first data row.
                    Navigate(shift, Math.Min(grid.ScrollRows.GetNextPage(row), grid.RowCount - 1), column, true);
                    break;
                case Keys.PageUp:
                    Navigate(shift, Math.Max(grid.ScrollRows.GetPreviousPage(row), grid.HeaderRows), column, true);
                    break;
                case Keys.Home:
                    // Home goes to the first data column; Ctrl+Home also goes to the first data
                    // row.
                    Navigate(shift, args.Control ? grid.HeaderRows : row, grid.HeaderColumns, false);
                    break;
                default:
                    return;
            }
            args.Handled = true;
        }

        /// <summary>
        /// Far corner of a keyboard-extended range, -1 while not extending; a move without Shift
        /// resets both.
        /// </summary>
        private int shiftRow = -1;
        private int shiftColumn = -1;

        private int ExtentRow(bool top)
        {
            // Reads the live Shift state. Without Shift or an extent it starts from the current
            // cell: its range's top edge when moving up, else its row.
            return SelectionHelper.CheckShiftKeyPressed() && shiftRow >= 0 ? shiftRow : (top ? grid.CurrentCell.Range.Top : grid.CurrentCell.RowIndex);
        }

        private int ExtentColumn(bool left)
        {
            return SelectionHelper.CheckShiftKeyPressed() && shiftColumn >= 0 ? shiftColumn : (left ? grid.CurrentCell.Range.Left : grid.CurrentCell.ColumnIndex);
        }

        private void Navigate(bool extend, int row, int column, bool vertical)
        {
            // Extending keeps the current cell as anchor, replaces the active range with the span
            // to the target and scrolls the target into view.
            if (extend)
            {
                shiftRow = row;
                shiftColumn = column;
                RowColumnIndex anchor = grid.CurrentCell.CellRowColumnIndex;
                UpdateSelection(GridRangeInfo.Cells(anchor.RowIndex, anchor.ColumnIndex, row, column));
                grid.ScrollInView(new RowColumnIndex(row, column));
                return;
            }
            shiftRow = -1;
            shiftColumn = -1;
            MoveTo(row, column, true);
        }

        private void MoveTo(int row, int column, bool endEditFirst)
        {
            GridCurrentCell currentCell = grid.CurrentCell;
            if (endEditFirst && currentCell.IsEditing && !currentCell.ValidateAndEndEdit())
                return;
            RowColumnIndex target = new RowColumnIndex(row, column);
            // Moving to the same cell does nothing, and the anchor is left unchanged.
            if (target == currentCell.CellRowColumnIndex)
                return;
            // The anchor follows keyboard moves, so a later Shift+click extends from here.
            pressedIndex = target;
            currentCell.MoveCurrentCell(target);
        }

        private int NextRow(int row)
        {
            // NextVisibleLine skips hidden rows; past the last row the row is kept. Example: with
            // RowCount 10, row 9 stays 9.
            int next = grid.RowHeights.NextVisibleLine(row + 1);
            return next < grid.RowCount ? next : row;
        }

        private int PreviousRow(int row)
        {
            int previous = grid.RowHeights.PreviousVisibleLine(row - 1);
            // Stops at the first data row instead of entering the header rows.
            return previous >= grid.HeaderRows ? previous : row;
        }

        private int NextColumn(int column)
        {
            int next = grid.ColumnWidths.NextVisibleLine(column + 1);
            return next < grid.ColumnCount ? next : column;
        }

        private int PreviousColumn(int column)
        {
            int previous = grid.ColumnWidths.PreviousVisibleLine(column - 1);
            return previous >= grid.HeaderColumns ? previous : column;
        }

        #endregion
    }
}
