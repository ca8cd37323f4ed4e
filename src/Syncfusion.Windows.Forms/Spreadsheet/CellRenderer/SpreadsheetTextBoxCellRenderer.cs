/*
 * Edits and draws plain-text spreadsheet cells using a WinForms TextBox. OnRender paints the
 * cell's display text, and OnInitializeEditElement fills, sizes and places the editor over the
 * cell, then sets where the caret starts. While editing, the wired event handlers send text
 * changes to the grid and the formula range selection controller, and handle Alt+Enter line breaks
 * and Ctrl+Shift+Enter array formulas. OnSaveChanges writes the editor text back to the worksheet
 * cell unless Ctrl+Shift is held, because ProcessArrayFormulaCalculation writes those values
 * itself. PreviewInputText holds typed text that starts an edit, and the LostFocus handler clears
 * it.
 */
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using System.Drawing;
using Syncfusion.Windows.Forms.CellGrid;

namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Renderer for TextBox cell.
    /// </summary>
    public class SpreadsheetTextBoxCellRenderer : SpreadsheetVirtualizingCellRendererBase<System.Windows.Forms.TextBox>
    {
        #region Constructor
        /// <summary>
        /// Constructor to define spreadsheet text box renderer.
        /// </summary>
        public SpreadsheetTextBoxCellRenderer()
        {
        }
        #endregion

        #region Overrides

        protected override void OnRender(Syncfusion.Windows.Forms.Spreadsheet.Helpers.SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
        {
            // Cells with no display text are skipped, so nothing is drawn for them.
            if (String.IsNullOrEmpty(column.DisplayText))
                return;

            // A positive rotation picks the DrawText overload that also takes the paint object. A
            // rotation of 0, or no Excel style, uses the plain overload.
            if (column.ExcelStyle != null && column.ExcelStyle.Rotation > 0)
                paint.DrawText(cellRect, clipRect, column, paint);
            else
                paint.DrawText(cellRect, clipRect, column);
        }

        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, TextBox uiElement, SpreadsheetColumn column)
        {
            Syncfusion.XlsIO.IRange cell = column.ExcelRange;
            string text = cell.Value;
            // Without wrap, line breaks are removed so the single-line editor shows one line. With
            // wrap, bare "\n" breaks become Environment.NewLine so the multiline TextBox shows
            // them as line breaks.
            if (!cell.WrapText && text.Contains(Environment.NewLine))
                text = text.Replace(Environment.NewLine, "");
            else if(cell.WrapText)
                text = text.Replace("\n", Environment.NewLine);
            uiElement.Text = text ?? string.Empty;
            // Typed preview text, when present, replaces the stored cell value as the starting
            // editor text.
            uiElement.Text = PreviewInputText ?? uiElement.Text;

            if (column.ExcelStyle != null && column.ExcelStyle.WrapText)
            {
                uiElement.Multiline = true;
                uiElement.WordWrap = true;
            }
            else
            {
                uiElement.Multiline = false;
                uiElement.WordWrap = false;
            }
            // AutoSize is turned off so the size set further down is kept instead of being
            // recalculated from the font.
            uiElement.AutoSize = false;
            uiElement.BorderStyle = BorderStyle.None;
            ApplyEditCellStyle(uiElement, column);
            // This caret-at-end setting is the default; the selection behaviour switch below may
            // move it.
            uiElement.SelectionStart = uiElement.Text.Length;
            uiElement.SelectionLength = 0;

            Padding cellPadding = column.GetPadding(true);
            bool wrapText = column.ExcelStyle != null && column.ExcelStyle.WrapText;
            var cellRect = Grid.GetCellRect(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
            Size editElementSize = System.Drawing.Size.Empty;
            // A floating cell has its rectangle rebuilt from the floating start X and floating
            // size, keeping the row's Y. Other cells measure the cell value in the drawing font,
            // limited to the cell width.
            if (!column.FloatingCellSize.IsEmpty)
            {
                cellRect = new Rectangle((int)column.FloatingCellStartPosition, cellRect.Y, column.FloatingCellSize.Width, column.FloatingCellSize.Height);
                editElementSize = GetEditElementSize(cellRect, cellPadding, column);
            }
            else
                editElementSize = Grid.VisualContainer.SpreadsheetPaint.MeasureText(column.ExcelRange.Value, column.GetDrawingFont(), cellRect.Width, wrapText);
            Point editElementLocation = GetEditElementLocation(cellRect, cellPadding, column);
            uiElement.Size = editElementSize;
            uiElement.Location = editElementLocation;

            // The editor is added to the selection panel before Focus is called. WinForms can only
            // focus a control that sits in a visible parent chain.
            Grid.VisualContainer.SelectionPanel.Controls.Add(uiElement);

            uiElement.Focus();

            // When editing starts from typed text, the floating cell size is recalculated for that
            // text.
            if (!String.IsNullOrEmpty(PreviewInputText))
            {
                GridFloatingCellHelper.UpdateFloatingCellSize(PreviewInputText, column, false);
            }
            // Arrow keys will move the current cell when editing began from typed text, or when
            // the editor is empty and F2 is not held.
            if (PreviewInputText != null ||
                (!Win32API.IsKeyDown(Keys.F2) && string.IsNullOrEmpty(uiElement.Text)))
            {
                MoveCurrentCell = true;
            }

            // Caret placement is only chosen when editing did not start from typed text.
            if (PreviewInputText == null)
            {
                // This index is one past the last character. For "abc", currentPosition is 4.
                int currentPosition = uiElement.TextLength + 1;
                switch (Grid.EditorSelectionBehavior)
                {
                    case EditorSelectionBehavior.SelectAll:
                        uiElement.SelectAll();
                        break;
                    case EditorSelectionBehavior.Default:
                        // When editing was not opened with F2 and there is text, the caret goes to
                        // the character under the mouse pointer. If the pointer lies right of that
                        // character's left edge, the index moves past it. If the pointer is above
                        // the box (Y < 0), the caret goes to the start.
                        if (!Win32API.IsKeyDown(Keys.F2) && uiElement.TextLength > 0)
                        {
                            System.Drawing.Point cursorLocation = uiElement.PointToClient(System.Windows.Forms.Cursor.Position);
                            int cursorCharIndex = uiElement.GetCharIndexFromPosition(cursorLocation);
                            Point currentCharLocation = uiElement.GetPositionFromCharIndex(cursorCharIndex);
                            if (cursorLocation.X > currentCharLocation.X)
                                cursorCharIndex++;
                            else if (cursorLocation.Y < 0)
                                cursorCharIndex = 0;
                            uiElement.Select(cursorCharIndex, 0);
                            // In this branch the text is non-empty, so MoveCurrentCell ends up
                            // false.
                            MoveCurrentCell = string.IsNullOrEmpty(uiElement.Text) ? true : false;
                        }
                        else
                        {
                            // When F2 is held or the text is empty, the caret goes to the end of
                            // the text.
                            uiElement.Select(currentPosition, 0);
                            MoveCurrentCell = string.IsNullOrEmpty(uiElement.Text) ? true : false;
                        }
                        break;
                    case EditorSelectionBehavior.MoveLast:
                        uiElement.Select(currentPosition, 0);
                        MoveCurrentCell = string.IsNullOrEmpty(uiElement.Text) ? true : false;
                        break;
                }
            }
        }

        /// <summary>
        /// Alt+Enter key helps to achieve line break (feed) in floating/overlaped cells.
        /// This Method inserts a new line in to the current text at the current caret index,
        /// enables wrapping in the edit element and updates the text.
        /// </summary>
        private void ProcessFloatingCellOperationOnAltEnter()
        {
            // The new line is inserted at the caret and the column is marked as an Alt+Enter
            // floating cell. The box then becomes multiline with AcceptsReturn, and the caret goes
            // to the end of the whole text.
            TextBox textBox = this.CurrentCellRendererElement as TextBox;
            string textValue = textBox.Text.Insert(textBox.SelectionStart, Environment.NewLine);
            SpreadsheetColumn column = this.Grid.CurrentCell.Column;

            if (!column.IsAltEnterFloatingCell)
            {
                column.IsAltEnterFloatingCell = true;
            }
            textBox.WordWrap = true;
            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.Text = textValue;
            textBox.SelectionStart = textBox.Text.Length;
        }

        public override object GetControlValue()
        {
            // While a cell is being edited, the editor's live text is returned. Otherwise the base
            // renderer supplies the value.
            if (this.HasCurrentCellState && this.CurrentCellRendererElement != null)
                return (this.CurrentCellRendererElement as System.Windows.Forms.TextBox).Text;

            return base.GetControlValue();
        }

        public override bool SetControlValue(object value)
        {
            // A null value clears the editor text. The method returns true only when an editor
            // exists to take the value.
            if (this.HasCurrentCellState && this.CurrentCellRendererElement != null)
            {
                (this.CurrentCellRendererElement as System.Windows.Forms.TextBox).Text = value == null ? string.Empty : value.ToString();
                return true;
            }

            return base.SetControlValue(value);
        }

        protected override void OnSaveChanges()
        {
            // While Ctrl+Shift is held, saving is skipped. Ctrl+Shift+Enter is handled by
            // ProcessArrayFormulaCalculation, which sets every cell in the range itself.
            if (!(SelectionHelper.CheckControlKeyPressed() && SelectionHelper.CheckShiftKeyPressed()))
            {
                string value = this.GetControlValue().ToString();
                Grid.SetCellValue(Grid.Worksheet[CurrentCellIndex.RowIndex, CurrentCellIndex.ColumnIndex], value);
            }
        }

        protected override bool ShouldGridTryToHandleKeyDown(KeyEventArgs e)
        {
            // With no cell being edited, every key goes to the grid.
            if (!this.HasCurrentCellState)
                return true;

            switch (e.KeyCode)
            {
                // Escape is kept from the grid here. Delete goes to the grid only while
                // IsInEditing is true.
                case Keys.Escape:
                    return false;
                case Keys.Delete:
                    if (this.IsInEditing)
                        return true;
                    return false;
            }

            return base.ShouldGridTryToHandleKeyDown(e);
        }

        protected override void OnWireEditUIElement(TextBox uiElement)
        {
            // Each handler added here is removed in OnUnwireEditUIElement. Removing with a new
            // delegate works because delegates with the same target and method compare equal.
            base.OnWireEditUIElement(uiElement);

            uiElement.MouseDown += new MouseEventHandler(uiElement_MouseDown);
            uiElement.GotFocus += new EventHandler(uiElement_GotFocus);
            uiElement.LostFocus += new EventHandler(uiElement_LostFocus);
            uiElement.TextChanged += new EventHandler(OnTextChanged);
            uiElement.KeyDown += new KeyEventHandler(uiElement_KeyDown);
        }

        protected override void OnUnwireEditUIElement(TextBox uiElement)
        {
            base.OnUnwireEditUIElement(uiElement);
            uiElement.MouseDown -= new MouseEventHandler(uiElement_MouseDown);
            uiElement.GotFocus -= new EventHandler(uiElement_GotFocus);
            uiElement.LostFocus -= new EventHandler(uiElement_LostFocus);
            uiElement.TextChanged -= new EventHandler(OnTextChanged);
            uiElement.KeyDown -= new KeyEventHandler(uiElement_KeyDown);
        }

        internal void ProcessArrayFormulaCalculation()
        {
            // The editor text becomes an array formula over the active selection. The grid range
            // is turned into an Excel address, FormulaArray is set on that range, and the same
            // text is written to each cell before the edit is ended.
            string formulaToEvaluate = GetControlValue().ToString();
            string selectedRange = GridExcelHelper.ConvertGridRangeToExcelRange(Grid.SelectedRanges.ActiveRange, Grid);
            var applyToRange = Grid.Worksheet.Range[selectedRange];
            applyToRange.FormulaArray = formulaToEvaluate;
            foreach (var columnCell in applyToRange)
            {
                Grid.SetCellValue(columnCell, formulaToEvaluate);
            }
            Grid.CurrentCell.ValidateAndEndEdit();
        }
        #endregion

        #region Event Handlers

        private void uiElement_LostFocus(object sender, EventArgs e)
        {
            // Clearing the preview text means the next edit starts from the stored cell value
            // unless new text is typed.
            PreviewInputText = null;
        }

        private void uiElement_GotFocus(object sender, EventArgs e)
        {
            // Formula range selection is told about focus only when both spreadsheet flags allow
            // mouse range selection.
            if (Grid.Spreadsheet.AllowFormulaRangeSelection && Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
                Grid.Spreadsheet.FormulaRangeSelectionController.OnUiElementGotFocus();
        }

        private void uiElement_MouseDown(object sender, MouseEventArgs e)
        {
            if (Grid.Spreadsheet.AllowFormulaRangeSelection && Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
                Grid.Spreadsheet.FormulaRangeSelectionController.OnUiElement_PointerPressed();

            // A right-click while editor context menus are not allowed turns off ShortcutsEnabled,
            // which also stops the TextBox's built-in context menu.
            if (e.Button == MouseButtons.Right && !Grid.AllowEditorsContextMenu)
                (sender as TextBox).ShortcutsEnabled = false;
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            // Text changes that come before an editor element exists are ignored.
            if (this.CurrentCellRendererElement == null)
                return;

            TextBox textBox = sender as TextBox;
            CurrentCellValueChanged(textBox.Text);
            if (Grid.Spreadsheet.AllowFormulaRangeSelection)
                Grid.Spreadsheet.FormulaRangeSelectionController.OnTextChanged();
        }

        private void uiElement_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are checked in this order: Alt+Enter line break, Ctrl+Shift+Enter array
            // formula, the Apps key context-menu block, then formula range keys.
            if (e.Alt && e.KeyCode == Keys.Return)
                ProcessFloatingCellOperationOnAltEnter();

            if (SelectionHelper.CheckControlKeyPressed() && SelectionHelper.CheckShiftKeyPressed() && e.KeyCode == Keys.Return)
                ProcessArrayFormulaCalculation();

            if (e.KeyCode == Keys.Apps && !Grid.AllowEditorsContextMenu)
                (sender as TextBox).ShortcutsEnabled = false;

            // If the formula range controller handles the key while a formula is being edited, the
            // key is marked handled and goes no further.
            if (Grid.Spreadsheet.AllowFormulaRangeSelection && Grid.Spreadsheet.FormulaRangeSelectionController.IsFormulaEditing
                && Grid.Spreadsheet.FormulaRangeSelectionController.HandleKeyDown(e))
            {
                e.Handled = true;
                return;
            }

            // Remaining keys, except Alt combinations and Return, go to the grid's selection
            // controller.
            if (!e.Alt && e.KeyCode != Keys.Return && Grid.SelectionController != null)
                Grid.SelectionController.HandleKeyDown(e);
        }
        #endregion
    }
}
