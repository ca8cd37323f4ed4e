/*
 * Draws and edits cells holding rich text, with a RichTextBox as the in-place editor. Painting
 * goes through DrawRichText alone. Starting an edit loads the editor with the cell's RTF, or with
 * pending preview text, sizes it inside the cell padding, adds it to the selection panel and puts
 * the caret under the mouse pointer. Each text change reports the editor's plain text through
 * CurrentCellValueChanged. Saving turns text that starts with "=" into a plain value; any other
 * text is written back as RTF plus plain text.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    using System.Drawing;
	using System.Windows.Forms;
	using Syncfusion.Windows.Forms.Tools;
	using Converter;
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
	using Syncfusion.XlsIO;

	/// <summary>
	/// Represents the cell renderer used to draw text area cell which is having Rich Text in <see cref="SpreadsheetGrid"/>.
	/// </summary>
	public class SpreadsheetRichTextBoxCellRenderer : SpreadsheetVirtualizingCellRendererBase<RichTextBox>
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="SpreadsheetRichTextBoxCellRenderer" /> class.
		/// </summary>
		public SpreadsheetRichTextBoxCellRenderer() 
			: base()
		{
            // Formula-bar editing is turned off for this renderer, so the content is changed
            // through the in-place RichTextBox.
            AllowEditInFormulaBar = false;
		}

        /// <summary>
        /// Called when [render].
        /// </summary>
        /// <param name="paint">The paint.</param>
        /// <param name="cellRect">The cell rectangle.</param>
        /// <param name="clipRect">The clip rectangle.</param>
        /// <param name="column">The column.</param>
        protected override void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
        {
			// base.OnRender is not called here, so the cell is painted by DrawRichText alone.
			paint.DrawRichText(cellRect, clipRect, column);
        }

        /// <summary>
        /// Called when [initialize edit element].
        /// </summary>
        /// <param name="rowColumnIndex">Index of the row column.</param>
        /// <param name="uiElement">The UI element.</param>
        /// <param name="column">The column.</param>
        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, RichTextBox uiElement, SpreadsheetColumn column)
        {
            uiElement.BorderStyle = BorderStyle.None;
			ApplyEditCellStyle(uiElement, column);
            // With no pending preview text the stored RTF is loaded, which keeps the cell's runs.
            // Otherwise the pending text replaces the content as plain text.
            if (this.PreviewInputText == null)
            {
                uiElement.Rtf = column.ExcelRange.RichText.RtfText;
            }
            else
                uiElement.Text = this.PreviewInputText;

            // A null ExcelStyle is handled the same as WrapText being false: one line, no
            // wrapping.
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
            var cellRect = this.Grid.GetCellRect(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
            var cellPadding = column.GetPadding(true);
            // A floating cell takes its left edge from FloatingCellStartPosition and its size from
            // FloatingCellSize. Only the top edge comes from the grid cell.
            if (!column.FloatingCellSize.IsEmpty)
                cellRect = new Rectangle((int)column.FloatingCellStartPosition, cellRect.Y, column.FloatingCellSize.Width, column.FloatingCellSize.Height);
            // For a 100x20 cell with padding 2 on every side, the size is 96 x 14 (20 - (2+2+2)).
            // The location is Left+2, Top+3, so there is one pixel of margin above and below.
            uiElement.Size = new Size(cellRect.Width - (cellPadding.Left + cellPadding.Right), cellRect.Height - (cellPadding.Top + cellPadding.Bottom + 2));
            uiElement.Location = new Point(cellRect.Left + cellPadding.Left, cellRect.Top + cellPadding.Top + 1);

            // The editor joins the panel before the caret is placed, because the screen-to-client
            // conversion below depends on where the control sits.
            this.Grid.VisualContainer.SelectionPanel.Controls.Add(uiElement);
            TextAlignment textAlign = TextAlignment.Left;
			var alignment = column.GetHorizontalAlignment(ref textAlign, this.Grid, column.CellRowColumnIndex, true);
            // SelectionAlignment applies only to the selected paragraphs. Selecting all, setting
            // it and then deselecting aligns the whole text without leaving it highlighted.
            uiElement.SelectAll();
            uiElement.SelectionAlignment = alignment;
            uiElement.DeselectAll();
            uiElement.Focus();

            // The caret goes to the character nearest the mouse pointer, so an edit started with a
            // click begins where the user clicked.
            Point position = Cursor.Position;//Gets the client position of the cursor.
            Point pt = uiElement.PointToClient(position);//converts the client position to control relative position
            int index = uiElement.GetCharIndexFromPosition(pt);//Returns the char index of the position
            uiElement.SelectionStart = index;

            // Clearing the preview text makes the next edit load the cell's RTF again.
            this.PreviewInputText = null;
        }

        /// <summary>
        /// The padding arithmetic matches OnInitializeEditElement, so a moved or resized cell keeps
        /// the editor in the same place relative to the cell.
        /// </summary>
        protected override void OnUpdateEditElement(Control element, Rectangle rect, SpreadsheetColumn column)
        {
            element.SuspendLayout();
            var cellPadding = column.GetPadding(true);
            element.Size = new Size(rect.Width - (cellPadding.Left + cellPadding.Right), rect.Height - (cellPadding.Top + cellPadding.Bottom + 2));
            element.Location = new Point(rect.Left + cellPadding.Left, rect.Top + cellPadding.Top + 1);
            element.ResumeLayout(false);
        }


        /// <summary>
        /// Returns the value of cell the displayed by this renderer.
        /// </summary>
        /// <returns>Returns the value of cell the displayed by this renderer.</returns>
        public override object GetControlValue()
        {
            // This returns RTF markup, while GetFormattedText returns the plain text of the same
            // editor.
            if (this.HasCurrentCellState && this.CurrentCellRendererElement != null)
                return (CurrentCellRendererElement as RichTextBox).Rtf;
            return base.GetControlValue();
        }

		protected override void OnSaveChanges()
		{
            IRange range = this.Grid.Worksheet[CurrentCellIndex.RowIndex, CurrentCellIndex.ColumnIndex];
            object value = this.GetControlValue();
            // While the editor exists this is its plain text, and the style argument is ignored.
            string strVal = GetFormattedText(range.CellStyle);
            // Text starting with "=" is stored through Value, and any rich text is cleared first.
            // The cell is invalidated so it repaints with the new value.
            if (strVal.StartsWith("="))
            {
                if (!string.IsNullOrEmpty(range.RichText.Text))
                    range.RichText.Clear();
                range.Value = strVal;
                this.Grid.InvalidateCell(this.CurrentCellIndex.RowIndex, this.CurrentCellIndex.ColumnIndex);
            }
            else
            {
                // The RTF is written first, then Text is set to the editor's plain text.
                range.RichText.RtfText = value.ToString();
                range.Text = CurrentCellRendererElement.Text;
            }
            // The model is always given the plain text, not the RTF, whichever branch ran.
            this.Grid.Model.OnCommitCellValue(CurrentCellIndex, strVal);
		}

        public override string GetFormattedText(IStyle style)
        {
            if (this.CurrentCellRendererElement != null)
                return (this.CurrentCellRendererElement as RichTextBox).Text;
            return base.GetFormattedText(style);
        }
        /// <summary>
        /// Called when [wire edit UI element].
        /// </summary>
        /// <param name="uiElement">The UI element.</param>
        protected override void OnWireEditUIElement(RichTextBox uiElement)
        {
            uiElement.MouseDown += new MouseEventHandler(uiElement_MouseDown);
            uiElement.KeyDown += new KeyEventHandler(uiElement_KeyDown);
            uiElement.TextChanged += new System.EventHandler(uiElement_TextChanged);            
        }

        void uiElement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Apps && !this.Grid.AllowEditorsContextMenu)
            {
                (sender as RichTextBox).ShortcutsEnabled = false;
            }
        }

        void uiElement_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && !this.Grid.AllowEditorsContextMenu)
            {
                (sender as RichTextBox).ShortcutsEnabled = false;
            }
        }

        /// <summary>
        /// Called when [unwire edit UI element].
        /// </summary>
        /// <param name="uiElement">The UI element.</param>
        protected override void OnUnwireEditUIElement(RichTextBox uiElement)
        {
            uiElement.MouseDown -= new MouseEventHandler(uiElement_MouseDown);
            uiElement.KeyDown -= new KeyEventHandler(uiElement_KeyDown);
            uiElement.TextChanged -= new System.EventHandler(uiElement_TextChanged);
        }

        /// <summary>
        /// This runs on every text change. The range's CellStyle is fetched, but while the editor
        /// exists GetFormattedText returns the editor's plain text regardless of it.
        /// </summary>
        void uiElement_TextChanged(object sender, System.EventArgs e)
        { 
            string value = null;
            value = GetFormattedText(this.Grid.Worksheet.Range[this.CurrentCellIndex.RowIndex, this.CurrentCellIndex.ColumnIndex].CellStyle);
            this.CurrentCellValueChanged(value);
        }

		
    }
}
