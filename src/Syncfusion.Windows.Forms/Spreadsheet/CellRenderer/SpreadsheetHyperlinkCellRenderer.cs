namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Text.RegularExpressions;
	using Syncfusion.Windows.Forms.Tools;
	using Converter;
	using Syncfusion.Windows.Forms.CellGrid;
	using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
	using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
	using Syncfusion.XlsIO;
	using Syncfusion.Windows.Forms.CellGrid.Helpers;

	/// <summary>
	/// Represents the cell renderer used to draw text area cell in <see cref="SpreadsheetGrid"/>.
	/// </summary>
	public class SpreadsheetHyperlinkCellRenderer : SpreadsheetVirtualizingCellRendererBase<TextBox>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SpreadsheetHyperlinkCellRenderer" /> class.
		/// </summary>
		public SpreadsheetHyperlinkCellRenderer() : base()
		{
		}

		/// <summary>
		/// Called when [initialize edit element].
		/// </summary>
		/// <param name="rowColumnIndex">Index of the row column.</param>
		/// <param name="uiElement">The UI element.</param>
		/// <param name="column">The column.</param>
		protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, TextBox uiElement, SpreadsheetColumn column)
		{
			// A cell holding a date-time is shown in the editor as its DateTime value rather than
			// its raw Value, so editing works on the date rather than on the underlying number.
			object cellValue;
			//BUG - 855582 - To avoid displaying DateTime value on Edit element while Shrink to fit is enable and for CellValue of format h:mm:ss tt.
			if (column.ExcelRange.HasDateTime)
				cellValue = column.ExcelRange.DateTime;
			else
				cellValue = column.ExcelRange.Value;
			uiElement.AutoSize = false;
			uiElement.BorderStyle = BorderStyle.None;
			uiElement.Text = cellValue != null ? cellValue.ToString() : string.Empty;
			uiElement.WordWrap = true;
			this.ApplyEditCellStyle(uiElement, column);
			var cellRect = this.Grid.GetCellRect(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
			var cellPadding = column.GetPadding(true);
			uiElement.Size = this.GetEditElementSize(cellRect, cellPadding, column);
			uiElement.Location = this.GetEditElementLocation(cellRect, cellPadding, column);
			// Putting the caret after the last character means typing continues the existing text
			// instead of replacing or splitting it.
			uiElement.SelectionStart = uiElement.Text.Length;////Bug 908941: Cursor always appears at end.
			this.Grid.VisualContainer.SelectionPanel.Controls.Add(uiElement);
			uiElement.Focus();

			// Clearing the preview text here keeps typed input from a previous edit from leaking
			// into the next editor that opens.
			this.PreviewInputText = null;
		}

		/// <summary>
		/// Returns the value of cell the displayed by this renderer.
		/// </summary>
		/// <returns>Returns the value of cell the displayed by this renderer.</returns>
		public override object GetControlValue()
		{
			// The live TextBox text is returned only while an edit is in progress; otherwise the
			// base value is used.
			if (this.HasCurrentCellState && this.CurrentCellRendererElement != null)
				return (this.CurrentCellRendererElement as TextBox).Text;
			return base.GetControlValue();
		}

		/// <summary>
		/// Sets the value of cell for displaying by this renderer.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public override bool SetControlValue(object value)
		{
			// Returns true only when the open editor took the value; otherwise the base renderer
			// decides.
			if (this.HasCurrentCellState && this.CurrentCellRendererElement != null)
			{
				(this.CurrentCellRendererElement as TextBox).Text = value == null ? string.Empty : value.ToString();
				return true;
			}
			return base.SetControlValue(value);
		}

		#region Event Handling

		/// <summary>
		/// Called when [wire edit UI element].
		/// </summary>
		/// <param name="uiElement">The UI element.</param>
		protected override void OnWireEditUIElement(TextBox uiElement)
		{
			uiElement.TextChanged += new System.EventHandler(uiElement_TextChanged);
			uiElement.MouseDown += new MouseEventHandler(uiElement_MouseDown);
			uiElement.KeyDown += new KeyEventHandler(uiElement_KeyDown);
			base.OnWireEditUIElement(uiElement);
		}

		/// <summary>
		/// When editor context menus are turned off, the Apps key disables the TextBox shortcuts so
		/// its built-in menu cannot show.
		/// </summary>
		void uiElement_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Apps && !this.Grid.AllowEditorsContextMenu)
			{
				(sender as TextBox).ShortcutsEnabled = false;
			}
		}

		void uiElement_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && !this.Grid.AllowEditorsContextMenu)
			{
				(sender as TextBox).ShortcutsEnabled = false;
			}
		}

		/// <summary>
		/// The first keystroke marks the current cell modified, so save runs when the edit ends.
		/// </summary>
		private void uiElement_TextChanged(object sender, EventArgs e)
		{
			if (!this.Grid.CurrentCell.IsModified)
				this.Grid.CurrentCell.IsModified = true;
		}

		/// <summary>
		/// Called when [unwire edit UI element].
		/// </summary>
		/// <param name="uiElement">The UI element.</param>
		protected override void OnUnwireEditUIElement(TextBox uiElement)
		{
			// These removals must match the handlers added when wiring, so a reused TextBox does
			// not fire them twice.
			uiElement.TextChanged -= new System.EventHandler(uiElement_TextChanged);
			uiElement.MouseDown -= new MouseEventHandler(uiElement_MouseDown);
			uiElement.KeyDown -= new KeyEventHandler(uiElement_KeyDown);
			base.OnUnwireEditUIElement(uiElement);
		}

		#endregion

		/// <summary>
		/// Called when [render].
		/// </summary>
		/// <param name="paint">The paint.</param>
		/// <param name="cellRect">The cell rectangle.</param>
		/// <param name="clipRect">The clip rectangle.</param>
		/// <param name="column">The column.</param>
		protected override void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column)
		{
			base.OnRender(paint, cellRect, clipRect, column);
			paint.DrawText(cellRect, clipRect, column);
		}

		/// <summary>
		/// This method is used to check whether mouse is hovering on text or not.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="mousePos"></param>
		/// <returns></returns>
		private bool IsMouseHoverOnText(SpreadsheetColumn column, Point mousePos)
		{
			// The hit test uses the measured text size, not the full cell, so the hand cursor and
			// click apply only over the drawn link text; the edges are excluded.
			Rectangle rect = column.TextRect;
			if (mousePos.X > column.TextRect.X && mousePos.X < column.TextRect.X + column.DisplayTextSize.Width && mousePos.Y > column.TextRect.Y && mousePos.Y < column.TextRect.Y + column.DisplayTextSize.Height)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Open the hyperlink.
		/// </summary>
		/// <param name="value"></param>
		protected internal virtual void OpenHyperlink(RowColumnIndex value)
		{
            // The clicked cell becomes current before the link opens.
            this.Grid.CurrentCell.MoveCurrentCell(value.RowIndex, value.ColumnIndex);
			var range = this.Grid.Worksheet[value.RowIndex, value.ColumnIndex];
			// The last hyperlink in the range's collection is the one opened, and the collection
			// must not be empty.
			var hslink = range.Hyperlinks[range.Hyperlinks.Count - 1];
			var fileName = hslink.Address;
			// A Ctrl-click or a right button held down selects the cell without opening the link.
			if (fileName != null && !SelectionHelper.CheckControlKeyPressed() && System.Windows.Forms.Control.MouseButtons != MouseButtons.Right)
			{
                if (Regex.IsMatch(fileName.ToString(), @"\(?\b(http://|https://|www[.]|mailto:|ftp|gopher|telnet|file|notes|ms-help)[-A-Za-z0-9+&@#/%?=~_()|!:,.;]*[-A-Za-z0-9+&@#/%=~_()|]"))
				{
					System.Uri uri;
					System.Uri.TryCreate(fileName.ToString(), System.UriKind.RelativeOrAbsolute, out uri);
				}
                // The type name is compared with a trailing space, so only a value whose text
                // matches exactly takes this branch.
                if (string.Equals(hslink.Type.ToString(), "Workbook "))
				{
					string s = fileName.ToString();
					// For an address of the form 'file'!sheet, the part before "!" with quotes
					// removed is the file and the part after it is the sheet name; the address
					// needs a "!" or Substring throws.
					var str = s.Substring(0, s.IndexOf("!")).Replace("'", "");
					string sheetname = s.Substring(s.IndexOf("!") + 1);
					try
					{
						// If the sheet name resolves in this workbook, its global address replaces
						// the link address; if not, the lookup throws and the address is left as
						// it was.
						s = this.Grid.Worksheet[sheetname].AddressGlobal;
						fileName = s;
					}
					catch
					{
						s = str;
					}
				}
                GridExcelHelper.OpenHyperlink(hslink, this.Grid, fileName);
			}
		}

		protected bool cellRequestNavigate(CellRequestNavigateEventArgs args)
		{
            return Grid.OnCellRequestNavigate(args);
        }

        /// <summary>
        /// Handles the pointer operations
        /// </summary>
        /// <param name="column">The column</param>
        /// <param name="e">The event that was triggered</param>
        /// <returns>if the operation has been completed</returns>
        public override bool HandlePointerOperations(SpreadsheetColumn column, GridPointerEventArgs e)
		{
			// When the pointer leaves the text, the hand cursor is reset and false lets other
			// handlers process the event.
			if (!IsMouseHoverOnText(column, (e.OriginalEventArgs as MouseEventArgs).Location))
			{
				if (this.Grid.VisualContainer.Cursor == Cursors.Hand)
					this.Grid.VisualContainer.Cursor = Cursors.Default;

				return false;
			}
			switch (e.Operation)
			{

				case PointerOperation.Pressed:
					// The pressed location is mapped back to a grid cell, so the link opened is
					// the one under the pointer.
					RowColumnIndex point = this.Grid.PointToCellRowColumnIndex((e.OriginalEventArgs as MouseEventArgs).Location);

					GridColumn gridColumn = SelectionHelper.GetGridColumn(this.Grid, point);
					this.OpenHyperlink(gridColumn.CellRowColumnIndex);
					break;
				case PointerOperation.Move:
					if (this.Grid.VisualContainer.Cursor != Cursors.Hand)
						this.Grid.VisualContainer.Cursor = Cursors.Hand;
					break;
			}
			// True tells the grid this renderer consumed the pointer event.
			return true;
        }

        #region Edit Cell Operations

        #region ICellEditElement

        protected override void OnSaveChanges()
        {
            try
            {
            // Any exception while saving is swallowed, so a failed save leaves the cell as it was
            // without an error.
            IRange range = this.Grid.Worksheet[CurrentCellIndex.RowIndex, CurrentCellIndex.ColumnIndex];               
            string value = GetControlValue().ToString();
                if (range != null)
                {
                // Clearing the text removes the last hyperlink and stores an empty value; any
                // other text goes through the normal cell-value path.
                if (string.IsNullOrEmpty(value))
                {
                    range.Hyperlinks.RemoveAt(range.Hyperlinks.Count - 1);
					range.Value = value;
                    this.Grid.Model.OnCommitCellValue(CurrentCellIndex, value);
                }
                else
                {
                    this.Grid.SetCellValue(range, value);
                }                
                }
            }
            catch(Exception) { }
        }

        /// <summary>
        /// For "B12", letters are skipped and 12 is returned; -1 means no number follows the
        /// letters.
        /// </summary>
        private int RowIndex(string s)
        {
            int num;
            var i = 0;
            while (i < s.Length && char.IsLetter(s[i])) i++;

            if (i < s.Length && int.TryParse(s.Substring(i), out num))
                return num;
            return -1;
        }

        /// <summary>
        /// Letters are read as base 26 with A=1, so "AB" gives 1*26+2=28; an input with no letters
        /// gives 0.
        /// </summary>
        private int ColIndex(string s)
        {
            var i = 0;
            int colLetter = 0;
            s = s.ToUpper();
            while (i < s.Length && char.IsLetter(s[i]))
            {
                colLetter *= 26;
                colLetter += s[i] - 'A' + 1;
                i++;
            }
            return colLetter;
        }
        #endregion ICellEditElement

        #endregion Edit Cell Operations
    }
}
