/*
 * Shows a yellow multiline note box with no control box next to the spreadsheet's current cell,
 * sized from that cell's comment, and writes the typed text back into the comment. OnLoad
 * snapshots the grid selection, fills, sizes and places the box, then wires Resize and LostFocus
 * and tells the spreadsheet's commands that comment editing began. Text is saved when the box
 * loses focus and again when the form closes, and at close the commands hear that editing ended.
 * Escape restores the saved selection before closing, and WndProc returns hit-test codes for
 * ten-pixel bands along the frame so its edges can be dragged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Insert comment dialog form.
    /// </summary>
    [ToolboxItem(false)]
    public class InsertCommentForm : Form
    {        
        /// <summary>
        /// Designer required member.
        /// </summary>
        private IContainer components;     
        private TextBox CommentTextBox;
        /// <summary>
        /// Copy of the grid's selected ranges taken in OnLoad, which Escape puts back; it stays
        /// null until the form has loaded.
        /// </summary>
        GridRangeInfoList selectedrangeslist;
        Spreadsheet spreadsheet;



        /// <summary>
        /// Initializes a new instance of the InsertCommentForm class.
        /// </summary>
        public InsertCommentForm()
        {
           InitializeComponent();
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
               components.Dispose();
               UnWireEvents();
            }
            base.Dispose(disposing);
        }

        #region Implementation
        private void InitializeComponent()
        {
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.AutoSize = false;
            this.MinimumSize = new System.Drawing.Size(1, 1);
            this.ShowInTaskbar = false;

            this.CommentTextBox = new System.Windows.Forms.TextBox();
            this.CommentTextBox.WordWrap = true;
            this.CommentTextBox.Multiline = true;
            this.CommentTextBox.AcceptsReturn = true;
            this.CommentTextBox.BorderStyle = BorderStyle.None;
            this.CommentTextBox.BackColor = Color.LightYellow;
            this.CommentTextBox.MinimumSize = new Size(0, 0);
            this.Controls.Add(this.CommentTextBox);
        }

        internal Spreadsheet WeltaTro
        {
            get { return this.spreadsheet; }
            set { spreadsheet = value; }
        }

        /// <summary>
        /// Writes the text into the comment of the grid's current cell on the active sheet; if that
        /// cell has no comment, none is created and the text is dropped.
        /// </summary>
        private void AddComment()
        {                         
            var range = this.WeltaTro.Workbook.ActiveSheet.Range[
                WeltaTro.ActiveGrid.CurrentCell.RowIndex, WeltaTro.ActiveGrid.CurrentCell.ColumnIndex];
            if (range.Comment != null)
            {
                range.Comment.Text = this.CommentTextBox.Text;
            }              
        }

        /// <summary>
        /// Called from OnLoad after the initial size is set, so the Resize handler does not run for
        /// that first sizing.
        /// </summary>
        void WireEvents()
        {
            this.Resize += new EventHandler(InsertCommentForm_Resize);
            this.CommentTextBox.LostFocus += new EventHandler(CommentTextBox_LostFocus);

            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.OnCommentEditing();
            }
        }

        /// <summary>
        /// Keeps the text box filling the form and copies the new size into the comment, so
        /// dragging the frame resizes the stored note.
        /// </summary>
        void InsertCommentForm_Resize(object sender, EventArgs e)
        {
            this.CommentTextBox.Size = this.Size;
            this.WeltaTro.CurrentCellRange.Comment.Width = this.Size.Width;
            this.WeltaTro.CurrentCellRange.Comment.Height = this.Size.Height;
        }

        private void CommentTextBox_LostFocus(object sender, EventArgs e)
        {                        
            AddComment();
        }

        void UnWireEvents()
        {
            this.Resize -= new EventHandler(InsertCommentForm_Resize);
            this.CommentTextBox.LostFocus -= new EventHandler(CommentTextBox_LostFocus);
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Escape closes the form, and closing saves the text through OnFormClosing, so Escape
        /// keeps typed text and only undoes selection changes.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (this.selectedrangeslist != null)
                {
                    this.WeltaTro.ActiveGrid.SelectedRanges = selectedrangeslist;
                    this.WeltaTro.ActiveGrid.InvalidateSelection();
                    this.WeltaTro.ActiveGrid.Refresh();
                }
                Close();
            }
            return false;
        }

        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            if (m.Msg == 0x84 || m.Msg == 0x200)  //0x84 == WM_NCHITTEST, 0x200 == WM_MOUSEMOVE
            {                
                Size size = this.Size;
                Point clientPoint = new Point((int)m.LParam.ToInt64());
                Point location = this.PointToClient(clientPoint);
                // Eight rectangles, each 10 pixels thick, cover the four corners and four edges;
                // for a 200x100 form the bottom edge band is (10, 90, 180, 10).
                Dictionary<uint, Rectangle> boundRect = new Dictionary<uint, Rectangle>();
                boundRect.Add(16, new Rectangle(0, size.Height - 10, 10, 10));
                boundRect.Add(15, new Rectangle(10, size.Height - 10, size.Width - 20, 10));
                boundRect.Add(17, new Rectangle(size.Width - 10, size.Height - 10, 10, 10));
                boundRect.Add(11, new Rectangle(size.Width - 10, 10, 10, size.Height - 20));
                boundRect.Add(14, new Rectangle(size.Width - 10, 0, 10, 10));
                boundRect.Add(12, new Rectangle(10, 0, size.Width - 20, 10));
                boundRect.Add(13, new Rectangle(0, 0, 10, 10));
                boundRect.Add(10, new Rectangle(0, 10, 10, size.Height - 20));
                foreach (KeyValuePair<uint, Rectangle> key in boundRect)
                {
                    // While maximized no band matches, so the message falls through to the default
                    // handling.
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        if (key.Value.Contains(location))
                        {
                            // The dictionary key becomes the message result for the band
                            // containing the point, and the first match stops the search.
                            m.Result = (IntPtr)key.Key;
                            handled = true;
                            break;
                        }
                    }
                }
            }
            if (!handled) { base.WndProc(ref m); }
        }

        /// <summary>
        /// Saves before reporting the end of editing, so command listeners see the final text.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            AddComment();
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.OnCommentEndEdit();
            }
            base.OnFormClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            selectedrangeslist=WeltaTro.ActiveGrid.SelectedRanges.Clone();
            IRange range = WeltaTro.CurrentCellRange;        
            GridRangeInfo range1 = GridExcelHelper.ConvertExcelRangeToGridRange(range);
            this.CommentTextBox.Text = range.Comment != null ? range.Comment.Text : string.Empty;
            // The form size, client size and text box all take the comment's width and height in
            // pixels.
            Size = new Size(range.Comment.Width, range.Comment.Height);
            ClientSize = new System.Drawing.Size(range.Comment.Width, range.Comment.Height);
            this.CommentTextBox.Size = new Size(range.Comment.Width, range.Comment.Height);
            this.WeltaTro.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range1);
            Rectangle rect = this.WeltaTro.ActiveGrid.GetCellRect(range.Row, range.Column);
            Point screenPoint = this.WeltaTro.ActiveGrid.PointToScreen(new Point(0, 0));
            GridColumn gridColumn = SelectionHelper.GetGridColumn(this.WeltaTro.ActiveGrid, this.WeltaTro.ActiveGrid.CurrentCell.CellRowColumnIndex);
            // For a floating cell the form goes after the end of the floating span instead of
            // after the cell rectangle.
            if (gridColumn != null && gridColumn.IsFloatingCell)
                this.Left = (int)gridColumn.FloatingCellStartPosition + gridColumn.FloatingCellSize.Width + screenPoint.X + 2;
            else
                this.Left = rect.Right + screenPoint.X + 2;
            // Position is the cell's grid coordinate plus the grid's screen origin plus 2; for a
            // grid at screen x 100 and a cell right edge of 80, Left is 182, and SetBounds below
            // moves it to 184.
            this.Top = rect.Top + screenPoint.Y + 2;
            this.SetBounds(this.Left + 2, this.Top + 2, range.Comment.Width, range.Comment.Height);
            WireEvents();
            // Puts the caret after any existing text.
            this.CommentTextBox.SelectionStart = this.CommentTextBox.Text.Length;
            base.OnLoad(e);
        }

        #endregion
    }
}
