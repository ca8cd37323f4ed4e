using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Base renderer that keeps the current cell's state; all current-cell members are valid only
    /// between SetCurrentCellState and ResetCurrentCellState.
    /// </summary>
    public class SpreadsheetCellRendererBase : ISpreadsheetCellRenderer
    {
        private SpreadsheetGrid grid;
        private bool isInEditing;
        private bool isFocused;
        private bool hasCurrentCellState;
        private RowColumnIndex currentCellIndex;
        private Control currentCellElement;
        private Control currentCellRendererElement;
        private bool isFocusible = true;
        private bool allowEditInFormulaBar = true;

        /// <summary>
        /// The character typed to start editing; it replaces the text of the cell.
        /// </summary>
        protected string PreviewInputText { get; set; }

        public SpreadsheetCellRendererBase()
        {
        }

        #region Properties

        public bool IsFocusible
        {
            get { return isFocusible; }
            set { isFocusible = value; }
        }

        public bool HasCurrentCellState
        {
            get { return hasCurrentCellState; }
        }

        /// <summary>
        /// Reading any current-cell member while HasCurrentCellState is false throws, so callers
        /// must check HasCurrentCellState first.
        /// </summary>
        public RowColumnIndex CurrentCellIndex
        {
            get
            {
                if (!HasCurrentCellState)
                    throw new InvalidOperationException("CellRowColumnIndex is only accessible when renderer is current cell.");
                return currentCellIndex;
            }
        }

        public Control CurrentCellElement
        {
            get
            {
                if (!HasCurrentCellState)
                    throw new InvalidOperationException("CurrentCell Element is only accessible when renderer is current cell.");
                return currentCellElement;
            }
        }

        public Control CurrentCellRendererElement
        {
            get
            {
                if (!HasCurrentCellState)
                    throw new InvalidOperationException("CurrentCell Renderer Element is only accessible when renderer is current cell.");
                return currentCellRendererElement;
            }
        }

        /// <summary>
        /// The setter silently ignores writes when there is no current cell, while the getter
        /// throws in that case.
        /// </summary>
        public bool IsInEditing
        {
            get
            {
                if (!HasCurrentCellState)
                    throw new InvalidOperationException("IsInEditing only accessible when renderer is current cell.");
                return isInEditing;
            }
            set
            {
                if (HasCurrentCellState)
                    isInEditing = value;
            }
        }

        public bool IsFocused
        {
            get
            {
                if (!HasCurrentCellState)
                    throw new InvalidOperationException("IsFocused is only accessible when renderer is current cell.");
                return isFocused;
            }
            set
            {
                if (HasCurrentCellState)
                    isFocused = value;
            }
        }

        /// <summary>
        /// Whether the arrow keys leave the cell while it is edited.
        /// </summary>
        protected internal bool MoveCurrentCell { get; set; }

        public bool AllowEditInFormulaBar
        {
            get { return allowEditInFormulaBar; }
            set { allowEditInFormulaBar = value; }
        }

        public SpreadsheetGrid Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Draws the content of the cell.
        /// </summary>
        public void Render(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
        {
            OnRender(paint, cellRect, clipRect, column);
        }

        protected virtual void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
        {
            if (!string.IsNullOrEmpty(column.DisplayText))
                paint.DrawText(cellRect, clipRect, column);
        }

        /// <summary>
        /// Places the editor over the cell.
        /// </summary>
        public void UpdateEditElement(Control element, Rectangle rect, SpreadsheetColumn column)
        {
            if (element != null)
                OnUpdateEditElement(element, rect, column);
        }

        protected virtual void OnUpdateEditElement(Control element, Rectangle rect, SpreadsheetColumn column)
        {
            element.SuspendLayout();
            Padding padding = column.GetPadding(true);
            Size size = new Size(Math.Max(element.Width, rect.Width - (padding.Left + padding.Right)), Math.Max(element.Height, rect.Height - (padding.Top + padding.Bottom + 2)));
            Point location = new Point(rect.Left + padding.Left, rect.Top + padding.Top + 1);
            element.Location = location;
            element.Size = GetClippedSize(location, size);
            element.ResumeLayout(false);
        }

        /// <summary>
        /// The size cut so the editor does not run past the visible cells.
        /// </summary>
        protected Size GetClippedSize(Point location, Size size)
        {
            int width = Math.Min(size.Width, Math.Max(0, (int)Grid.ScrollColumns.ViewSize - location.X));
            int height = Math.Min(size.Height, Math.Max(0, (int)Grid.ScrollRows.ViewSize - location.Y));
            return new Size(width, height);
        }

        /// <summary>
        /// The size of the editor of a cell with the padding of the cell.
        /// </summary>
        protected Size GetEditElementSize(Rectangle cellRect, Padding padding, SpreadsheetColumn column)
        {
            return new Size(Math.Max(1, cellRect.Width - (padding.Left + padding.Right)), Math.Max(1, cellRect.Height - (padding.Top + padding.Bottom + 2)));
        }

        /// <summary>
        /// Where the editor of a cell goes, inside its padding.
        /// </summary>
        protected Point GetEditElementLocation(Rectangle cellRect, Padding padding, SpreadsheetColumn column)
        {
            return new Point(cellRect.Left + padding.Left, cellRect.Top + padding.Top + 1);
        }

        public virtual string GetFormattedText(IStyle style)
        {
            return string.Empty;
        }

        #endregion

        #region Editing

        public virtual bool BeginEdit(RowColumnIndex cellRowColumnIndex, SpreadsheetColumn column)
        {
            return false;
        }

        public virtual bool EndEdit(RowColumnIndex cellRowColumnIndex, SpreadsheetColumn column)
        {
            return false;
        }

        /// <summary>
        /// Returns true when the editor keeps the key; false leaves the key to the grid.
        /// </summary>
        protected virtual bool ShouldGridTryToHandleKeyDown(KeyEventArgs e)
        {
            bool isControlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    // With Excel-like navigation and no forced move, the editor keeps arrow and
                    // paging keys while editing.
                    if (Grid.AllowExcelLikeKeyNavigation && !MoveCurrentCell)
                        return IsInEditing;
                    // End while editing jumps to the last used range; Ctrl+End passes false,
                    // plain End passes true.
                    if (isInEditing && e.KeyCode == Keys.End)
                    {
                        Grid.CurrentCell.MoveToLastUsedRange(!isControlKeyPressed);
                        return true;
                    }
                    return false;
                case Keys.A:
                case Keys.C:
                case Keys.V:
                case Keys.X:
                    // Ctrl+A, C, V and X stay with the editor during editing.
                    return IsInEditing && isControlKeyPressed;
                default:
                    return false;
            }
        }

        bool ISpreadsheetCellRenderer.ShouldGridTryToHandleKeyDown(KeyEventArgs e)
        {
            if (!HasCurrentCellState)
                return true;
            return ShouldGridTryToHandleKeyDown(e);
        }

        /// <summary>
        /// Tells the grid the text typed and lets the text flow over its neighbours.
        /// </summary>
        protected virtual void CurrentCellValueChanged(string changedText)
        {
            Grid.CurrentCell.NotifyCurrentCellTextChanged(changedText);
            SpreadsheetColumn column = Grid.CurrentCell.Column;
            if (column != null)
                GridFloatingCellHelper.UpdateFloatingCellSize(changedText, column, false);
        }

        protected virtual void OnSaveChanges()
        {
        }

        public virtual bool SetControlValue(object value)
        {
            return false;
        }

        public virtual object GetControlValue()
        {
            return null;
        }

        /// <summary>
        /// Keeps the character that starts an edit, so it replaces the text of the cell. Backspace
        /// starts with an empty text.
        /// </summary>
        public void ProcessKeyEventArgs(KeyPressEventArgs e)
        {
            OnProcessKeyEventArgs(e);
        }

        protected virtual void OnProcessKeyEventArgs(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b')
            {
                PreviewInputText = string.Empty;
                return;
            }
            PreviewInputText = e.KeyChar.ToString();
        }

        /// <summary>
        /// Gives focus to the editor, or to the grid when there is no editor to focus.
        /// </summary>
        protected virtual void SetFocus(Control element, bool needToFocus)
        {
            if (element != null && IsFocusible && needToFocus)
            {
                if (isFocused)
                    return;
                if (!IsInEditing)
                {
                    Grid.VisualContainer.Focus();
                    isFocused = false;
                    return;
                }
                isFocused = element.Focus();
                return;
            }
            if (Grid != null && Grid.VisualContainer != null)
                Grid.VisualContainer.Focus();
            isFocused = false;
        }

        public virtual bool HandlePointerOperations(SpreadsheetColumn column, GridPointerEventArgs e)
        {
            return false;
        }

        public virtual void ClearRecycleBin()
        {
        }

        /// <summary>
        /// Removes the editor from the grid.
        /// </summary>
        public void UnloadUIElements()
        {
            OnUnloadUIElements();
        }

        protected virtual void OnUnloadUIElements()
        {
            Control element = currentCellRendererElement;
            if (element != null && element.Parent != null)
                element.Parent.Controls.Remove(element);
        }

        protected void UpdateCurrentCellState(Control currentRendererElement, bool isInEdit)
        {
            this.currentCellRendererElement = currentRendererElement;
            this.isInEditing = isInEdit;
        }

        /// <summary>
        /// Marks this renderer as the current cell and stores its element.
        /// </summary>
        public void SetCurrentCellState(RowColumnIndex currentCellIndex, Control currentCellElement, bool isInEditing, bool isFocused)
        {
            this.hasCurrentCellState = true;
            this.currentCellIndex = currentCellIndex;
            this.currentCellElement = currentCellElement;
            this.currentCellRendererElement = currentCellElement;
            this.IsInEditing = isInEditing;
            if (isFocused)
                SetFocus(IsFocusible);
        }

        /// <summary>
        /// Clears every current-cell field, so later reads of current-cell members throw until the
        /// state is set again.
        /// </summary>
        public void ResetCurrentCellState()
        {
            hasCurrentCellState = false;
            currentCellIndex = RowColumnIndex.Empty;
            currentCellElement = null;
            currentCellRendererElement = null;
            isInEditing = false;
            isFocused = false;
            MoveCurrentCell = false;
        }

        public void RaiseSaveChanges()
        {
            OnSaveChanges();
        }

        public void SetFocus(bool needToFocus)
        {
            SetFocus(currentCellRendererElement, needToFocus);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Drops references to the grid and elements, then clears the recycle bin.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearRecycleBin();
                grid = null;
                currentCellElement = null;
                currentCellRendererElement = null;
            }
        }

        #endregion
    }
}
