using System;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml.Input;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The current cell of a grid: where it is, and its editing. Moving it first ends an edit in
    /// progress (after validation), then raises CurrentCellActivated on the grid. The cell's
    /// editor is reached through the virtual hooks, which the grid's cells supply.
    /// </summary>
    public class GridCurrentCell : IDisposable
    {
        /// <summary>
        /// True while the current cell is being edited.
        /// </summary>
        protected bool isEditing;

        private ObdeDex grid;
        private RowColumnIndex cellRowColumnIndex = RowColumnIndex.Empty;
        private bool isDisposed;

        public GridCurrentCell(ObdeDex grid)
        {
            this.grid = grid;
            this.PreviousRowColumnIndex = RowColumnIndex.Empty;
        }

        public RowColumnIndex CellRowColumnIndex
        {
            get { return cellRowColumnIndex; }
        }

        public RowColumnIndex PreviousRowColumnIndex { get; private set; }

        public int RowIndex
        {
            get { return cellRowColumnIndex.RowIndex; }
        }

        public int ColumnIndex
        {
            get { return cellRowColumnIndex.ColumnIndex; }
        }

        /// <summary>
        /// The current cell, or the whole merged block it lies in; null when there is none.
        /// </summary>
        public GridRangeInfo Range
        {
            get
            {
                if (!HasCurrentCell)
                {
                    return null;
                }

                var span = grid.CoveredCells.GetCoveredCell(RowIndex, ColumnIndex);
                return span != null ? span.Range : GridRangeInfo.Cell(RowIndex, ColumnIndex);
            }
        }

        /// <summary>
        /// True when the current cell is a cell of the body (not a header).
        /// </summary>
        public bool HasCurrentCell
        {
            get { return !cellRowColumnIndex.IsEmpty && RowIndex >= grid.HeaderRows && ColumnIndex >= grid.HeaderColumns; }
        }

        public bool IsEditing
        {
            get { return isEditing; }
        }

        /// <summary>
        /// True when the editor's value was changed since editing began.
        /// </summary>
        public bool IsModified { get; set; }

        public object CurrentCellValue { get; set; }

        public bool IsValidating { get; set; }

        public bool IsValidated { get; set; }

        /// <summary>
        /// The shown cell at the current cell.
        /// </summary>
        public GridColumn Column { get; private set; }

        protected ObdeDex Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// True when the cell element holds the current-cell state.
        /// </summary>
        protected virtual bool HasCurrentCellState
        {
            get { return Column != null; }
        }

        public bool MoveCurrentCell(int rowIndex, int columnIndex)
        {
            return MoveCurrentCell(new RowColumnIndex(rowIndex, columnIndex), true);
        }

        public bool MoveCurrentCell(RowColumnIndex rowColumnIndex)
        {
            return MoveCurrentCell(rowColumnIndex, true);
        }

        /// <summary>
        /// Makes rowColumnIndex the current cell (the top-left cell of its merged block); with
        /// needToClearSelection the selection becomes that cell. False when the edit in
        /// progress does not validate or the cell may not be entered.
        /// </summary>
        public bool MoveCurrentCell(RowColumnIndex rowColumnIndex, bool needToClearSelection)
        {
            grid.SelectionController.AdjustBasedOnCoveredCell(ref rowColumnIndex);
            if (rowColumnIndex.RowIndex < grid.HeaderRows || rowColumnIndex.ColumnIndex < grid.HeaderColumns
                || rowColumnIndex.RowIndex >= grid.RowCount || rowColumnIndex.ColumnIndex >= grid.ColumnCount)
            {
                return false;
            }

            if (isEditing && !ValidateAndEndEdit())
            {
                return false;
            }

            if (!CanMove(rowColumnIndex))
            {
                return false;
            }

            SelectCurrentCell(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex, grid.GetGridColumn(rowColumnIndex));
            if (needToClearSelection)
            {
                var ranges = new GridRangeInfoList();
                var span = grid.CoveredCells.GetCoveredCell(RowIndex, ColumnIndex);
                var range = span != null ? span.Range : GridRangeInfo.Cell(RowIndex, ColumnIndex);
                ranges.Add(range);
                grid.ChangeSelection(ranges, ActivationTrigger.Program);
            }

            ScrollInView(rowColumnIndex);
            return true;
        }

        public void SelectCurrentCell(int rowIndex, int columnIndex)
        {
            SelectCurrentCell(rowIndex, columnIndex, grid.GetGridColumn(new RowColumnIndex(rowIndex, columnIndex)));
        }

        /// <summary>
        /// Sets the current cell without touching the selection, and raises CurrentCellActivated.
        /// </summary>
        public void SelectCurrentCell(int rowIndex, int columnIndex, GridColumn column)
        {
            var previous = cellRowColumnIndex;
            if (HasCurrentCellState)
            {
                ResetCurrentCellState();
            }

            PreviousRowColumnIndex = previous;
            cellRowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
            SetColumn(column);
            grid.InvalidateCell(GridRangeInfo.Cell(rowIndex, columnIndex), false);
            grid.RaiseCurrentCellActivated(new CurrentCellActivatedEventArgs
            {
                CurrentRowColumnIndex = cellRowColumnIndex,
                PreviousRowColumnIndex = previous,
                ActivationTrigger = ActivationTrigger.Program
            });
        }

        /// <summary>
        /// Takes the shown cell at the current cell again, after the cells were rebuilt.
        /// </summary>
        public void Refresh()
        {
            if (!cellRowColumnIndex.IsEmpty)
            {
                SetColumn(grid.GetGridColumn(cellRowColumnIndex));
            }
        }

        /// <summary>
        /// Leaves the grid without a current cell.
        /// </summary>
        public void RemoveCurrentCell()
        {
            if (isEditing)
            {
                EndEdit(false);
            }

            if (HasCurrentCellState)
            {
                ResetCurrentCellState();
            }

            PreviousRowColumnIndex = cellRowColumnIndex;
            cellRowColumnIndex = RowColumnIndex.Empty;
            Column = null;
        }

        public GridColumn GetColumn(RowColumnIndex rowColumnIndex)
        {
            return grid.GetGridColumn(rowColumnIndex);
        }

        /// <summary>
        /// Records that the editor's text changed.
        /// </summary>
        public void NotifyCurrentCellTexChanged(string text)
        {
            IsModified = true;
            grid.RaiseCurrentCellValueChanged(new CurrentCellValueChangedEventArgs { RowcolumnIndex = cellRowColumnIndex, ControlText = text });
        }

        public virtual bool BeginEdit(bool forceEdit = false)
        {
            if (isEditing || !grid.AllowEditing || !HasCurrentCell)
            {
                return isEditing;
            }

            if (forceEdit || RaiseCurrentCellBeginEditEvent(cellRowColumnIndex))
            {
                ScrollInView(cellRowColumnIndex);
                CurrentCellValue = GetControlValue();
                isEditing = true;
                IsModified = false;
                if (Column != null)
                {
                    Column.IsEditing = true;
                }
            }

            return isEditing;
        }

        public virtual void EndEdit(bool canCommit = true)
        {
            if (!isEditing)
            {
                return;
            }

            isEditing = false;
            IsModified = false;
            if (Column != null)
            {
                Column.IsEditing = false;
                Column.IsDirty = true;
            }

            RaiseCurrentCellEndEditEvent(cellRowColumnIndex);
            grid.InvalidateCell(GridRangeInfo.Cell(RowIndex, ColumnIndex), true);
        }

        /// <summary>
        /// Asks the handlers of CurrentCellValidating about the edited value; ends the edit when
        /// they accept it. False when the value is refused and the edit goes on.
        /// </summary>
        public bool ValidateAndEndEdit()
        {
            if (!isEditing)
            {
                return true;
            }

            var args = new CurrentCellValidatingEventArgs
            {
                RowcolumnIndex = cellRowColumnIndex,
                OldValue = CurrentCellValue,
                NewValue = GetControlValue(),
                IsValid = true
            };
            IsValidating = true;
            grid.RaiseCurrentCellValidating(args);
            IsValidating = false;
            if (!args.IsValid || args.Cancel)
            {
                IsValidated = false;
                SetFocus(true);
                return false;
            }

            if (!Equals(args.NewValue, GetControlValue()))
            {
                SetControlValue(args.NewValue);
            }

            IsValidated = true;
            EndEdit(true);
            IsValidated = false;
            return true;
        }

        public void ScrollInView(RowColumnIndex rowColumnIndex)
        {
            grid.ScrollInView(rowColumnIndex);
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                isDisposed = true;
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Handles navigation and editing keys; true when the key was used.
        /// </summary>
        internal bool ProcessKeyDown(KeyRoutedEventArgs args)
        {
            if (isEditing && !ShouldGridTryToHandleKeyDown(args))
            {
                return false;
            }

            var target = cellRowColumnIndex;
            switch (args.Key)
            {
                case VirtualKey.F2:
                    return BeginEdit();
                case VirtualKey.Escape:
                    if (isEditing)
                    {
                        SetControlValue(CurrentCellValue);
                        EndEdit(false);
                        return true;
                    }

                    return false;
                case VirtualKey.Up:
                    target = new RowColumnIndex(grid.RowHeights.GetPreviousVisibleIndex(RowIndex), ColumnIndex);
                    break;
                case VirtualKey.Down:
                case VirtualKey.Enter:
                    target = new RowColumnIndex(grid.RowHeights.GetNextVisibleIndex(EndOfSpanRow()), ColumnIndex);
                    break;
                case VirtualKey.Left:
                    target = new RowColumnIndex(RowIndex, grid.ColumnWidths.GetPreviousVisibleIndex(ColumnIndex));
                    break;
                case VirtualKey.Right:
                case VirtualKey.Tab:
                    target = new RowColumnIndex(RowIndex, grid.ColumnWidths.GetNextVisibleIndex(EndOfSpanColumn()));
                    break;
                case VirtualKey.PageDown:
                    target = new RowColumnIndex(grid.ScrollRows.GetNextPage(RowIndex), ColumnIndex);
                    break;
                case VirtualKey.PageUp:
                    target = new RowColumnIndex(grid.ScrollRows.GetPreviousPage(RowIndex), ColumnIndex);
                    break;
                default:
                    return false;
            }

            if (target.RowIndex < 0 || target.ColumnIndex < 0)
            {
                return false;
            }

            MoveCurrentCell(target, true);
            return true;
        }

        protected virtual bool CanMove(RowColumnIndex rowCol)
        {
            return true;
        }

        protected virtual object GetControlValue()
        {
            return CurrentCellValue;
        }

        protected virtual void SetControlValue(object value)
        {
            CurrentCellValue = value;
        }

        protected virtual void SetFocus(bool needToFocus)
        {
        }

        /// <summary>
        /// True when the grid may use a key pressed while the editor is open.
        /// </summary>
        protected virtual bool ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs args)
        {
            return true;
        }

        protected virtual void ResetCurrentCellState()
        {
        }

        protected virtual void SetCurrentCellState()
        {
        }

        internal virtual void SetColumn(GridColumn gridColumn)
        {
            Column = gridColumn;
        }

        /// <summary>
        /// A character typed on the current cell: it opens the editor, which takes the
        /// character.
        /// </summary>
        protected internal virtual void CharacterReceived(CharacterReceivedEventArgs args)
        {
        }

        protected bool RaiseCurrentCellBeginEditEvent(RowColumnIndex rowColumnIndex)
        {
            var args = new CurrentCellBeginEditEventArgs { RowcolumnIndex = rowColumnIndex };
            grid.RaiseCurrentCellBeginEdit(args);
            return !args.Cancel;
        }

        protected void RaiseCurrentCellEndEditEvent(RowColumnIndex rowColumnIndex)
        {
            grid.RaiseCurrentCellEndEdit(new CurrentCellEndEditEventArgs { RowcolumnIndex = rowColumnIndex });
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Column = null;
                grid = null;
            }
        }

        private int EndOfSpanRow()
        {
            var span = grid.CoveredCells.GetCoveredCell(RowIndex, ColumnIndex);
            return span != null ? span.Bottom : RowIndex;
        }

        private int EndOfSpanColumn()
        {
            var span = grid.CoveredCells.GetCoveredCell(RowIndex, ColumnIndex);
            return span != null ? span.Right : ColumnIndex;
        }
    }
}
