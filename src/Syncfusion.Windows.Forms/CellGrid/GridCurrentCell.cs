using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// The current cell of a grid: where it is, whether it is being edited, and the moves,
    /// edits and validation that go with it.
    /// </summary>
    public class GridCurrentCell : IDisposable
    {
        private ObdeDex grid;
        private RowColumnIndex cellRowColumnIndex = RowColumnIndex.Empty;
        private RowColumnIndex previousRowColumnIndex = RowColumnIndex.Empty;

        /// <summary>
        /// Whether the cell is being edited; set by <see cref="BeginEdit"/> and <see cref="EndEdit"/>.
        /// </summary>
        protected bool isEditing;

        public GridCurrentCell(ObdeDex grid)
        {
            this.grid = grid;
        }

        #region Properties

        /// <summary>
        /// Gets the element of the current cell in the view (null when out of view).
        /// </summary>
        public GridColumn Column { get; private set; }

        public int RowIndex
        {
            get { return cellRowColumnIndex.IsEmpty ? -1 : cellRowColumnIndex.RowIndex; }
        }

        public int ColumnIndex
        {
            get { return cellRowColumnIndex.IsEmpty ? -1 : cellRowColumnIndex.ColumnIndex; }
        }

        public RowColumnIndex CellRowColumnIndex
        {
            get { return cellRowColumnIndex; }
        }

        public RowColumnIndex PreviousRowColumnIndex
        {
            get { return previousRowColumnIndex; }
        }

        public bool HasCurrentCell
        {
            get { return !cellRowColumnIndex.IsEmpty; }
        }

        public bool IsEditing
        {
            get { return isEditing; }
        }

        /// <summary>
        /// Whether the value was changed in the editor since editing began.
        /// </summary>
        public bool IsModified { get; set; }

        /// <summary>
        /// Whether the edited value is being validated.
        /// </summary>
        public bool IsValidating { get; set; }

        /// <summary>
        /// Whether the edited value passed validation (reset when editing begins).
        /// </summary>
        public bool IsValidated { get; set; }

        /// <summary>
        /// Gets or sets the value of the cell when editing ended.
        /// </summary>
        public object CurrentCellValue { get; set; }

        /// <summary>
        /// The range the current cell takes: its covered block, else the cell itself.
        /// </summary>
        public GridRangeInfo Range
        {
            get
            {
                if (!HasCurrentCell)
                    return GridRangeInfo.Empty;
                CoveredCellInfo covered = grid.CoveredCells.GetCoveredCell(RowIndex, ColumnIndex);
                return covered != null ? covered.Range : GridRangeInfo.Cell(RowIndex, ColumnIndex);
            }
        }

        /// <summary>
        /// Gets or sets the value shown in the editor.
        /// </summary>
        public object ControlValue
        {
            get { return GetControlValue(); }
            set { SetControlValue(value); }
        }

        /// <summary>
        /// Whether the renderer of the current cell holds its state.
        /// </summary>
        protected virtual bool HasCurrentCellState
        {
            get { return Column != null; }
        }

        protected ObdeDex CellGrid
        {
            get { return grid; }
        }

        #endregion

        #region Move

        /// <summary>
        /// Whether the cell may become the current cell.
        /// </summary>
        protected virtual bool CanMove(RowColumnIndex rowColumnIndex)
        {
            return true;
        }

        public bool MoveCurrentCell(int rowIndex, int columnIndex)
        {
            return MoveCurrentCell(new RowColumnIndex(rowIndex, columnIndex));
        }

        public bool MoveCurrentCell(RowColumnIndex rowColumnIndex)
        {
            return MoveCurrentCell(rowColumnIndex, true);
        }

        /// <summary>
        /// Makes the cell the current cell (the top-left cell of its covered block): ends the
        /// current edit first, asks the handlers, selects the cell when asked and scrolls it in view.
        /// Returns false when the move was refused.
        /// </summary>
        public virtual bool MoveCurrentCell(RowColumnIndex rowColumnIndex, bool needToSelect)
        {
            if (rowColumnIndex.IsEmpty)
                return false;
            int row = Math.Max(grid.HeaderRows, Math.Min(rowColumnIndex.RowIndex, grid.RowCount - 1));
            int column = Math.Max(grid.HeaderColumns, Math.Min(rowColumnIndex.ColumnIndex, grid.ColumnCount - 1));
            CoveredCellInfo covered = grid.CoveredCells.GetCoveredCell(row, column);
            if (covered != null)
            {
                row = covered.Top;
                column = covered.Left;
            }
            RowColumnIndex target = new RowColumnIndex(row, column);
            if (!CanMove(target))
                return false;
            if (IsEditing && !ValidateAndEndEdit())
                return false;

            CurrentCellActivatingEventArgs activating = new CurrentCellActivatingEventArgs
            {
                CurrentRowColumnIndex = target,
                PreviousRowColumnIndex = cellRowColumnIndex,
                ActivationTrigger = ActivationTrigger.Program
            };
            if (!grid.RaiseCurrentCellActivating(activating))
                return false;

            RowColumnIndex previous = cellRowColumnIndex;
            if (Column != null && HasCurrentCellState)
                ResetCurrentCellState();
            previousRowColumnIndex = previous;
            cellRowColumnIndex = target;
            Column = null;

            if (needToSelect && grid.SelectionController != null)
            {
                grid.SelectionController.ClearSelection();
                GridRangeInfo range = covered != null ? covered.Range : GridRangeInfo.Cell(row, column);
                grid.SelectionController.AddSelection(range);
            }

            ScrollInView(target);
            GridColumn element = SelectionHelper.GetGridColumn(grid, target);
            if (element == null)
            {
                grid.EnsureCellElements();
                element = SelectionHelper.GetGridColumn(grid, target);
            }
            SetColumn(element);
            if (!previous.IsEmpty)
                grid.InvalidateCell(previous.RowIndex, previous.ColumnIndex);
            grid.InvalidateCell(row, column);

            grid.RaiseCurrentCellActivated(new CurrentCellActivatedEventArgs
            {
                CurrentRowColumnIndex = target,
                PreviousRowColumnIndex = previous,
                ActivationTrigger = ActivationTrigger.Program
            });
            return true;
        }

        /// <summary>
        /// Makes the cell current without changing the selection, with the given element.
        /// </summary>
        public void SelectCurrentCell(int rowIndex, int columnIndex, GridColumn column)
        {
            if (Column != null && HasCurrentCellState)
                ResetCurrentCellState();
            previousRowColumnIndex = cellRowColumnIndex;
            cellRowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
            Column = null;
            SetColumn(column);
        }

        /// <summary>
        /// Leaves the grid with no current cell.
        /// </summary>
        public void RemoveCurrentCell()
        {
            if (IsEditing)
                EndEdit(false);
            if (Column != null && HasCurrentCellState)
                ResetCurrentCellState();
            previousRowColumnIndex = cellRowColumnIndex;
            cellRowColumnIndex = RowColumnIndex.Empty;
            Column = null;
        }

        /// <summary>
        /// Scrolls the cell into view.
        /// </summary>
        public void ScrollInView(RowColumnIndex rowColumnIndex)
        {
            grid.ScrollInView(rowColumnIndex);
        }

        /// <summary>
        /// Gives the current cell the element that shows it.
        /// </summary>
        internal virtual void SetColumn(GridColumn gridColumn)
        {
            Column = gridColumn;
        }

        /// <summary>
        /// The element showing the cell, as the spreadsheet column it is.
        /// </summary>
        internal SpreadsheetColumn GetColumn(RowColumnIndex rowColumnIndex)
        {
            return SelectionHelper.GetGridColumn(grid, rowColumnIndex) as SpreadsheetColumn;
        }

        /// <summary>
        /// Reads the cell again into its element.
        /// </summary>
        public void Refresh()
        {
            if (!HasCurrentCell)
                return;
            GridColumn column = SelectionHelper.GetGridColumn(grid, cellRowColumnIndex);
            if (column != null)
            {
                column.IsDirty = true;
                column.UpdateColumn();
                SetColumn(column);
            }
            grid.InvalidateCell(RowIndex, ColumnIndex);
        }

        #endregion

        #region Edit

        /// <summary>
        /// Starts editing the current cell; forceEdit skips the begin-edit event.
        /// </summary>
        public virtual bool BeginEdit(bool forceEdit = false)
        {
            if (!HasCurrentCell || !grid.AllowEditing)
                return false;
            if (forceEdit || RaiseCurrentCellBeginEditEvent(cellRowColumnIndex))
                isEditing = true;
            return isEditing;
        }

        /// <summary>
        /// Ends editing; canCommit false drops the edited value.
        /// </summary>
        public virtual void EndEdit(bool canCommit = true)
        {
            isEditing = false;
            IsModified = false;
            RaiseCurrentCellEndEditEvent(cellRowColumnIndex);
        }

        /// <summary>
        /// Validates the edited value and ends editing when it is valid. Returns false when the
        /// value was refused and editing goes on.
        /// </summary>
        public virtual bool ValidateAndEndEdit()
        {
            if (!IsEditing)
                return true;
            object oldValue = CurrentCellValue;
            object newValue = GetControlValue();
            IsValidating = true;
            CurrentCellValidatingEventArgs validating = new CurrentCellValidatingEventArgs
            {
                RowcolumnIndex = cellRowColumnIndex,
                OldValue = oldValue,
                NewValue = newValue,
                IsValid = true
            };
            bool valid = grid.RaiseCurrentCellValidating(validating) && validating.IsValid;
            IsValidating = false;
            if (!valid)
            {
                IsValidated = false;
                SetFocus(true);
                return false;
            }
            IsValidated = true;
            if (!Equals(validating.NewValue, newValue))
                SetControlValue(validating.NewValue);
            IsModified = true;
            EndEdit(true);
            grid.RaiseCurrentCellValidated(new CurrentCellValidatedEventArgs
            {
                RowcolumnIndex = cellRowColumnIndex,
                OldValue = oldValue,
                NewValue = validating.NewValue
            });
            return true;
        }

        /// <summary>
        /// Raises the begin-edit event; false when a handler cancelled it.
        /// </summary>
        protected bool RaiseCurrentCellBeginEditEvent(RowColumnIndex rowColumnIndex)
        {
            IsValidated = false;
            return grid.RaiseCurrentCellBeginEdit(new CurrentCellBeginEditEventArgs { RowcolumnIndex = rowColumnIndex });
        }

        protected void RaiseCurrentCellEndEditEvent(RowColumnIndex rowColumnIndex)
        {
            grid.RaiseCurrentCellEndEdit(new CurrentCellEndEditEventArgs { RowcolumnIndex = rowColumnIndex });
        }

        /// <summary>
        /// Called by the editors when their text changes.
        /// </summary>
        public void NotifyCurrentCellTextChanged(string text)
        {
            IsModified = true;
            grid.RaiseCurrentCellValueChanged(new CurrentCellValueChangedEventArgs { RowcolumnIndex = cellRowColumnIndex, ControlText = text });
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
            if (needToFocus)
                grid.Focus();
        }

        /// <summary>
        /// Whether the editor keeps the key; false lets the grid handle it.
        /// </summary>
        protected virtual bool ShouldGridTryToHandleKeyDown(KeyEventArgs args)
        {
            return true;
        }

        internal bool GridShouldHandleKey(KeyEventArgs args)
        {
            return ShouldGridTryToHandleKeyDown(args);
        }

        protected virtual void ResetCurrentCellState()
        {
        }

        protected virtual void SetCurrentCellState()
        {
        }

        /// <summary>
        /// Gives a typed character to the editor that was just opened.
        /// </summary>
        internal virtual void ProcessCharacter(KeyPressEventArgs e)
        {
            SpreadsheetColumn column = GetColumn(cellRowColumnIndex);
            if (column != null && column.Renderer != null)
                column.Renderer.ProcessKeyEventArgs(e);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                grid = null;
                Column = null;
            }
        }
    }
}
