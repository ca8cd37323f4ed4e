using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System.ComponentModel.Design;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Class to represent format as table
    /// </summary>
    [ToolboxItem(false)]
    public class FormatAsTableForm : CommandBaseForm, System.ComponentModel.INotifyPropertyChanged
    {
        private System.ComponentModel.IContainer components;

        private Label formatlabel;
        private TextBox formattextbox;
        private CheckBox formatcheckbox;
        private Button apply;
        private Button cancel;
        private string _text;
        private Syncfusion.XlsIO.IRange _value;
        private Syncfusion.XlsIO.TableBuiltInStyles _tableStyle;
        private bool _isRangeSingleCell;
        private bool _isIntersectCell;
        private bool isValueChanged = false;

        
        /// <summary>
        /// Initializes a new instance of the <see cref="FormatAsTableForm"/> class.
        /// </summary>
        public FormatAsTableForm()
        {
            this.InitializeComponent();
        }
        
         /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.</param>

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        private void InitializeComponent()
        {
           this.formatlabel = new Label();
           this.formattextbox = new TextBox();
           this.formatcheckbox = new CheckBox();
          
            this.apply = new Button();
            this.cancel = new Button();

            this.Size = new Size((int)DpiAware.LogicalToDeviceUnits(250), (int)DpiAware.LogicalToDeviceUnits(160));

            this.formatlabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5), (int)DpiAware.LogicalToDeviceUnits(5));
            this.formatlabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(230), (int)DpiAware.LogicalToDeviceUnits(20));
            this.formatlabel.Text = GridResourceWrapper.FormatAsTableDescription;

            this.formattextbox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(25), (int)DpiAware.LogicalToDeviceUnits(25));
            this.formattextbox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(200), (int)DpiAware.LogicalToDeviceUnits(20));
            this.formattextbox.DataBindings.Add("Text", this, "FormatText", true, DataSourceUpdateMode.OnPropertyChanged);

            this.formatcheckbox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(25), (int)DpiAware.LogicalToDeviceUnits(50));
            this.formatcheckbox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(200), (int)DpiAware.LogicalToDeviceUnits(20));
            this.formatcheckbox.Text = GridResourceWrapper.TableFormat_CheckBoxContent;
            

            this.apply.Location = new Point((int)DpiAware.LogicalToDeviceUnits(70), (int)DpiAware.LogicalToDeviceUnits(85));
            this.apply.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.apply.Text = GridResourceWrapper.Ok;

            this.cancel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(150), (int)DpiAware.LogicalToDeviceUnits(85));
            this.cancel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.cancel.Text = GridResourceWrapper.Cancel;

            this.Controls.Add(formatlabel);

            this.Controls.Add(formattextbox);
            this.Controls.Add(formatcheckbox);
            this.Controls.Add(apply);
            this.Controls.Add(cancel);

           

           
            
        }

        /// <summary>
        /// Gets or sets the format text.
        /// </summary>
        /// <value>The format text.</value>

        public string FormatText
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                OnPropertyChanged("FormatText");
            }
        }
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public Syncfusion.XlsIO.IRange Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Gets or sets the table style.
        /// </summary>
        /// <value>The table style.</value>
        public Syncfusion.XlsIO.TableBuiltInStyles TableStyle
        {
            get
            {
                return _tableStyle;
            }
            set
            {
                _tableStyle = value;
                OnPropertyChanged("TableStyle");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is range single cell.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is range single cell; otherwise, <c>false</c>.
        /// </value>
        public bool IsRangeSingleCell
        {
            get
            {
                return _isRangeSingleCell;
            }
            set
            {
                _isRangeSingleCell = value;
                OnPropertyChanged("IsRangeSingleCell");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is intersect cell.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is intersect cell; otherwise, <c>false</c>.
        /// </value>
        public bool IsIntersectCell
        {
            get
            {
                return _isIntersectCell;
            }
            set
            {
                _isIntersectCell = value;
                OnPropertyChanged("IsIntersectCell");
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the formattextbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        void formattextbox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any key press marks the address as edited. Until then, OnApplySettings uses the
            // Value set by the caller as it stands.
            isValueChanged = true;
        }

        /// <summary>
        /// Handles the Click event of the cancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void cancel_Click(object sender, EventArgs e)
        {
            CancelAction();
        }

        /// <summary>
        /// Handles the Click event of the apply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void apply_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }

        /// <summary>
        /// Processes the command key.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns></returns>

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter applies the settings and marks the key as handled, so it is not passed on to
            // the base handling or the focused button.
            if (keyData == Keys.Return)
            {
                OnApplySettings();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Wires the events.
        /// </summary>
        protected override void WireEvents()
        {
            this.apply.Click += new EventHandler(apply_Click);
            this.cancel.Click += new EventHandler(cancel_Click);
            this.formattextbox.PreviewKeyDown += new PreviewKeyDownEventHandler(formattextbox_PreviewKeyDown);
            
            base.WireEvents();
        }

        /// <summary>
        /// UnWires the events.
        /// </summary>
        protected override void UnWireEvents()
        {
            this.apply.Click -= new EventHandler(apply_Click);
            this.cancel.Click -= new EventHandler(cancel_Click);
            this.formattextbox.PreviewKeyDown -= new PreviewKeyDownEventHandler(formattextbox_PreviewKeyDown);
            base.UnWireEvents();
        }

        /// <summary>
        /// Called when [loaded].
        /// </summary>
        protected override void OnLoaded()
        {
          
            base.OnLoaded();
        }

        /// <summary>
        /// Called when [apply settings].
        /// </summary>
        protected override void OnApplySettings()
        {
            bool isFormat = false;
            if (isValueChanged)
            {
                try
                {
                    // Removing "$" and "=" turns "=$A$1:$C$5" into "A1:C5" before the range
                    // lookup.
                    string value = formattextbox.Text.Replace("$", "").Replace("=", "");
                    if (!value.Contains(":"))
                    {
                        // A single-cell address is split at the letter-to-digit boundary. For
                        // example, "B3" gives ["B","3"] and the range becomes "B3:B4", so the
                        // table spans two rows.
                        string[] rangeAddress = Regex.Split(value, "(?<=\\p{L})(?=\\p{N})");
                        int range2 = Convert.ToInt32(rangeAddress[1]) + 1;
                        this.Value = this.WorkSheet.Range[value + ":" + rangeAddress[0] + range2.ToString()];
                    }
                    else
                        this.Value = this.WorkSheet.Range[value];
                               
                   
                }
                catch
                {
                    // Any parse or lookup failure shows the formula warning and returns with the
                    // dialog still open.
                    WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_TableFormatInvalidFormula, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }
            }
            // The table is created only for a multi-cell address or a range flagged as a single
            // cell, and never when IsIntersectCell is set.
            if ((this.Value.AddressLocal.Contains(":") && !this.IsIntersectCell) || (this.IsRangeSingleCell && !this.IsIntersectCell))
            {
                bool isTransactionOpen = false;
                try
                {
                    // Every push up to CommitTransaction forms a single undo step.
                    WeltaTro.HistoryManager.BeginTransaction("Format Table");
                    isTransactionOpen = true;
                    GridRangeInfo rangeInfo = GridExcelHelper.ConvertExcelRangeToGridRange(this.Value);
                    SpreadsheetGrid grid = WeltaTro.ActiveGrid;
                    string sheetToken = FormulaHelper.GetSheetToken(grid, false);
                    // Each cell is snapshotted before it changes. A cached parsed formula is
                    // recorded and then dropped from ParsedFormulas; otherwise an empty string is
                    // recorded.
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (int i = rangeInfo.Top; i <= rangeInfo.Bottom; i++)
                        {
                            for (int j = rangeInfo.Left; j <= rangeInfo.Right; j++)
                            {
                                string cellAddress = sheetToken + GridRangeInfo.GetAlphaLabel(j) + i.ToString();
                                IRange cell = grid.Worksheet[i, j];
                                string result;
                                if (grid.Spreadsheet.ParsedFormulas.TryGetValue(cellAddress, out result))
                                {
                                    grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cell, this.WeltaTro, result, cellAddress));
                                    grid.Spreadsheet.ParsedFormulas.Remove(cellAddress);
                                }
                                else
                                    grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cell, this.WeltaTro, string.Empty, cellAddress));
                            }
                        }
                    }

                    // When the checkbox is unchecked, the values in the range's top row are
                    // cleared before the table is created.
                    if (!Convert.ToBoolean(formatcheckbox.Checked))
                    {
                        for (int i = rangeInfo.Left; i <= rangeInfo.Right; i++)
                        {
                            grid.Worksheet[rangeInfo.Top, i].Value = null;
                        }
                    }


                    // Covered cells that overlap the range are removed before the table is laid
                    // over it.
                    if (grid.CoveredCells.Ranges.AnyRangeIntersects(rangeInfo))
                        grid.CoveredCells.Clear(rangeInfo);

                    // The selection is cleared here and restored to the same range after the table
                    // exists.
                    grid.SelectionController.ClearSelection();
                    string range = GridExcelHelper.ConvertGridRangeToExcelRange(rangeInfo, WeltaTro.ActiveGrid);
                    IRange value = WorkSheet[range];
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        // The format-table command is pushed before Create, inside the same
                        // transaction as the cell snapshots.
                        WeltaTro.HistoryManager.Push(new HistoryFormatTableCommand(WeltaTro, value, true, TableStyle, true));
                    }
                    // The name starts from the count of tables on the sheet and moves on to the
                    // first one not already used in the workbook.
                    WorkSheet.ListObjects.Create(GetUniqueTableName(), this.Value).BuiltInTableStyle = this.TableStyle;
                    grid.SelectionController.AddSelection(rangeInfo);
                    WeltaTro.HistoryManager.CommitTransaction();
                    isTransactionOpen = false;
                    // The range is repainted only after the transaction is committed.
                    grid.InvalidateCell(rangeInfo, true);
                    isFormat = true;

                }

                catch (Exception)
                {
                    // On failure the open transaction is committed so the snapshots form one undo
                    // step. The dialog closes before the warning is shown.
                    if (isTransactionOpen)
                        WeltaTro.HistoryManager.CommitTransaction();
                    this.Close();
                    WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_TableFormatInvalidRange, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
            else
            {
                this.Close();
                WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_TableFormatInvalidRange, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
            // The dialog closes here only when the table was created.
            if (isFormat)
                this.Close();
            base.OnApplySettings();
        }

        private string GetUniqueTableName()
        {
            int index = WorkSheet.ListObjects.Count + 1;
            while (true)
            {
                string name = "Table" + index.ToString();
                bool isUsed = false;
                foreach (IWorksheet sheet in WorkSheet.Workbook.Worksheets)
                {
                    if (sheet.ListObjects[name] != null)
                        isUsed = true;
                }
                if (!isUsed)
                    return name;
                index++;
            }
        }

      


        #region Property Changed

        /// <summary>
        /// Event to notify property change
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
