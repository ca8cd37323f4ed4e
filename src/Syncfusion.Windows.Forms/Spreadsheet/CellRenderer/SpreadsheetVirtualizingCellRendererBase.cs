/*
 * Runs the edit-mode lifecycle for spreadsheet cell renderers whose editor is a WinForms control
 * of type E. BeginEdit gets an editor, either from EditRecycleBin when AllowRecycle is true or by
 * creating one through OnCreateEditUIElement. It then stores the editor in column.Element, lets
 * the subclass initialize it, hooks LostFocus and marks the current cell as editing. EndEdit drops
 * focus, unloads the elements, clears column.Element and marks editing as finished. Both methods
 * need HasCurrentCellState and report the editing flag afterwards, while ApplyEditCellStyle copies
 * the cell's alignment, colors and font onto the editor.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.CellGrid.Utility;
using System;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    /// <summary>
    /// E must be a Control with a parameterless constructor so that OnCreateEditUIElement can build
    /// a new editor with new E().
    /// </summary>
    public abstract class SpreadsheetVirtualizingCellRendererBase<E> : SpreadsheetCellRendererBase where E : Control, new()
    {
        #region Construct and Destroy
        public SpreadsheetVirtualizingCellRendererBase() : base()
        {
        }

        #endregion

        #region Properties

        private bool allowRecycle = true;
        /// <summary>
        /// When false, CreateOrEditRecycleUIElement skips EditRecycleBin and creates a fresh editor
        /// every time.
        /// </summary>
        public bool AllowRecycle
        {
            get{ return allowRecycle;}
            set{ allowRecycle = value;}
        }

        #endregion

        #region BeginEdit() / EndEdit()

        // A recycle bin for freeing edit controls
        protected VirtualizingCellUIElementBin<E> EditRecycleBin = new VirtualizingCellUIElementBin<E>();

        public sealed override bool BeginEdit(RowColumnIndex cellRowColumnIndex, SpreadsheetColumn column)
        {
            // Without current cell state there is no cell to edit, so no editor is created and the
            // call reports failure.
            if (!HasCurrentCellState)
                return false;

            E currentEditbox = null;

            // Create edit element
            currentEditbox = CreateOrEditRecycleUIElement();
            column.Element = currentEditbox;
            InitializeEditElement(cellRowColumnIndex, currentEditbox, column);
            WireEditUIElement(currentEditbox);

            OnEnteredEditMode(currentEditbox);
            // Returns the flag as set by OnEnteredEditMode, so an override that does not enter
            // editing makes BeginEdit return false.
            return IsInEditing;
        }

        protected virtual void OnEnteredEditMode(Control currentRendererElement)
        {
            UpdateCurrentCellState(currentRendererElement, true);
        }

        protected virtual void OnEditingComplete(Control currentRendererElement)
        {
            UpdateCurrentCellState(currentRendererElement, false);
        }

        public sealed override bool EndEdit(RowColumnIndex cellRowColumnIndex, SpreadsheetColumn column)
        {
            if (!HasCurrentCellState)
                return false;

            // Elements are unloaded and column.Element is cleared only when an edit is active.
            if (IsInEditing)
            {
                SetFocus(false);
                UnloadUIElements();
                column.Element = null;
            }

            // This runs even when no edit was active, so the state is always left marked as not
            // editing with no element.
            OnEditingComplete(null);

            // True means editing ended, for example after OnEditingComplete sets the flag to
            // false.
            return !IsInEditing;
        }

        public override void ClearRecycleBin()
        {
            // Dispose sets EditRecycleBin to null, so this check lets ClearRecycleBin be called
            // after disposal.
            if (EditRecycleBin != null)
                EditRecycleBin.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (EditRecycleBin != null)
                {
                    EditRecycleBin.Clear();
                    EditRecycleBin = null;
                }

                // release current cell state
                ResetCurrentCellState();
            }

            base.Dispose(disposing);
        }

        protected virtual E OnCreateEditUIElement()
        {
            return new E();
        }

        protected virtual void OnWireEditUIElement(E uiElement)
        {
        }

        protected virtual void OnUpdateEditElement(E uiElement, Rectangle rect)
        {
        }

        protected virtual void OnUnwireEditUIElement(E uiElement)
        {
        }

        protected virtual void OnEditElementLostFocus(object sender, EventArgs e)
        {
            // Clears the focus flag only when the control losing focus is the current editor, not
            // a stale or recycled one.
            if (HasCurrentCellState && CurrentCellRendererElement == sender)
                IsFocused = false;

            if (!HasCurrentCellState || !IsInEditing)
                return;

            Control control = sender as Control;

            // A ComboBox editor takes focus back at once and skips the validation check below.
            if (control is ComboBox)
            {
                control.Focus();
                return;
            }
            // While the current cell is neither validated nor validating, focus returns to the
            // editor. BeginInvoke queues this until the current focus change has finished, and the
            // callback reads CurrentCellRendererElement again because the editor may have been
            // unloaded in the meantime.
            if (!Grid.CurrentCell.IsValidated && !Grid.CurrentCell.IsValidating)
                Grid.BeginInvoke(new System.Action(() =>
                {
                    if (CurrentCellRendererElement != null)
                        CurrentCellRendererElement.Focus();
                }));
        }

        public void InitializeEditElement(RowColumnIndex rowColumnIndex, E uiElement, SpreadsheetColumn column)
        {
            OnInitializeEditElement(rowColumnIndex, uiElement, column);
        }

        protected abstract void OnInitializeEditElement(RowColumnIndex rowColumnIndex, E uiElement, SpreadsheetColumn column);
        private E CreateOrEditRecycleUIElement()
        {
            E uiElement;

            if (AllowRecycle)
            {
                // Dequeue may return null when the bin has no element for this renderer, so the
                // code falls through to create one.
                uiElement = EditRecycleBin.Dequeue(this);
                if (uiElement != null)
                    return uiElement;
            }

            uiElement = OnCreateEditUIElement();
            return uiElement;
        }

        private void WireEditUIElement(E uiElement)
        {
            OnWireEditUIElement(uiElement);
            // UnwireEditUIElement removes this same handler, so each wiring should be matched by
            // one unwiring.
            uiElement.LostFocus += OnEditElementLostFocus;
        }

        private void UnwireEditUIElement(E uiElement)
        {
            OnUnwireEditUIElement(uiElement);
            uiElement.LostFocus -= OnEditElementLostFocus;
        }

        internal void ApplyEditCellStyle(Control uiElement, SpreadsheetColumn column)
        {
            // Resets any minimum size so the editor can shrink to fit small cells.
            uiElement.MinimumSize = new Size(0, 0);

            var vAlignment = SpreadsheetImportExtension.GetVerticalAlignment(column, this.Grid, column.CellRowColumnIndex);
            TextAlignment alignment = TextAlignment.Left;
            HorizontalAlignment alignment1 = SpreadsheetImportExtension.GetHorizontalAlignment(column, ref alignment, this.Grid, column.CellRowColumnIndex, true);
            var textBoxBase = uiElement as TextBox;
            // Only TextBox editors get the horizontal alignment, and other control types keep
            // their own.
            if (textBoxBase != null)
                textBoxBase.TextAlign = alignment1;
            if (column.ExcelStyle != null)
            {
                var style = column.ExcelStyle;
                var foreColor = column.ExcelStyle.Font.RGBColor;
                // The alpha is forced to 255 so the editor's text and background are always
                // opaque, whatever alpha the stored colors carry.
                uiElement.ForeColor = Color.FromArgb(255, foreColor.R, foreColor.G, foreColor.B);
                uiElement.BackColor = Color.FromArgb(255, style.Color.R, style.Color.G, style.Color.B);
            }
            else
            {
                // A cell without an ExcelStyle falls back to black text on a white background.
                uiElement.ForeColor = Color.Black;
                uiElement.BackColor = Color.White;
            }

            uiElement.Font = SpreadsheetImportExtension.GetDrawingFont(column);
        }

        #endregion
    }
}
