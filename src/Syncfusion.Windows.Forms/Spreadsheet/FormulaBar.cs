/*
 * Builds and runs the panel shown above the spreadsheet grid: a name box listing defined names, a
 * draggable splitter, tick and cross buttons, and a multiline formula text box. The internal On*
 * methods handle current-cell activation, the start and end of editing, and changes to the
 * selection, the selected shapes and the active grid. They rebind the formula box's Text either to
 * the spreadsheet's CurrentCellValue or to the live editor element, toggle the buttons, and
 * refresh the name box through GetCellName and SetNameBoxText. Text entered in the name box flows
 * from OnNameBoxKeyDown to AddSelection, to sheet navigation or to AddNamedRange, which registers
 * workbook-scoped names in the formula engine, the workbook, NamedRanges and the undo history. The
 * spreadsheet reference must be set before InitializeComponent runs, and the isInFormulabarEditing
 * flag carries state between the formula box's focus handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using ISelectionController = Syncfusion.Windows.Forms.CellGrid.ISelectionController;
using System.Linq;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System.Text.RegularExpressions;
using Syncfusion.Windows.Forms.CellGrid.Utility;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents the Formula bar.
    /// </summary>
    [ToolboxItem(false)]
    public class FormulaBar : Panel
    {
        #region Fields
        #region Private Fields

        /// <summary>
        /// Reference for the Spreadsheet control.
        /// </summary>
        private Spreadsheet spreadsheet;

        /// <summary>
        /// Boolean flag indicating whether the Formula Bar is present in editing state or not.
        /// </summary>
        private bool isInFormulabarEditing;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Panel left for namebox.
        /// </summary>
        private Panel LeftPanel;

        /// <summary>
        /// Panel right for FormulaTextBox.
        /// </summary>
        private Panel RightPanel;

        /// <summary>
        /// Panel right for Spliter.
        /// </summary>
        private Panel SpliterPanel;

        /// <summary>
        /// Panel for PictureBox.
        /// </summary>
        private Panel PictureBoxPanel;

        /// <summary>
        /// Panel for FormulaTextBox.
        /// </summary>
        private Panel FormulaTextBoxPanel;

        /// <summary>
        /// The combox box which displays the namebox.
        /// </summary>
        private BorderComboBox NameBox;

        /// <summary>
        /// Editor for Cell entry (or) formula entry.
        /// </summary>
        internal TextBoxEx FormulaTextBox;

        /// <summary>
        /// Text box hosted inside the namebox.
        /// </summary>
        private System.Windows.Forms.TextBox TextEditor;

        /// <summary>
        /// Pciture box - X (Delete) to cancel the current edit operation.
        /// </summary>
        private PictureBox CancelEditButton;

        /// <summary>
        /// Pciture box - Tick button to end the current edit operation.
        /// </summary>
        public PictureBox EndEditButton;

        /// <summary>
        /// Bordered panel inside FormulaTextBoxPanel that holds EndEditButton and CancelEditButton;
        /// UpdateFormulaBarStyle sets its back and border colours from the active theme or visual
        /// style.
        /// </summary>
        private Tools.GradientPanel deleteBoxPanel;

        /// <summary>
        /// Message Id for Non client area.
        /// </summary>
        private const int WM_HITTEST = 0x84;


        /// <summary>
        /// Graphics for this control, created on first use and then reused, so GetPreferredHeight
        /// can measure text repeatedly without creating a new Graphics each call.
        /// </summary>
        private Graphics controlGraphics;
        internal Graphics ControlGraphics
        {
            get
            {
                // CreateGraphics runs only on the first read; every later read returns the same
                // object.
                if (controlGraphics == null)
                {
                    controlGraphics = this.CreateGraphics();
                }
                return controlGraphics;
            }
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Height shared by the name box, panels and buttons. It is the measured height of
        /// LeftPanel's text in this control's font, or of the sample "Wg;" when that text is empty,
        /// plus 21 pixels. For example, a measured height of 17 gives 38, and InitializeComponent
        /// then sizes the whole bar to 38 + 12 = 50.
        /// </summary>
        internal int GetPreferredHeight()
        {
            return (int)ControlGraphics.MeasureString(string.IsNullOrEmpty(LeftPanel.Text) ? "Wg;" : LeftPanel.Text, this.Font).Height + 21;
        }

        /// <summary>
        /// Releases the resources used by the FormulaBar.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when called with disposing true and a components container
            // exists; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
                // Detaches the handlers that WireEvents attached to the child controls and the
                // splitter.
                UnWireEvents();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles Designer InitializeComponent method.
        /// </summary>
        private void InitializeComponent()
        {
            LeftPanel = new Panel() { };

            NameBox = new BorderComboBox(spreadsheet) { };
            SpliterPanel = new Panel();

            RightPanel = new Panel();

            PictureBoxPanel = new Panel();

            FormulaTextBox = new TextBoxEx();

            FormulaTextBoxPanel = new Panel();

            EndEditButton = new PictureBox();
            CancelEditButton = new PictureBox();
            this.deleteBoxPanel = new Tools.GradientPanel();
            
            LeftPanel.SuspendLayout();
            RightPanel.SuspendLayout();
            PictureBoxPanel.SuspendLayout();
            FormulaTextBoxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteBoxPanel)).BeginInit();
            this.deleteBoxPanel.SuspendLayout();
            this.SuspendLayout(); 
           
            // In editbox left panel setLocation container for namebox.

            this.LeftPanel.Controls.Add(NameBox);      
            this.LeftPanel.Location = new System.Drawing.Point(-2, 5);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Padding = new Padding(3, 5, 4, 3);  
            this.LeftPanel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(110), this.GetPreferredHeight());
            this.LeftPanel.TabIndex = 0;

            ////
            // NameBox setLocation in leftpanel
            ////
            this.NameBox.Dock = DockStyle.Fill;
            this.NameBox.Font = new Font("Segoe UI", (Spreadsheet.DpiAware.GetCurrentDpi() > 96f ? 8.5f : 9.75f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.NameBox.Location = new System.Drawing.Point(3, 5);
            this.NameBox.Name = "textBox1";
            this.NameBox.Size = new System.Drawing.Size(110, this.GetPreferredHeight());
            this.NameBox.TabIndex = 0;
            if (spreadsheet.NamedRanges != null)
            {
                this.NameBox.DataSource = spreadsheet.NamedRanges;
            }
            this.NameBox.DisplayMember = "Name";

            //Spliter for Namebox
            this.SpliterPanel.BackColor = Color.Transparent;
            this.SpliterPanel.Name = "SpliterPanel";
            this.SpliterPanel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(10), this.GetPreferredHeight());
            this.SpliterPanel.Location = new Point(LeftPanel.Width + 10, (int)DpiAware.LogicalToDeviceUnits(5) + 1);
            this.SpliterPanel.TabIndex = 1;

            // In editbox right panel setLocation container for formulatextbox
            this.RightPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.RightPanel.Controls.Add(PictureBoxPanel);
            this.RightPanel.Controls.Add(FormulaTextBoxPanel);
            this.RightPanel.Location = new System.Drawing.Point(SpliterPanel.Left + SpliterPanel.Width + 5, 5);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(700 - LeftPanel.Width - SpliterPanel.Width - 10, this.GetPreferredHeight()-2);
            this.RightPanel.TabIndex = 1;

            //Size for Formula text block
            //Panel needs to contain  Formula text area and picturebox

            ////
            // PictureBoxPanel
            ////
            this.PictureBoxPanel.Controls.Add(FormulaTextBox);
            this.PictureBoxPanel.Dock = DockStyle.Fill;
            this.PictureBoxPanel.Location = new System.Drawing.Point(30, 0);
            this.PictureBoxPanel.Name = "PictureBoxPanel";
            this.PictureBoxPanel.Padding = new Padding(3, 5, 20, 3);
            this.PictureBoxPanel.Size = new System.Drawing.Size(100, this.GetPreferredHeight());
            this.PictureBoxPanel.TabIndex = 1;

            //// FormulaTextBox
            // 
            this.FormulaTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.FormulaTextBox.Dock = DockStyle.Fill;
            this.FormulaTextBox.BackColor = System.Drawing.Color.White;
            this.FormulaTextBox.Font = new Font("Segoe UI", (Spreadsheet.DpiAware.GetCurrentDpi() > 100f ? 9.25f : 9.75f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormulaTextBox.Location = new System.Drawing.Point(3, 5);
            this.FormulaTextBox.Name = "FormulaTextBox";
            this.FormulaTextBox.TabIndex = 1;
            this.FormulaTextBox.Multiline = true;
            this.FormulaTextBox.BorderColor = Color.LightGray;
            this.FormulaTextBox.BorderStyle = BorderStyle.FixedSingle;

            //// FormulaTextBoxPanel
            this.FormulaTextBoxPanel.Controls.Add(this.deleteBoxPanel);
            this.FormulaTextBoxPanel.Dock = DockStyle.Left;
            this.FormulaTextBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.FormulaTextBoxPanel.Name = "FormulaTextBoxPanel";
            this.FormulaTextBoxPanel.Size = new System.Drawing.Size(66, 25);
            this.FormulaTextBoxPanel.TabIndex = 0;



            //// CancelEditButton
            this.CancelEditButton.BackColor = Color.Transparent;
            this.CancelEditButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.CancelEditButton.Location = new System.Drawing.Point(28, -2);
            this.CancelEditButton.Name = "tickBox";
            this.CancelEditButton.Size = new System.Drawing.Size(26, GetPreferredHeight() - this.LeftPanel.Padding.Top - this.LeftPanel.Padding.Bottom);
            this.CancelEditButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.CancelEditButton.TabIndex = 1;
            this.CancelEditButton.TabStop = false;
            this.CancelEditButton.Enabled = false;
            // 
            // EndEditButton
            // 
            this.EndEditButton.BackColor = System.Drawing.Color.Transparent;
            this.EndEditButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.EndEditButton.Location = new System.Drawing.Point(0, -1);
            this.EndEditButton.Name = "deleteBox";
            this.EndEditButton.Size = new System.Drawing.Size(26, GetPreferredHeight() - this.LeftPanel.Padding.Top - this.LeftPanel.Padding.Bottom);
            this.EndEditButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.EndEditButton.TabIndex = 0;
            this.EndEditButton.TabStop = false;
            this.EndEditButton.Enabled = false;
            // 
            // EditButton
            // 
            this.deleteBoxPanel.BorderColor = Color.LightGray;
            this.deleteBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deleteBoxPanel.Controls.Add(this.EndEditButton);
            this.deleteBoxPanel.Controls.Add(this.CancelEditButton);
            this.deleteBoxPanel.Location = new Point(4, 5);
            this.deleteBoxPanel.Name = "PictureBoxPanel";
            this.deleteBoxPanel.Size = new Size(56, GetPreferredHeight() - this.LeftPanel.Padding.Top - this.LeftPanel.Padding.Bottom - 2);
            this.deleteBoxPanel.TabIndex = 2;
            // 
            // FormulaBar
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SpliterPanel);
            this.Controls.Add(this.RightPanel);
            this.Controls.Add(this.LeftPanel);
            this.Name = "FormulaBar";
            this.Dock = DockStyle.Top;
            this.Size = new System.Drawing.Size(699, this.GetPreferredHeight() + 12);
            this.Location = new System.Drawing.Point(0, 0);
            LeftPanel.ResumeLayout(false);
            LeftPanel.PerformLayout();
            RightPanel.ResumeLayout(false);
            PictureBoxPanel.ResumeLayout(false);
            PictureBoxPanel.PerformLayout();
            FormulaTextBoxPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EndEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteBoxPanel)).EndInit();
            this.deleteBoxPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Suppresses the scaling of the control for scale factors other than one.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            // Any scale factor other than exactly 1 by 1 is dropped, so form auto-scaling never
            // resizes the bar. The bar keeps the sizes computed in InitializeComponent, several of
            // which already pass through DpiAware.LogicalToDeviceUnits, along with the
            // DPI-dependent font sizes.
            if (factor != new SizeF(1f, 1f))
            {
                return;
            }

            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Gets a value indicating whether the children of the FormulaBar control are 
        /// automatically scaled when the PerformAutoScale method is called.
        /// </summary>
        /// <value>
        ///   <see langword="true"/> if child controls are automatically scaled when the <see cref="M:System.Windows.Forms.Control.PerformAutoScale"/> method is called; otherwise, 
        ///<see langword="false"/> if child controls are not automatically scaled when 
        /// the <see cref="M:System.Windows.Forms.Control.PerformAutoScale"/> method is called.
        ///     The default property value is false.
        /// </value>
        protected override bool ScaleChildren
        {
            // Together with ScaleControl, this keeps child controls from being auto-scaled by the
            // containing form.
            get { return false; }
        }

        /// <summary>
        /// Smallest height, in pixels, that dragging the bar's bottom edge in OnMouseMove can set.
        /// </summary>
        private int defaultheight = 45;

        #region User defined Methods

        /// <summary>
        /// Initializes a new instance of the FormulaBar. 
        /// </summary>
        /// <param name="Spreadsheet">The spreadsheet control.</param>
        public FormulaBar(Spreadsheet Spreadsheet)
        {
            // Must be assigned before InitializeComponent, which passes it to the BorderComboBox
            // and reads its NamedRanges.
            spreadsheet = Spreadsheet;
            InitializeComponent();
            this.DoubleBuffered = true;
            // Both buttons start with the disabled images; OnCurrentCellEditing and
            // OnCurrentCellEndEdit switch between the enabled and disabled sets.
            EndEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.DisableTick.png"));
            CancelEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.DisableDelete.png"));
            // When any names exist, replaces the NamedRanges data source set in
            // InitializeComponent with a list filtered to the active sheet and the workbook.
            UpdateNameBoxItems();
            // Handlers are attached only after every child control has been created and
            // configured.
            WireEvents();
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// Processes the TAB key in the Formula bar control.
        /// </summary>
        /// <param name="msg">Message.</param>
        /// <param name="keyData">Keys.</param>
        /// <returns>Returns the value corresponding to whether the control is processed.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Rebuilds the key data from the raw message plus the currently held modifier keys, so
            // the key can be forwarded to the range-selection controller.
            KeyEventArgs e = new KeyEventArgs(((Keys)(int)msg.WParam) | ModifierKeys);
            // Tab is consumed here, before ordinary dialog-key handling can move focus to the next
            // control. During formula editing it is forwarded to the range-selection controller;
            // otherwise the current cell moves one column to the right.
            if (keyData == Keys.Tab)
            {
                if (spreadsheet.FormulaRangeSelectionController != null && spreadsheet.FormulaRangeSelectionController.IsFormulaEditing)
                    spreadsheet.FormulaRangeSelectionController.OnFormulaBarKeyDown(e);
                else
                    spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex + 1);
                e.Handled = true;
                // Returning true marks Tab as processed; every other key returns false and is left
                // to normal key handling.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resizes the formula bar while its bottom edge is dragged.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }

            // The bottom 6 pixels of the bar act as a resize grip and show the vertical-resize
            // cursor.
            if (e.Location.Y >= this.Height - 6)
            {
                Cursor.Current = Cursors.SizeNS;
            }
            // While the left button is held, the bar height follows the pointer, clamped between
            // defaultheight and 50 pixels less than the spreadsheet height. With a 600-pixel
            // spreadsheet, Y = 300 sets 300, Y = 580 sets 550 and Y = 30 sets 45. At exactly Y =
            // 45 no branch matches and the height stays as it is.
            if (e.Button == MouseButtons.Left)
            {
                if ((e.Location.Y > defaultheight) && (e.Location.Y < spreadsheet.Height - 50))
                {
                    this.Height = e.Location.Y;
                }
                else if ((e.Location.Y > defaultheight) && (e.Location.Y >= spreadsheet.Height - 50))
                {
                    this.Height = spreadsheet.Height - 50;
                }
                else if ((e.Location.Y < defaultheight) && (e.Location.Y <= defaultheight))
                {
                    this.Height = defaultheight;
                }
            }
            // Processes pending paints of the spreadsheet right away, so the grid below keeps up
            // with the changing bar height during a drag.
            spreadsheet.Update();
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Updates the cursor behaviour of the formula text box on hit testing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // On every non-client hit-test message, the formula text box's SkipBeamCursor is set
            // to whether the active grid is currently resizing.
            if (m.Msg == WM_HITTEST)
            {
                if (spreadsheet != null && spreadsheet.ActiveGrid != null)
                {
                    FormulaTextBox.SkipBeamCursor = spreadsheet.ActiveGrid.IsInResizing;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Enables composited painting and thereby reduces flickering of 
        /// the FormulaBar control. 
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams result = base.CreateParams;
                // Removes the 0x2000000 bit from Style and sets the same bit value in ExStyle
                // before the window handle is created.
                result.Style = result.Style & (~0x2000000);
                result.ExStyle = (result.ExStyle | 0x2000000);
                return result;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Filters the names of the cell range in the formula bar.
        /// </summary>
        private bool FilterNamedRanges(object item)
        {
            // Only visible names that resolve to a range are listed. Of those, names pass when
            // their scope equals the active sheet's name exactly, with case counting, or when it
            // reads "Workbook" in any letter case.
            NameRange name = item as NameRange;
            if (!name.Visible || name.RefersToRange == null)
                return false;
            if (name.Scope == spreadsheet.ActiveSheet.Name)
                return true;
            if (name.Scope.ToUpper() == "WORKBOOK")
                return true;
            return false;
        }

        #region IWorkbook Current Cell Methods

        #region CurrentCel Activated Methods
        /// <summary>
        /// Method invoked when the grid's current cell is set to active.
        /// </summary>
        internal void OnCurrentCellActivated()
        {
            if (spreadsheet == null)
            {
                return;
            }
            // Rebinds the text box to CurrentCellValue so it shows the newly activated cell's
            // content, unless a formula range selection has navigated to another sheet.
            UpdateFormulaTextBoxBinding(false);

            // A column whose renderer disallows formula-bar editing disables the text box; every
            // other case re-enables it, undoing an earlier disable.
            if (spreadsheet.ActiveGrid.CurrentCell.Column != null && !spreadsheet.ActiveGrid.CurrentCell.Column.Renderer.AllowEditInFormulaBar)
                FormulaTextBox.Enabled = false;
            else
                FormulaTextBox.Enabled = true;

            // While Shift is held the name box is not refreshed here. Otherwise it is refreshed
            // only if the cell may be selected under the sheet's protection settings: locked cells
            // need locked-cell selection allowed, and unlocked cells need unlocked-cell selection
            // allowed.
            bool isShiftPressed = SelectionHelper.CheckShiftKeyPressed();
            IRange range = spreadsheet.Workbook.ActiveSheet.Range[spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex];
            if (!isShiftPressed && ((range.CellStyle.Locked && GridExcelHelper.CanSelectLockedCells(spreadsheet.Workbook.ActiveSheet)) || (!range.CellStyle.Locked && GridExcelHelper.CanSelectUnLockedCells(spreadsheet.Workbook.ActiveSheet))))
            {
                UpdateNameBox();
            }
        }
        #endregion

        #region CurrentCel Editing Methods
        /// <summary>
        /// Method invoked when the grid's current cell is in the editing mode.
        /// </summary>
        internal void OnCurrentCellEditing()
        {
            if (spreadsheet == null)
            {
                return;
            }
            
            // Binds the text box to the live editor, so text typed in either one shows in the
            // other.
            UpdateFormulaTextBoxBinding(true);

            // The name box stays disabled for the whole edit; OnCurrentCellEndEdit re-enables it
            // and disables both buttons again.
            NameBox.Enabled = false;
            CancelEditButton.Enabled = true;
            EndEditButton.Enabled = true;
            // A new Bitmap is loaded from the embedded resource on every editing-state change.
            EndEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableTick.png"));
            CancelEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableDelete.png"));
        }
        #endregion

        #region Current Cell End Edit Methods
        /// <summary>
        /// Method invoked when the grid's current cell is ended the current edit execution.
        /// </summary>
        internal void OnCurrentCellEndEdit()
        {
            if (spreadsheet == null)
            {
                return;
            }
            // Returns the text box to showing the cell's value instead of the editor's text.
            UpdateFormulaTextBoxBinding(false);
            NameBox.Enabled = true;
            CancelEditButton.Enabled = false;
            EndEditButton.Enabled = false;
            EndEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.DisableTick.png"));
            CancelEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.DisableDelete.png"));

        }
        #endregion

        #region Selection Changed Methods
        /// <summary>
        /// Method invoked on selection changes in grid.
        /// </summary>
        internal void OnSelectionChanged()
        {
            if (spreadsheet == null)
            {
                return;
            }
            // Shows either a cell name or a size label; a selection of 3 rows and 2 columns gives
            // "3R x 2C". Empty ranges, or ranges with negative height or width, leave the text
            // unchanged.
            Syncfusion.Windows.Forms.CellGrid.GridRangeInfo rangeInfo = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
            if (rangeInfo.IsEmpty || rangeInfo.Height < 0 || rangeInfo.Width < 0)
            {
                return;
            }
            string cellNameBoxText = String.Empty;
            // A single cell, or a range that is exactly one of the covered-cell ranges, is named
            // through GetCellName; any larger range gets the rows-by-columns label.
            if ((rangeInfo.Height == 1 && rangeInfo.Width == 1) || (spreadsheet.ActiveGrid.CoveredCells.Ranges.Contains(rangeInfo)))
                cellNameBoxText = GetCellName(rangeInfo);
            else if (rangeInfo.Height > 1 || rangeInfo.Width > 1)
                cellNameBoxText = rangeInfo.Height.ToString() + "R x " + rangeInfo.Width.ToString() + "C"; 
            // A result that stays empty, such as for a range with zero height and width, keeps the
            // previous text.
            if (!string.IsNullOrEmpty(cellNameBoxText))
                SetNameBoxText(cellNameBoxText);
        }

        internal void OnPointerReleased()
        {
            // A row or column index below 1 means no worksheet cell is current, so nothing is
            // updated.
            if (spreadsheet == null || spreadsheet.ActiveGrid == null || spreadsheet.ActiveGrid.CurrentCell.RowIndex < 1 || spreadsheet.ActiveGrid.CurrentCell.ColumnIndex < 1)
            {
                return;
            }
            // Uses the same protection check as OnCurrentCellActivated but without the Shift test,
            // so releasing the pointer refreshes the name box even after a Shift selection.
            IRange range = spreadsheet.Workbook.ActiveSheet.Range[spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex];
            if ((range.CellStyle.Locked && GridExcelHelper.CanSelectLockedCells(spreadsheet.Workbook.ActiveSheet)) || (!range.CellStyle.Locked && GridExcelHelper.CanSelectUnLockedCells(spreadsheet.Workbook.ActiveSheet)))
            {
                UpdateNameBox();
            }
        }
        #endregion

        #region Graphic Cell Selection methods
        /// <summary>
        /// Method invoked on Graphic cell selection changes in grid.
        /// </summary>
        internal void OnGraphicCellSelectionChanged()
        {
            if (spreadsheet == null)
            {
                return;
            }
            // With any shape selected, the name box shows the shape (see UpdateNameBox) and the
            // formula text box is disabled; once no shape is selected, the text box is enabled
            // again.
            if (spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 0)
            {
                UpdateNameBox();
                FormulaTextBox.Enabled = false;
            }
            else
            {
                FormulaTextBox.Enabled = true;
            }
        }
        #endregion

        #region ActiveGrid Methods

        /// <summary>
        /// Method invoked on changing of the ActiveGrid of the spreadsheet.
        /// </summary>
        internal void OnActiveGridChanged()
        {
            if (spreadsheet == null)
            {
                return;
            }
            // A grid without a worksheet leaves nothing to name: the name box is disabled and
            // cleared, and its items are not rebuilt.
            if (spreadsheet.ActiveGrid.Worksheet == null)
            {
                NameBox.Enabled = false;
                SetNameBoxText(String.Empty);
                return;
            }
            else
            {
                NameBox.Enabled = true;
            }
            // Items are rebuilt here because their filter depends on the active sheet's name.
            UpdateNameBoxItems();
            UpdateNameBox();
        }
        #endregion
        #endregion



        /// <summary>
        /// Updates the NameBox.
        /// Information displayed on the NameBox area.
        /// </summary>
        internal void UpdateNameBox()
        {
            // With a current cell, the box shows a name or address for it. Without one, it shows
            // the name of the only selected shape, or empty text when several are selected. With
            // no current cell and no selected shape, the text is left unchanged.
            if (NameBox == null || spreadsheet == null || spreadsheet.ActiveGrid == null)
                return;
            if (spreadsheet.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // When several ranges are selected, the current cell's column label and row number
                // are shown directly, with no lookup of defined names.
                if (spreadsheet.ActiveGrid.SelectedRanges.Count > 1)
                {
                    string colIndex = GridRangeInfo.GetAlphaLabel(spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                    int rowIndex = spreadsheet.ActiveGrid.CurrentCell.RowIndex;
                    SetNameBoxText(colIndex + rowIndex);
                    return;
                }

                Syncfusion.Windows.Forms.CellGrid.GridRangeInfo rangeInfo = spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                string cellName = GetCellName(rangeInfo);
                int rowIndexNum = spreadsheet.ActiveGrid.CurrentCell.RowIndex;
                int colIndexNum = spreadsheet.ActiveGrid.CurrentCell.ColumnIndex;
                // If the current cell lies in a covered range and the active selection is exactly
                // that range, the range's name is shown only when the formula engine recognises it
                // as a defined name. Otherwise GetCellName is asked again for the current cell
                // alone, which can still match a name defined on just that cell.
                CoveredCellInfo coveredCell = spreadsheet.ActiveGrid.CoveredCells.GetCoveredCell(rowIndexNum, colIndexNum);
                if (coveredCell != null)
                {
                    Syncfusion.Windows.Forms.CellGrid.GridRangeInfo coveredRange = Syncfusion.Windows.Forms.CellGrid.GridRangeInfo.Cells(coveredCell.Top, coveredCell.Left, coveredCell.Bottom, coveredCell.Right);
                    if (coveredRange == rangeInfo)
                    {
                        string covered_cell_name = GetCellName(coveredRange);

                        string result = String.Empty;
                        if (!spreadsheet.ActiveGrid.FormulaEngine.TryGetNamedRange(covered_cell_name, out result))
                            covered_cell_name = GetCellName(Syncfusion.Windows.Forms.CellGrid.GridRangeInfo.Cell(rowIndexNum, colIndexNum));
                        SetNameBoxText(covered_cell_name);
                        return;
                    }
                    else
                    {
                        SetNameBoxText(GetCellName(rangeInfo));
                    }
                }
                else
                {
                    SetNameBoxText(GetCellName(rangeInfo));
                }
            }
            else
            {
                if (spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 0)
                {
                    SetNameBoxText(spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 1 ? string.Empty : spreadsheet.ActiveGrid.GraphicModel.SelectedShapes[0].Name);
                }

            }
        }

        /// <summary>
        /// Updates the FormulaBar style depending on the Theme.
        /// </summary>
        internal void UpdateFormulaBarStyle()
        {
            // Colours come from one of two sources. With visual styles enabled they come from the
            // theme's FormulaBarStyle, and both fonts are replaced as well. Otherwise they come
            // from the SpreadsheetStyle looked up by ThemeName, and the fonts are left as they
            // are.
            if (spreadsheet.IsVisualStyleEnabled)
            {
                this.BackColor = spreadsheet.ThemeStyle.FormulaBarStyle.BackColor;
                this.FormulaTextBox.BackColor = spreadsheet.ThemeStyle.FormulaBarStyle.TextBoxBackColor;
                this.FormulaTextBox.ForeColor = spreadsheet.ThemeStyle.FormulaBarStyle.TextBoxForeColor;
                this.FormulaTextBox.BorderColor = spreadsheet.ThemeStyle.FormulaBarStyle.TextBoxBorderColor;
                // Font sizes depend on DPI as in InitializeComponent: the text box uses 9.25 pt
                // above 100 DPI and the name box 8.5 pt above 96 DPI; otherwise both use 9.75 pt.
                this.FormulaTextBox.Font = new Font("Microsoft San Serif", (Spreadsheet.DpiAware.GetCurrentDpi() > 100f ? 9.25f : 9.75f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.NameBox.Font = new Font("Microsoft San Serif", (Spreadsheet.DpiAware.GetCurrentDpi() > 96f ? 8.5f : 9.75f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.NameBox.BackColor = spreadsheet.ThemeStyle.FormulaBarStyle.NameBoxBackColor;
                this.NameBox.ForeColor = spreadsheet.ThemeStyle.FormulaBarStyle.NameBoxForeColor;
                this.NameBox.BorderColor = spreadsheet.ThemeStyle.FormulaBarStyle.TextBoxBorderColor;
                this.deleteBoxPanel.BackColor = spreadsheet.ThemeStyle.FormulaBarStyle.PicturePanelBackColor;
                this.deleteBoxPanel.BorderColor = spreadsheet.ThemeStyle.FormulaBarStyle.PicturePanelBorderColor;
            }
            else
            {
                SpreadsheetStyle visualStyle = GridExcelHelper.GetVisualStyle(spreadsheet.ThemeName);
                this.BackColor = visualStyle.FormulaBarBackGroundColor;
                this.FormulaTextBox.BackColor = visualStyle.FormulaTextBoxBackColor;
                this.FormulaTextBox.ForeColor = visualStyle.FormulaTextBoxForeColor;
                this.FormulaTextBox.BorderColor = visualStyle.FormulaTextBoxBorderColor;
                this.NameBox.BackColor = visualStyle.NameBoxBackColor;
                this.NameBox.ForeColor = visualStyle.NameBoxForeColor;
                this.NameBox.BorderColor = visualStyle.NameBoxBorderColor;
                this.deleteBoxPanel.BackColor = visualStyle.PictureBoxBackColor;
                this.deleteBoxPanel.BorderColor = visualStyle.PictureBoxBorderColor;
            }
        }

        /// <summary>
        /// Sets the text to display in NameBox.
        /// </summary>
        /// <param name="text">Text value.</param>
        private void SetNameBoxText(string text)
        {
            // The TextBox inside the combo box is looked up and cached on the first call, which
            // also turns on word wrap and turns off auto-complete. If no TextBox is found, the
            // lookup is repeated on the next call.
            if (TextEditor == null)
            {
                TextEditor = GridUtil.GetVisualChild<System.Windows.Forms.TextBox>(NameBox);

                if (TextEditor != null)
                {
                    TextEditor.Text = text;
                    TextEditor.WordWrap = true;
                    TextEditor.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
            else
            {
                TextEditor.Text = text;
            }
            // Clears any chosen list entry before the text is assigned, so the displayed text is
            // not tied to an item in the list.
            NameBox.SelectedItem = null;
            NameBox.Text = text;
            NameBox.Refresh();
        }

        /// <summary>
        /// Gets the text displayed in NameBox.
        /// </summary>
        /// <returns>Text of the Name box.</returns>
        private string GetNameBoxText()
        {
            return NameBox.Text;
        }

        /// <summary>
        /// Wires all the events for the control.
        /// </summary>
        private void WireEvents()
        {
            //Event Wireup for Formula Text Box
            if (FormulaTextBox != null)
            {
                // Formula text box handlers route mouse, focus, text and key input to the editing
                // logic below; the splitter handlers drive resizing of the name box area.
                FormulaTextBox.MouseDown += OnFormulaTextBoxLeftMouseButtonDown;

                FormulaTextBox.GotFocus += OnFormulaTextBoxGotFocus;
                FormulaTextBox.LostFocus += OnFormulaTextBoxLostFocus;
                FormulaTextBox.TextChanged += new EventHandler(FormulaTextBox_TextChanged);
                // The hover handlers swap the button images, but only while a cell is being
                // edited.
                CancelEditButton.MouseEnter += new EventHandler(CancelEditButton_MouseEnter);
                CancelEditButton.MouseLeave += new EventHandler(CancelEditButton_MouseLeave);
                EndEditButton.MouseEnter += new EventHandler(EndEditButton_MouseEnter);
                EndEditButton.MouseLeave += new EventHandler(EndEditButton_MouseLeave);
                FormulaTextBox.KeyDown += OnFormulaTextBoxKeyDown;
                SpliterPanel.LocationChanged += new EventHandler(SpliterLocationChanged);
                SpliterPanel.MouseMove += new MouseEventHandler(SpliterMove);
                SpliterPanel.MouseDown += new MouseEventHandler(SpliterPanelMaouseDown);
            }
            //Event Wireup for End Edit Button            
            if (EndEditButton != null)
            {
                EndEditButton.Click += EndEditButton_Click;
            }

            //Event Wireup for Cancel Edit Button
            if (CancelEditButton != null)
            {
                CancelEditButton.Click += CancelEditButton_Click;
            }

            ////Event Wireup for Namebox
            if (NameBox != null)
            {
                NameBox.PreviewKeyDown += OnNameBoxKeyDown;
                NameBox.GotFocus += OnNameBoxGotFocus;
                SpliterPanel.Paint += new PaintEventHandler(SpliterPanel_Paint);
                // SelectionChangeCommitted is raised only when the user picks from the list, not
                // when SetNameBoxText clears SelectedItem in code.
                NameBox.SelectionChangeCommitted += OnNameBoxSelectionChanged;
            }
        }

        private void FormulaTextBox_TextChanged(object sender, EventArgs e)
        {
            // Repaints the text box at once after every text change.
            FormulaTextBox.Refresh();
        }

        /// <summary>
        /// Paints a splote for spliter panel between nameBox and FormulaTextBox
        /// </summary>
        private void SpliterPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws three small grey squares as a grip, with sizes and offsets growing with DPI.
            // At 96 DPI, scale, spException and y are all 0, giving 2x2 squares at y 10, 15 and
            // 20. At 192 DPI, scale is 0.5, spException 1 and y 1, giving 3x3 squares at y 9, 17
            // and 25.
            var scale = (Spreadsheet.DpiAware.GetCurrentDpi() / 96f - 1) / 2f;
            var spException = (int)(2 * scale);
            var y = Spreadsheet.DpiAware.GetCurrentDpi() / 96f - 1;
            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#b3b3b3")))
            {
                // First
                e.Graphics.FillRectangle(brush, new Rectangle(4, (int)(10 - y), 2 + spException, 2 + spException));
                // Second
                e.Graphics.FillRectangle(brush, new Rectangle(4, 15 + 2 * spException, 2 + spException, 2 + spException));
                // Third
                e.Graphics.FillRectangle(brush, new Rectangle(4, (int)(20 + y) + 4 * spException, 2 + spException, 2 + spException));
            }
        }

        /// <summary>
        /// CancelEditButton Mouse Entered Method.
        /// </summary>
        private void CancelEditButton_MouseEnter(object sender, EventArgs e)
        {
            // Acts only while editing; outside edit mode the disabled images set by
            // OnCurrentCellEndEdit stay in place.
            if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                EndEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableTick.png"));
                // Highlights the cross and resets the tick, so only the hovered button appears
                // highlighted.
                CancelEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.HighlightedDelete.png"));
            }
        }

        /// <summary>
        /// CancelEditButton Mouse Leave Method.
        /// </summary>
        private void CancelEditButton_MouseLeave(object sender, EventArgs e)
        {
            if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                EndEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableTick.png"));
                // Restores both enabled images once the pointer leaves.
                CancelEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableDelete.png"));
            }
        }

        /// <summary>
        /// EndEditButton Mouse leave Method.
        /// </summary>
        private void EndEditButton_MouseLeave(object sender, EventArgs e)
        {
            if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                EndEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableTick.png"));
                CancelEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableDelete.png"));
            }
        }
        /// <summary>
        /// EndEditButton Mouse Entered Method.
        /// </summary>
        private void EndEditButton_MouseEnter(object sender, EventArgs e)
        {
            if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                // Highlights the tick and resets the cross to its enabled image.
                EndEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.HighlightedTick.png"));
                CancelEditButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.EnableDelete.png"));
            }
        }

        /// <summary>
        /// Method to update the Namebox items.
        /// </summary>
        private void UpdateNameBoxItems()
        {
            // Rebuilds only when at least one name exists; with none, the current items or data
            // source are left as they are.
            if (spreadsheet.NamedRanges != null && spreadsheet.NamedRanges.Count > 0)
            {
                // A ComboBox's Items cannot be changed while a DataSource is bound, so the binding
                // is removed first and DisplayMember is set again so that items still show their
                // Name.
                if (NameBox.DataSource != null)
                {
                    NameBox.DataSource = null;
                    NameBox.DisplayMember = "Name";
                }
                NameBox.Items.Clear();
                for (int i = 0; i < spreadsheet.NamedRanges.Count; i++)
                {
                    if (FilterNamedRanges(spreadsheet.NamedRanges[i]))
                        NameBox.Items.Add(spreadsheet.NamedRanges[i]);
                }
            }
        }

        /// <summary>
        /// Spliter location change event.
        /// </summary>
        private void SpliterLocationChanged(object sender, EventArgs e)
        {
            // Lays out both panels around the splitter whenever it moves. The left panel spans
            // from 0 to the splitter's left edge, and the right panel runs from the splitter's
            // right edge to 2 pixels short of the bar. With a 700-pixel bar and the splitter at
            // 130 to 140, the left panel is 130 wide and the right panel starts at 140 and is 558
            // wide.
            this.LeftPanel.Location = new Point(0, this.RightPanel.Location.Y);
            this.RightPanel.Location = new Point(SpliterPanel.Right, this.RightPanel.Location.Y);
            this.LeftPanel.Width = SpliterPanel.Left;
            this.RightPanel.Width = this.Width - SpliterPanel.Right - 2;
        }

        /// <summary>
        /// Spliter mouse Move event.
        /// </summary>
        private void SpliterMove(object sender, MouseEventArgs e)
        {
            // A drag moves the splitter by the pointer's offset within it. The move is accepted
            // only if the new left edge stays more than 100 pixels past the left panel's origin
            // and the splitter's right edge plus the button panel's width stays inside the bar.
            // The move raises LocationChanged, which lays out the panels again.
            Cursor.Current = Cursors.SizeWE;
            if (e.Button == MouseButtons.Left)
            {
                if ((LeftPanel.Location.X + 100 < SpliterPanel.Location.X + e.Location.X)
                    && ((SpliterPanel.Right + FormulaTextBoxPanel.Width + e.Location.X) < this.Width))
                {
                    this.SpliterPanel.Location = new Point(SpliterPanel.Location.X + e.Location.X, SpliterPanel.Location.Y);
                }
            }
        }

        /// <summary>
        /// Spliter mouse Down event.
        /// </summary>
        private void SpliterPanelMaouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeWE;
        }

        /// <summary>
        /// Unwires all the events for the control.
        /// </summary>
        private void UnWireEvents()
        {
            // Event unwiring for Formula Text Box
            if (FormulaTextBox != null)
            {
                FormulaTextBox.MouseDown -= OnFormulaTextBoxLeftMouseButtonDown;
                FormulaTextBox.GotFocus -= OnFormulaTextBoxGotFocus;
                FormulaTextBox.LostFocus -= OnFormulaTextBoxLostFocus;
                CancelEditButton.MouseEnter -= new EventHandler(CancelEditButton_MouseEnter);
                FormulaTextBox.TextChanged -= new EventHandler(FormulaTextBox_TextChanged);
                CancelEditButton.MouseLeave -= new EventHandler(CancelEditButton_MouseLeave);
                EndEditButton.MouseEnter -= new EventHandler(EndEditButton_MouseEnter);
                EndEditButton.MouseLeave -= new EventHandler(EndEditButton_MouseLeave);
                FormulaTextBox.KeyDown -= OnFormulaTextBoxKeyDown;
                SpliterPanel.LocationChanged -= new EventHandler(SpliterLocationChanged);
                SpliterPanel.MouseMove -= new MouseEventHandler(SpliterMove);
                SpliterPanel.MouseDown -= new MouseEventHandler(SpliterPanelMaouseDown);
            }

            //Event Unwiring for End Edit Button            
            if (EndEditButton != null)
            {
                EndEditButton.Click -= EndEditButton_Click;
            }

            // Event Unwiring for Cancel Edit Button
            if (CancelEditButton != null)
            {
                CancelEditButton.Click -= CancelEditButton_Click;
            }

            //Event Unwiring for Namebox
            if (NameBox != null)
            {
                NameBox.PreviewKeyDown -= OnNameBoxKeyDown;
                NameBox.GotFocus -= OnNameBoxGotFocus;
                SpliterPanel.Paint -= new PaintEventHandler(SpliterPanel_Paint);
                NameBox.SelectedValueChanged -= OnNameBoxSelectionChanged;
            }
        }
        /// <summary>
        /// Updates the formula text box binding.
        /// </summary>
        /// <param name="isEditing">True, if the grid's current cell is already in edit mode else false.</param>
        private void UpdateFormulaTextBoxBinding(bool isEditing)
        {
            // While editing, the text box is bound to the editor element of the current column's
            // renderer. Clear comes first because WinForms rejects a second binding for the same
            // Text property.
            if (isEditing)
            {
                var combobox = spreadsheet.ActiveGrid.CurrentCell.Column.Renderer;
                // Combo box renderers are bound through their element directly. Other renderers
                // are bound only when their element is a TextBox; an element of any other type
                // returns early and leaves the previous binding in place.
                if (combobox is SpreadsheetComboBoxCellRenderer)
                {
                    //Binding Property set again, to show the data at ther beginning itself
                    FormulaTextBox.DataBindings.Clear();
                    // OnPropertyChanged pushes each change made in the formula text box into the
                    // editor immediately rather than on validation.
                    FormulaTextBox.DataBindings.Add("Text", combobox.CurrentCellRendererElement, "Text", false, DataSourceUpdateMode.OnPropertyChanged);
                }
                else
                {
                    object o = combobox.CurrentCellRendererElement;
                    TextBox text = o as TextBox;
                    if (text == null)
                        return; // for CheckBox Cell
                    //Binding Property set again, to show the data at ther beginning itself
                    FormulaTextBox.DataBindings.Clear();
                    FormulaTextBox.DataBindings.Add("Text", text, "Text", false, DataSourceUpdateMode.OnPropertyChanged);
                }
            }
            else
            {
                // Outside editing, the box is bound to the spreadsheet's CurrentCellValue. While
                // the range-selection controller reports IsSheetNavigated, the existing binding is
                // kept instead.
                if (!spreadsheet.FormulaRangeSelectionController.IsSheetNavigated)
                {
                    FormulaTextBox.DataBindings.Clear();
                    FormulaTextBox.DataBindings.Add("Text", spreadsheet, "CurrentCellValue");
                }
            }
        }

        /// <summary>
        /// Gets the cell name in A1-Style.
        /// </summary>
        /// <param name="range">The GridRangeInfo.</param>
        private string GetCellName(GridRangeInfo range)
        {
            SpreadsheetGrid grid = this.spreadsheet.ActiveGrid;
            // Converts the range to a workbook-wide address and compares it with each visible
            // name's RefersTo, after removing every "=" and "'" character; the first exact match
            // returns that name.
            string strRange = GridExcelHelper.ConvertToGlobalWorkbookRange(range, grid);
            if (!string.IsNullOrEmpty(strRange))
            {
                IEnumerable<NameRange> nameRanges = this.spreadsheet.NamedRanges.Where(i => i.Visible);
                foreach (NameRange nameRange in nameRanges)
                {
                    if (nameRange.RefersTo != null && nameRange.RefersTo.Replace("=", "").Replace("'", "").Equals(strRange))
                        return nameRange.Name;
                }
            }
            // With no matching name, or an empty address, the result is the current cell's column
            // label and row number, even when the range argument covers other cells.
            return string.Concat(GridRangeInfo.GetAlphaLabel(grid.CurrentCell.ColumnIndex), grid.CurrentCell.RowIndex.ToString());
        }

        /// <summary>
        /// Add selection for rows or columns separated with comma (,).
        /// </summary>
        private void AddSelection()
        {
            // Handles name-box text such as "R", "C", "A1:B3", "A:C", "2:4" or comma-separated
            // lists of these. Any exception while parsing or selecting shows the invalid-range
            // message, and the name box is refreshed afterwards in every case.
            string strcell = GetNameBoxText();

            try
            {
                // "R" moves the current cell to column 1 and selects the current row from column 1
                // to ColumnCount - 1. "C" does the same for the current column, from row 1 to
                // RowCount - 1.
                if (strcell.Equals("R"))
                {
                    spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(spreadsheet.ActiveGrid.CurrentCell.RowIndex, 1);
                    spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                    GridRangeInfo range = GridRangeInfo.Cells(spreadsheet.ActiveGrid.CurrentCell.RowIndex, 1,
                        spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.ColumnCount - 1);
                    spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range);
                    spreadsheet.ActiveGrid.SelectionController.AddSelection(range);
                }
                else if (strcell.Equals("C"))
                {
                    spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(1, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                    spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                    GridRangeInfo range = GridRangeInfo.Cells(1, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex,
                        spreadsheet.ActiveGrid.RowCount - 1, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                    spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range);
                    spreadsheet.ActiveGrid.SelectionController.AddSelection(range);
                }
                else
                {
                    // The last comma-separated entry sets the new current cell and must contain a
                    // colon; otherwise indexing currentCell[1] throws and the catch reports an
                    // invalid range.
                    List<string> cells = strcell.Split(new char[] { ',' }).ToList();
                    string[] currentCell = cells[cells.Count - 1].Split(new char[] { ':' });
                    // currentRow and currentCol are parsed from the entry's first part. nCurrCol1
                    // takes RowIndex of the second part and nCurrRow1 takes ColumnIndex of it.
                    int currentRow = GridExcelHelper.RowIndex(currentCell[0]);
                    int currentCol = GridExcelHelper.ColumnIndex(currentCell[0]);
                    int nCurrCol1 = GridExcelHelper.RowIndex(currentCell[1]);
                    int nCurrRow1 = GridExcelHelper.ColumnIndex(currentCell[1]);
                    GridRangeInfo currentRangeinfo = GridRangeInfo.Empty;
                    // If either part yields no positive row, the current cell goes to row 1 of the
                    // first part's column. If either yields no positive column, it goes to column
                    // 1 of the first part's row. Otherwise it goes to the range's top-left corner.
                    if (currentRow <= 0 || nCurrCol1 <= 0)
                    {
                        currentRangeinfo = GridRangeInfo.Cell(1, currentCol);
                    }
                    else if (currentCol <= 0 || nCurrRow1 <= 0)
                    {
                        currentRangeinfo = GridRangeInfo.Cell(currentRow, 1);
                    }
                    else
                    {
                        currentRangeinfo = GridRangeInfo.Cells(currentRow, currentCol, nCurrCol1, nCurrRow1);
                    }
                    // The current cell moves first; then the selection is cleared and rebuilt from
                    // the entries.
                    spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(currentRangeinfo.Top, currentRangeinfo.Left);
                    spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                    foreach (string range in cells)
                    {
                        // Entries without a colon are skipped, so "A1,B2:C3" selects only B2:C3,
                        // with B2 as the current cell.
                        if (range.Contains(":"))
                        {
                            List<string> parts = range.Split(new char[] { ':' }).ToList();
                            int nRow = GridExcelHelper.RowIndex(parts[0]);
                            int nCol = GridExcelHelper.ColumnIndex(parts[0]);
                            int nCol1 = GridExcelHelper.RowIndex(parts[1]);
                            int nRow1 = GridExcelHelper.ColumnIndex(parts[1]);
                            GridRangeInfo rangeinfo = GridRangeInfo.Empty;
                            // Letters on both sides select whole columns from row 1 to RowCount -
                            // 1, and digits on both sides select whole rows across columns 1 to
                            // ColumnCount - 1. Anything else is read as a cell-to-cell range:
                            // "A1:B3" gives rows 1 to 3 and columns 1 to 2. If the letter or digit
                            // case does not meet its index test, rangeinfo stays Empty.
                            if (Regex.IsMatch(parts[0], "^[a-zA-Z]+$") && Regex.IsMatch(parts[1], "^[a-zA-Z]+$"))
                            {
                                if (nRow <= 0 && nCol1 <= 0)
                                {
                                    rangeinfo = GridRangeInfo.Cells(1, nCol, spreadsheet.ActiveGrid.RowCount - 1, nRow1);
                                }
                            }
                            else if (Regex.IsMatch(parts[0], "^[0-9]+$") && Regex.IsMatch(parts[1], "^[0-9]+$"))
                            {
                                if (nCol <= 0 && nRow1 <= 0)
                                {
                                    rangeinfo = GridRangeInfo.Cells(nRow, 1, nCol1, spreadsheet.ActiveGrid.ColumnCount - 1);
                                }
                            }
                            else
                            {
                                rangeinfo = GridRangeInfo.Cells(nRow, nCol, nCol1, nRow1);
                            }
                            // Each range goes through AdjustBasedOnCoveredCell before it is added
                            // to the selection.
                            spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref rangeinfo);
                            spreadsheet.ActiveGrid.SelectionController.AddSelection(rangeinfo);
                        }
                    }
                }
            }
            catch
            {
                spreadsheet.DisplayMessageBox(Resources.GridResourceWrapper.ValidNameRange, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            UpdateNameBox();
        }

        /// <summary>
        /// Adds a range on namebox.
        /// </summary>
        /// <param name="name">The named range name.</param>
        /// <param name="range">The range address.</param>
        internal bool AddNamedRange(string name, GridRangeInfo range)
        {
            // value keeps the typed letter case and is used for shape names, while name is
            // upper-cased and used for every lookup and for a newly defined name.
            string value = name;
            name = name.ToUpper();
            string result = String.Empty;
            // Return type for handling added cancelling of added named range.
            SpreadsheetGrid spreadsheetGrid = spreadsheet.ActiveGrid;
            // The range is expanded with GetExpandRange and then converted to a workbook-wide
            // address, which the later branches use as the name's target.
            range = GridExcelHelper.GetExpandRange(range, spreadsheet.ActiveGrid);
            Regex myRegex = new Regex("^[a-zA-Z0-9_.]*$");
            Regex numRegex = new Regex("^[0-9]*$");
            string address = GridExcelHelper.ConvertToGlobalWorkbookRange(range, spreadsheetGrid);
            // Finds the graphic object whose name matches, ignoring case; the branch for names
            // with other characters uses it.
            GraphicObject cell = this.spreadsheet.ActiveGrid.GraphicModel.GraphicObjects.FirstOrDefault(graphicsCell => graphicsCell.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            // Names made only of letters, digits, underscore and dot, but not only of digits, are
            // first tried as a cell reference. For example, "b7" upper-cased to "B7" moves the
            // current cell to row 7, column 2 when that lies inside the grid, and returns false.
            if (myRegex.IsMatch(name) && !numRegex.IsMatch(name))
            {
                int row = GridExcelHelper.RowIndex(name);
                int col = GridExcelHelper.ColumnIndex(name);
                if (row != int.MinValue && col != int.MinValue && row > 0 && col > 0 && row <= spreadsheetGrid.RowCount && col <= spreadsheetGrid.ColumnCount)
                {
                    spreadsheetGrid.CurrentCell.MoveCurrentCell(row, col);
                    return false;
                }
                else if (!string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(name))
                {
                    try
                    {
                        // With shapes selected and the name undefined, the text renames the single
                        // selected shape if its name differs, and no named range is created. A
                        // protected sheet stops here with false.
                        if (spreadsheetGrid.GraphicModel.SelectedShapes.Count > 0 && !spreadsheetGrid.FormulaEngine.TryGetNamedRange(name.ToUpper(), out result))
                        {
                            if (this.spreadsheet.ActiveSheet.IsPasswordProtected)
                                return false;
                            if (spreadsheetGrid.GraphicModel.SelectedShapes.Count == 1 && !spreadsheetGrid.GraphicModel.SelectedShapes[0].Name.Equals(value))
                                spreadsheetGrid.GraphicModel.SelectedShapes[0].Name = value;
                        }
                        else if (!spreadsheetGrid.FormulaEngine.TryGetNamedRange(name.ToUpper(), out result))
                        {
                            // An undefined name on an unprotected sheet is registered at workbook
                            // scope in this order: the formula engine, the workbook's Names
                            // (pointing at the address), the spreadsheet's NamedRanges, and the
                            // undo history when enabled. This is the only path that returns true.
                            if (this.spreadsheet.ActiveSheet.IsPasswordProtected)
                                return false;
                            spreadsheetGrid.FormulaEngine.AddNamedRange(name, address, "Workbook");
                            IWorksheet workSheet = spreadsheetGrid.Worksheet;
                            IName rangeName = workSheet.Workbook.Names.Add(name);
                            rangeName.RefersToRange = workSheet.Range[address];
                            NameRange myrange = this.spreadsheet.GetNameRange(rangeName);
                            this.spreadsheet.NamedRanges.Add(myrange);
                            if (this.spreadsheet.HistoryManager.Enabled)
                            {
                                this.spreadsheet.HistoryManager.Push(new HistoryNameRangeCommand(workSheet.Range[address], this.spreadsheet, myrange, null));
                            }
                            // Runs after the name is registered in every collection above.
                            FormulaHelper.OnInsertingNameRange(spreadsheet);
                            return true;
                        }
                        else
                        {
                            // An existing name jumps to its range. The name is found in the
                            // workbook ignoring case, and if its sheet is visible, the current
                            // cell moves to the range's top-left, the selection becomes the whole
                            // range and focus goes to that sheet's grid.
                            IName rangeName = spreadsheet.ActiveGrid.Worksheet.Workbook.Names.Cast<IName>().FirstOrDefault(n => n.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                            if (rangeName != null)
                            {
                                IRange rangeData = rangeName.RefersToRange;
                                SpreadsheetGrid SpreadsheetGrid = spreadsheet.GridCollection[rangeData.Worksheet.Name];
                                if (SpreadsheetGrid.Worksheet.Visibility == WorksheetVisibility.Visible)
                                {
                                    GridRangeInfo gridRange = GridRangeInfo.Cells(rangeData.Row, rangeData.Column, rangeData.LastRow, rangeData.LastColumn);
                                    SpreadsheetGrid.CurrentCell.MoveCurrentCell(gridRange.Top, gridRange.Left);
                                    SpreadsheetGrid.SelectionController.ClearSelection();
                                    SpreadsheetGrid.SelectionController.AdjustBasedOnCoveredCell(ref gridRange);
                                    SpreadsheetGrid.SelectionController.AddSelection(gridRange);
                                    HistoryManagerHelper.SetGridFocus(spreadsheet, SpreadsheetGrid);
                                }
                            }
                        }
                    }
                    catch (Exception ) { }
                }
            }
            else if (!string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(name))
            {
                // Names with other characters, or made only of digits, are never defined. If the
                // name is undefined, it renames the single selected shape when no other shape
                // already has that name; otherwise the shape that has the name is selected.
                // Failing both, the invalid-name message is shown. Every outcome returns false.
                try
                {
                    if (!spreadsheetGrid.FormulaEngine.TryGetNamedRange(name.ToUpper(), out result))
                    {
                        if (spreadsheetGrid.GraphicModel.SelectedShapes.Count == 1 && !spreadsheetGrid.GraphicModel.SelectedShapes[0].Name.Equals(value))
                        {
                            if (cell == null)
                            {
                                spreadsheetGrid.GraphicModel.SelectedShapes[0].Name = value;
                            }
                            else
                            {
                                spreadsheetGrid.GraphicModel.ClearSelection();
                                spreadsheetGrid.GraphicModel.AddSelectedShapes(cell.Shape);
                            }
                        }
                        else if (cell != null)
                        {
                            spreadsheetGrid.GraphicModel.ClearSelection();
                            spreadsheetGrid.GraphicModel.AddSelectedShapes(cell.Shape);
                        }
                        else if (!myRegex.IsMatch(name) || numRegex.IsMatch(name))
                        {
                            spreadsheet.DisplayMessageBox(Resources.GridResourceWrapper.ValidNameRange, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        return false;
                    }
                }
                catch (Exception ) { }
            }
            else
            {
                // Reached when the name or the address is empty. An empty entry matches both
                // patterns, so it skips the first branch and fails the emptiness test of the
                // second.
                spreadsheet.DisplayMessageBox(Resources.GridResourceWrapper.ValidNameRange, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }
        #endregion

        #region Event Handling methods
        /// <summary>
        /// Method invoked on selection changes in namebox.
        /// </summary>
        private void OnNameBoxSelectionChanged(object sender, EventArgs e)
        {
            // Names the formula engine does not know are passed to AddNamedRange with the current
            // active range; known names have their range selected.
            object o = (sender as ComboBox).SelectedItem; 
            if (o != null)
            {
                string name = (o as NameRange).Name;
                string scope = (o as NameRange).Scope;
                string result = string.Empty;
                if (!spreadsheet.ActiveGrid.FormulaEngine.TryGetNamedRange(name.ToUpper(), out result))
                {
                    AddNamedRange(name, spreadsheet.ActiveGrid.SelectedRanges.ActiveRange);
                    SetNameBoxText(name);
                }
                else
                {
                    IRange range = null;
                    // A match needs both the name, ignoring case, and the same scope, so a
                    // sheet-scoped name and a workbook-scoped name with the same text are told
                    // apart.
                    foreach (NameRange ranges in spreadsheet.NamedRanges)
                    {
                        if (ranges.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && scope==ranges.Scope)
                        {
                            range = ranges.RefersToRange;
                            break;
                        }
                    }
                    if (range != null)
                    {
                        SpreadsheetGrid SpreadsheetGrid = spreadsheet.GridCollection[range.Worksheet.Name];
                        if (SpreadsheetGrid.Worksheet.Visibility == WorksheetVisibility.Visible)
                        {
                            GridRangeInfo rangeData = GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
                            // The current cell moves, and the selection is replaced, only when
                            // they differ from the target, so picking the name that is already
                            // selected changes no selection.
                            if (SpreadsheetGrid.CurrentCell.CellRowColumnIndex != new RowColumnIndex(rangeData.Top, rangeData.Left))
                            {
                                SpreadsheetGrid.CurrentCell.MoveCurrentCell(rangeData.Top, rangeData.Left);
                            }
                            SpreadsheetGrid.SelectionController.AdjustBasedOnCoveredCell(ref rangeData);
                            bool isSelectionChanged = SpreadsheetGrid.SelectedRanges.Count != 1 || !SpreadsheetGrid.SelectedRanges.ActiveRange.Equals(rangeData);
                            if (isSelectionChanged)
                            {
                                SpreadsheetGrid.SelectionController.ClearSelection();
                                SpreadsheetGrid.SelectionController.AddSelection(rangeData);
                            }
                            HistoryManagerHelper.SetGridFocus(spreadsheet, SpreadsheetGrid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method invoked on getting the focus by the namebox.
        /// </summary>
        /// <param name="sender">The object that has raised the event.</param>
        /// <param name="e">Event argument.</param>
        private void OnNameBoxGotFocus(object sender, EventArgs e)
        {
            if (spreadsheet == null || spreadsheet.ActiveGrid == null)
            {
                return;
            }
            else
            {
                // During a cell edit, focus is sent back to the grid; in either case the name-box
                // text is then selected in full when its TextBox is known.
                if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
                    spreadsheet.ActiveGrid.Focus();
            }
            if (TextEditor != null)
            {
                TextEditor.SelectAll();
            }
        }

        /// <summary>
        /// Method invoked on key down in namebox.
        /// </summary>
        /// <param name="sender">The event parameter.</param>
        /// <param name="e">PreviewKeyDown args.</param>
        private void OnNameBoxKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }
            // The typed text is read once up front; only Shift+Enter, Enter and Escape are acted
            // on.
            string cell = GetNameBoxText();
            bool isShiftPressed = SelectionHelper.CheckShiftKeyPressed();
            // Shift+Enter with a cell address selects from the current cell to that address; with
            // the current cell at B2, "D5" selects B2:D5. Text that is not a cell address only
            // refreshes the box.
            if (e.KeyCode == Keys.Enter && isShiftPressed)
            {
                int numericRow = GridExcelHelper.RowIndex(cell);
                int numericCol = GridExcelHelper.ColumnIndex(cell);
                if (numericRow > 0 && numericCol > 0)
                {
                    spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                    GridRangeInfo range = GridRangeInfo.Cells(spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex, numericRow, numericCol);
                    spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range);
                    spreadsheet.ActiveGrid.SelectionController.AddSelection(range);
                }
                UpdateNameBox();
                UpdateNameBoxItems();
                spreadsheet.ActiveGrid.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Plain Enter dispatches by the shape of the text. Colon ranges, "R" and "C" go to
                // AddSelection, text containing "!" is treated as a sheet-qualified reference, and
                // anything else goes to AddNamedRange as a name or address.
                if (cell.Contains(":") || cell.Equals("R") || cell.Equals("C"))
                {
                    AddSelection();
                }
                else if (cell.Contains("!"))
                {
                    // Quotes and dollar signs are removed, so "'Sheet 2'!$B$3" gives the sheet
                    // "Sheet 2" and the cell "B3".
                    string sheetName = cell.Substring(0, cell.IndexOf('!')).Replace("'", "").Replace("$", "");
                    string strcell = cell.Substring(cell.IndexOf('!') + 1).Replace("$", "");
                    int numericRow = GridExcelHelper.RowIndex(strcell);
                    int numericCol = GridExcelHelper.ColumnIndex(strcell);
                    // The part after "!" is also looked up as a workbook name, ignoring case.
                    IName name = spreadsheet.ActiveGrid.Worksheet.Workbook.Names.Cast<IName>().FirstOrDefault(n => n.Name.Equals(strcell, StringComparison.OrdinalIgnoreCase));

                    GridRangeInfo rangeDatas = GridRangeInfo.Empty;
                    // When that part is not a cell address, the name's range supplies the target
                    // row and column and is passed on as Range.
                    if (numericRow < 1 || numericCol < 1)
                    {
                        if (name != null)
                        {
                            IRange rangeData = name.RefersToRange;
                            SpreadsheetGrid SpreadsheetGrid = spreadsheet.GridCollection[rangeData.Worksheet.Name];
                            rangeDatas = GridRangeInfo.Cells(rangeData.Row, rangeData.Column, rangeData.LastRow, rangeData.LastColumn);
                            numericRow = rangeDatas.Top;
                            numericCol = rangeDatas.Left;
                        }
                    }

                    if ((numericRow > 0 && numericCol > 0) || name != null)
                    {
                        // Both indexes must be below the active grid's row and column counts. The
                        // navigation request carries the sheet name, the original text and the
                        // target position.
                        if (numericRow < spreadsheet.ActiveGrid.RowCount && numericCol < spreadsheet.ActiveGrid.ColumnCount)
                        {
                            spreadsheet.ActiveGrid.OnCellRequestNavigate(new CellRequestNavigateEventArgs { Name = sheetName, Range = rangeDatas, NavigateText = cell, RowColumnIndex = new RowColumnIndex(numericRow, numericCol) });
                        }
                        else
                        {
                            spreadsheet.DisplayMessageBox(Resources.GridResourceWrapper.ValidNameRange, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        spreadsheet.DisplayMessageBox(Resources.GridResourceWrapper.ValidNameRange, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    AddNamedRange(cell, spreadsheet.ActiveGrid.SelectedRanges.ActiveRange);
                }
                // After any Enter, the box text and item list are refreshed and focus returns to
                // the active grid.
                UpdateNameBox();
                UpdateNameBoxItems();
                HistoryManagerHelper.SetGridFocus(spreadsheet, spreadsheet.ActiveGrid);
            }
            // Escape drops the typed text by showing the current selection again, then returns
            // focus to the grid.
            if (e.KeyCode == Keys.Escape)
            {
                UpdateNameBox();
                spreadsheet.ActiveGrid.Focus();
            }
        }

        /// <summary>
        /// Method invoked on key down in formula text box.
        /// </summary>
        /// <param name="sender">The event parameter.</param>
        /// <param name="e">KeyEvent args.</param>
        private void OnFormulaTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }

            // The range-selection controller sees the key first; if it reports the key as handled,
            // nothing else runs.
            if (spreadsheet.AllowFormulaRangeSelection)
            {
                if (spreadsheet.FormulaRangeSelectionController.OnFormulaBarKeyDown(e))
                    return;
            }

            // Ctrl+Shift+Enter commits an array formula through the text-box renderer; other
            // renderers do nothing, but the key is still marked handled.
            if (SelectionHelper.CheckControlKeyPressed() && SelectionHelper.CheckShiftKeyPressed())
            {
                if (e.KeyCode == Keys.Enter)
                {
                    ISpreadsheetCellRenderer spreadsheetCellRenderer = spreadsheet.ActiveGrid.CurrentCell.Column.Renderer;
                    if (spreadsheetCellRenderer is SpreadsheetTextBoxCellRenderer)
                        (spreadsheetCellRenderer as SpreadsheetTextBoxCellRenderer).ProcessArrayFormulaCalculation();
                    e.Handled = true;
                }
            }
            else if (SelectionHelper.CheckControlKeyPressed())
            {
                // Ctrl+A selects all the text in the formula box and returns before the Escape
                // check.
                if (e.KeyCode == Keys.A)
                {
                    this.FormulaTextBox.SelectAll();
                    return;
                }
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                // Enter moves the current cell one row down and Tab moves it one column right.
                if (e.KeyCode == Keys.Enter)
                    spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(spreadsheet.ActiveGrid.CurrentCell.RowIndex + 1, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                else
                    spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex + 1);

                e.Handled = true;
            }
            // Escape cancels an edit with EndEdit(false), the same call the cancel button makes.
            // Because it is checked after the branches above, it also works with Ctrl held.
            if (e.KeyCode == Keys.Escape)
            {
                if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
                {
                    spreadsheet.ActiveGrid.CurrentCell.EndEdit(false);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        ///  Method invoked when the formula text box has clicked.
        /// </summary>
        /// <param name="sender">The event parameter.</param>
        /// <param name="e">MouseEvent args.</param>
        private void OnFormulaTextBoxLeftMouseButtonDown(object sender, MouseEventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }
            //Formula range selection update
            if (spreadsheet.AllowFormulaRangeSelection)
            {
                // When mouse selection in formulas is enabled, the controller may claim the click,
                // and the rest of the handler is skipped.
                if (spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
                {
                    if (spreadsheet.FormulaRangeSelectionController.OnFormulaBarLeftButtonDown())
                        return;
                }
            }

            // With one or fewer visible rows or columns, no edit is started from the formula bar;
            // OnFormulaTextBoxGotFocus makes the box read-only in the same case.
            if (spreadsheet.ActiveGrid.ScrollRows.GetVisibleLines().Count <= 1 || spreadsheet.ActiveGrid.ScrollColumns.GetVisibleLines().Count <= 1)
            {
                return;
            }
            // Perform beginedit actions if it try to click in formulabar first time and not in editing state, use for setting readonly property while hiding the rows. 
            spreadsheet.ActiveGrid.ScrollInView(spreadsheet.ActiveGrid.CurrentCell.CellRowColumnIndex);
            // The current cell is scrolled into view and an edit begins if none is running; if
            // BeginEdit refuses, focus is not moved.
            if (!spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                if (!spreadsheet.ActiveGrid.CurrentCell.BeginEdit(false))
                    return;
            }
            
            // Focus moves to the box only once the cell is in edit mode, so typing there edits the
            // cell through the binding set in OnCurrentCellEditing.
            if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                FormulaTextBox.Focus();
            }
        }

        /// <summary>
        /// Method invoked when the formula text box has got the focus.
        /// </summary>
        /// <param name="sender">The event parameter.</param>
        /// <param name="e">Event args.</param>
        private void OnFormulaTextBoxGotFocus(object sender, EventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }
            //Formula range selection update
            if (spreadsheet.AllowFormulaRangeSelection)
            {
                if (spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
                {
                    // After a range-selection navigation to another sheet, the focus handling
                    // below is skipped and the read-only state is left as it was.
                    if (spreadsheet.FormulaRangeSelectionController.IsSheetNavigated)
                        return;
                }
            }

            if (spreadsheet.ActiveGrid.ScrollRows.GetVisibleLines().Count <= 1 || spreadsheet.ActiveGrid.ScrollColumns.GetVisibleLines().Count <= 1)
            {
                FormulaTextBox.ReadOnly = true;
                return;
            }
            // A locked cell on a password-protected sheet makes the box read-only and sends focus
            // back to the grid. Otherwise the box becomes editable and isInFormulabarEditing is
            // set for OnFormulaTextBoxLostFocus.
            if (spreadsheet.ActiveSheet.IsPasswordProtected && spreadsheet.CurrentCellStyle.Locked)
            {
                FormulaTextBox.ReadOnly = true;
                this.spreadsheet.FocusActiveGrid();
            }
            else
            {
                FormulaTextBox.ReadOnly = false;
                isInFormulabarEditing = true;
            }
        }
        /// <summary>
        /// Method invoked on lost of focus by the formula text box.
        /// </summary>
        /// <param name="sender">The event parameter.</param>
        /// <param name="e">Event args.</param>
        private void OnFormulaTextBoxLostFocus(object sender, EventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }

            // When focus leaves during a formula-bar edit that is not yet validated, focus is
            // pulled back once with the text selected, and IsValidating and IsValidated are both
            // set. The next loss of focus then takes the other branch, which clears the flag and
            // IsValidating.
            if (this.isInFormulabarEditing && !spreadsheet.ActiveGrid.CurrentCell.IsValidated && spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                FormulaTextBox.Focus();
                FormulaTextBox.SelectAll();
                spreadsheet.ActiveGrid.CurrentCell.IsValidating = true;
                spreadsheet.ActiveGrid.CurrentCell.IsValidated = true;
            }
            else
            {
                this.isInFormulabarEditing = false;
                spreadsheet.ActiveGrid.CurrentCell.IsValidating = false;
            }
        }

        /// <summary>
        /// Method invoked on click to the end edit button.
        /// </summary>
        /// <param name="sender">The event parameter.</param>
        /// <param name="e">Event args.</param>
        private void EndEditButton_Click(object sender, EventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }

            // Commits through ValidateAndEndEdit, whereas CancelEditButton_Click and Escape call
            // EndEdit(false).
            if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                spreadsheet.ActiveGrid.CurrentCell.ValidateAndEndEdit();
            }
        }

        /// <summary>
        /// Method invoked on click to the Cancel edit button.
        /// </summary>
        /// <param name="sender">The event parameter.</param>
        /// <param name="e">Event args.</param>
        private void CancelEditButton_Click(object sender, EventArgs e)
        {
            if (spreadsheet == null)
            {
                return;
            }

            if (spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                spreadsheet.ActiveGrid.CurrentCell.EndEdit(false);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disose the FormulaBar.
        /// </summary>
        public void Dispose()
        {
            // Runs the disposing path, then suppresses finalization of this control.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #endregion
    }
}
