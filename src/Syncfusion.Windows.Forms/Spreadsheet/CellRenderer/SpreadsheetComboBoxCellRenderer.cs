using System;
using System.Drawing;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using System.Runtime.InteropServices;
namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Represents the cell renderer that is used to draw the cells for Combobox cell value type.
    /// </summary>
    public class SpreadsheetComboBoxCellRenderer : SpreadsheetVirtualizingCellRendererBase<ComboBox>
    {
        #region Constructor
        /// <summary>
        /// Intialize new instance of <see cref="SpreadsheetComboBoxCellRenderer"/> class.
        /// </summary>
        public SpreadsheetComboBoxCellRenderer()
        {
        }
        #endregion
        #region Overrides
        /// <summary>
        /// Called to draw the cell.
        /// </summary>
        /// <param name="paint">Grid paint utility class.</param>
        /// <param name="cellRect">Cell rectangle.</param>
        /// <param name="clipRect">Clip rectangle.</param>
        /// <param name="column">Cell range.</param>
        protected override void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
        {
            base.OnRender(paint, cellRect, clipRect, column);
            paint.DrawText(cellRect, clipRect, column);
        }

        /// <summary>
        /// Called to initialize the edit UI element based on the current cell.
        /// </summary>
        /// <param name="rowColumnIndex">Index of the row and column.</param>
        /// <param name="uiElement">ComboBox control that is to be initialized.</param>
        /// <param name="column">Spreadsheet column.</param>
        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, ComboBox uiElement, SpreadsheetColumn column)
        {
            uiElement.DropDownStyle = ComboBoxStyle.DropDown;
            uiElement.FlatStyle = FlatStyle.Flat;
            ApplyEditCellStyle(uiElement, column);
            var controlRect = Grid.GetCellRect(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
            // Cells shorter than 21 pixels get a smaller font so the text still fits inside the
            // shrunken editor.
            if (controlRect.Height < 21)
            {
                uiElement.Font = new Font("Calibri", 10f);
            }
            var padding = column.GetPadding(true);
            // The editor height is the cell height minus the vertical padding and 2 more pixels,
            // for example a 30 pixel cell with 3 pixels of padding on top and bottom gives 22.
            SetComboBoxHeight(uiElement.Handle, controlRect.Height - (padding.Top + padding.Bottom + 2));
            uiElement.Refresh();
            // The width adds 2 pixels after removing the horizontal padding, so the editor
            // overlaps the cell edges slightly.
            uiElement.Width = controlRect.Width - (padding.Left + padding.Right) + 2;
            uiElement.Location = new Point(controlRect.Left + padding.Left, controlRect.Top + padding.Top + 1);
            Grid.VisualContainer.SelectionPanel.Controls.Add(uiElement);

			// The list is bound to whatever the cell's validation formula yields, so the items are
			// only known after this line and the preselection below has to come after it.
			uiElement.DataSource = DataValidation.ValidateFormula(column.ExcelRange, Grid.Worksheet, Grid);

            // The match uses the ordinal, case-sensitive string Equals, so a cell value that
            // differs only in case is not preselected.
            var initValue = uiElement.Items.Cast<string>().FirstOrDefault(item => item.Equals(column.ExcelRange.Value));
            // Typed input that opened the editor takes precedence over the stored value, so no
            // item is preselected in that case.
            if (!string.IsNullOrEmpty(initValue) && PreviewInputText == null)
            {
                uiElement.SelectedIndex = uiElement.Items.IndexOf(initValue);
            }
            // When typed input exists or no item was matched, the text box shows the typed input
            // or falls back to the cell value.
            if (uiElement.SelectedValue == null || PreviewInputText != null)
            {
                uiElement.Text = PreviewInputText ?? column.ExcelRange.Value;
            }
            else
            {
                uiElement.Text = column.ExcelRange.Value;
            }
            uiElement.Focus();
            // The caret goes to the end with nothing selected, so continued typing appends rather
            // than replacing the text.
            uiElement.SelectionStart = uiElement.Text.Length;
            uiElement.SelectionLength = 0;
            // The typed input is consumed once here, so the next edit starts from the cell value
            // unless new input arrives.
            PreviewInputText = null;
        }

        /// <summary>
        /// Called to update the element size.
        /// </summary>
        /// <param name="element">The ui element to be updated.</param>
        /// <param name="rect">UI element size.</param>
        /// <param name="column">Spreadsheet column.</param>
        protected override void OnUpdateEditElement(Control element, Rectangle rect, SpreadsheetColumn column)
        {
            element.SuspendLayout();
            var padding = column.GetPadding(true);
            var width = rect.Width - (padding.Left + padding.Right) + 2;
            var height = rect.Height - (padding.Top + padding.Bottom + 2);
            var location = new Point(rect.Left + padding.Left, rect.Top + padding.Top + 1);
            var size = new Size(width, height);
            // The editor is never placed over the first column or the first row, so it stays clear
            // of the headers when the cell is scrolled partly out of view.
            var adjustedX = location.X < Grid.ColumnWidths[0] ? Grid.ColumnWidths[0] : location.X;
            var adjustedY = location.Y < Grid.RowHeights[0] ? Grid.RowHeights[0] : location.Y;
            // Only the height is clipped to the visible area; the width keeps the unclipped value.
            size = GetClippedSize(location, size);
            element.Width = width;
            SetComboBoxHeight(element.Handle, size.Height);
            element.Location = new Point((int)adjustedX, (int)adjustedY);
            // Passing false skips an immediate layout pass, because the size and position are
            // already set explicitly.
            element.ResumeLayout(false);
        }

        /// <summary>
        /// Get the value from the Control. Invoked by <see cref="P:Syncfusion.Windows.Forms.CellGrid.GridCurrentCell.ControlValue"/> to retrieve the value
        /// from the <see cref="P:Syncfusion.Windows.Forms.CellGrid.Renderers.VirtualizingCellRendererBase`2.CurrentCellRendererElement"/> if HasCurrentCellState is true.
        /// </summary>
        /// <returns>Returns the Current UIElement Text value if <see cref="CurrentCellRendererElement"/> is not null.Otherwise returns null value.</returns>
        public override object GetControlValue()
        {
            if (this.HasCurrentCellState)
            {
                var ucmb = this.CurrentCellRendererElement as ComboBox;
                if (ucmb != null)
                {
                    // The text is returned rather than the selected item, so a typed value that is
                    // not in the list is also saved.
                    return ucmb.Text;
                }
            }
            return base.GetControlValue();
        }

        /// <summary>
        /// Attaches custom events to the Element
        /// </summary>
        /// <param name="uiElement">The user interface element on which custom events are to be added.</param>
        protected override void OnWireEditUIElement(ComboBox uiElement)
        {
            uiElement.SelectionChangeCommitted += uiElement_SelectedValueChanged;
            base.OnWireEditUIElement(uiElement);
        }

        /// <summary>
        /// Removes custom events to the Element
        /// </summary>
        /// <param name="uiElement">The user interface Element on which added custom events are to be removed.</param>
        protected override void OnUnwireEditUIElement(ComboBox uiElement)
        {
            uiElement.SelectionChangeCommitted -= uiElement_SelectedValueChanged;
            base.OnUnwireEditUIElement(uiElement);
        }

        /// <summary>
        /// Saves the changes that have been made while editing the Cell.
        /// </summary>
        protected override void OnSaveChanges()
        {
            // This assumes a control value exists; a null here would throw before anything is
            // written to the sheet.
            var value = GetControlValue().ToString();
            Grid.SetCellValue(Grid.Worksheet[CurrentCellIndex.RowIndex, CurrentCellIndex.ColumnIndex], value);
        }

        /// <summary>
        /// Determines whether the grid has to send a message to the active cell renderer to handle KeyDown,
        /// based on the KeyEventArgs that is received.
        /// </summary>
        /// <param name="e">The KeyEventArgs that is received as a parameter in the grid's KeyDown event.</param>
        /// <returns>True if the grid should handle KeyDown event or False if the renderer should be notified for the KeyDown event.</returns>
        protected override bool ShouldGridTryToHandleKeyDown(KeyEventArgs e)
        {
            var control = CurrentCellRendererElement as ComboBox;
            switch (e.KeyCode)
            {
                // Up and Down stay with the grid whenever the combo box editor is active.
                case Keys.Down:
                    return control != null;

                case Keys.Up:
                    return control != null;

                case Keys.Return:
                    // Enter goes to the grid only while the list is open; when it is closed, the
                    // renderer receives it and the edit is committed.
                    return control != null && control.DroppedDown;

                case Keys.Escape:
                    // The first Escape only closes an open list. The grid sees it as handled, so
                    // the edit is not cancelled; a second Escape reaches the renderer.
                    if (control?.DroppedDown == true)
                    {
                        control.DroppedDown = false;
                        return true;
                    }

                    return false;
            }

            return base.ShouldGridTryToHandleKeyDown(e);
        }

        /// <summary>
        /// Sets the height of the ComboBox.
        /// </summary>
        /// <param name="comboBoxHandle">Combobox Handle.</param>
        /// <param name="comboBoxDesiredHeight">Combobox desired Height</param>
        private void SetComboBoxHeight(IntPtr comboBoxHandle, int comboBoxDesiredHeight)
        {
            // CB_SETITEMHEIGHT with wParam -1 sets the height of the selection field rather than
            // of the list items, and that is how the editor's height is set here. The 5 pixels
            // taken off leave room for the control's own border, so a requested height of 20 gives
            // a field of 15.
            SendMessage(comboBoxHandle, CB_SETITEMHEIGHT, -1, comboBoxDesiredHeight - 5);
        }
        #endregion
        #region Private
        /// <summary>
        /// Occurs when selected text is committed
        /// </summary>
        /// <param name="sender">Combobox</param>
        /// <param name="e">Event data.</param>
        private void uiElement_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox uiElement = sender as ComboBox;
            // SelectionChangeCommitted can fire without a bound selected value; those cases are
            // ignored so that an empty value is not pushed to the cell.
            if (uiElement.SelectedValue != null)
            {
                this.CurrentCellValueChanged(uiElement.SelectedValue.ToString());
            }
        }
        private const int CB_SETITEMHEIGHT = 0x153;
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        #endregion
    }
}
