/*
 * Dialog that creates a workbook- or sheet-scoped named range, or edits an existing one, from the
 * grid's current selection. OnLoaded fills the scope list with "Workbook" and then each sheet in
 * WeltaTro.GridCollection whose worksheet is not password protected. It also builds the refers-to
 * text from the selected ranges and binds the address box to RefersTO. OnApplySettings checks the
 * name, scope and reference, then asks WeltaTro to add or edit the name. When opened from a
 * NameManagerForm, that form is hidden on load, refreshed after apply and shown again when this
 * dialog closes.
 */
using System;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System.Collections.ObjectModel;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Description for NewNameRange.
    /// </summary> 
    [ToolboxItem(false)]
    public class NewNameRangeForm : CommandBaseForm
    { 
        #region Fields
        /// <summary>
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Apply;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox DisplayTextBox;
        private System.Windows.Forms.Label scopeLabel;
        private System.Windows.Forms.ComboBox CmbItem;
        private System.Windows.Forms.Label commentlabel;
        private System.Windows.Forms.Label refersToLabel;
        private System.Windows.Forms.TextBox AddressText;
        /// <summary>
        /// Backing store for RefersTO; OnLoaded appends to it, so it holds the comma-separated
        /// reference list that the address box is bound to.
        /// </summary>
        private string text;
        /// <summary>
        /// Backing store for RangeAddress, the reference put into the address box when editing.
        /// </summary>
        private string _rangetext;
        /// <summary>
        /// Backing store for NamedRangeText; in edit mode it is also the key used to find the
        /// existing name, compared as given without uppercasing.
        /// </summary>
        private string _namedtext;
        private string _scope;
        /// <summary>
        /// When true, OnLoaded prefills the fields and locks the scope, and OnApplySettings edits
        /// instead of adding.
        /// </summary>
        private bool isEditName;
        #endregion
        #region Constructor
        /// <summary>
        /// this constructor used to set default properties
        /// </summary> 
        public NewNameRangeForm()
        {
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion
        #region Overrides
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Initialize Component
        /// <summary>
        /// Lays out the controls; only Cancel gets a DialogResult, and AcceptButton and
        /// CancelButton map Enter and Escape to Apply and Cancel.
        /// </summary>
        private void InitializeComponent() 
        {
            this.Apply = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.nameLabel = new System.Windows.Forms.Label();
            this.DisplayTextBox = new System.Windows.Forms.TextBox();
            this.scopeLabel = new System.Windows.Forms.Label();
            this.CmbItem = new System.Windows.Forms.ComboBox();
            this.commentlabel = new System.Windows.Forms.Label();
            this.refersToLabel = new System.Windows.Forms.Label();
            this.AddressText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.Apply.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.Apply.Location = new System.Drawing.Point(133, 80);
            this.Apply.Name = "OKButton";
            this.Apply.Size = new System.Drawing.Size(75, 23);
            this.Apply.Text = GridResourceWrapper.Ok;
            this.Apply.UseVisualStyleBackColor = true;

            // 
            // CancelButton
            // 
            this.Cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(216, 80);
            this.Cancel.Name = "CloseButton";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = GridResourceWrapper.Cancel;
            this.Cancel.UseVisualStyleBackColor = true;

            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(4, 6);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(38, 13);
            this.nameLabel.TabIndex = 2;
            this.nameLabel.Text = GridResourceWrapper.Name;
            // 
            // nameBox
            // 
            this.DisplayTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.DisplayTextBox.Location = new System.Drawing.Point(65, 6);
            this.DisplayTextBox.Name = "nameBox";
            this.DisplayTextBox.Size = new System.Drawing.Size(226, 20);
            this.DisplayTextBox.TabIndex = 1; 
            // 
            // scopeLabel
            // 
            this.scopeLabel.AutoSize = true;
            this.scopeLabel.Location = new System.Drawing.Point(5, 31);
            this.scopeLabel.Name = "scopeLabel";
            this.scopeLabel.Size = new System.Drawing.Size(41, 13);
            this.scopeLabel.TabIndex = 4;
            this.scopeLabel.Text = GridResourceWrapper.Scope;
            // 
            // scopeComboBox
            // 
            this.CmbItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbItem.FormattingEnabled = true;
            this.CmbItem.Location = new System.Drawing.Point(65, 30);
            this.CmbItem.Name = "scopeComboBox";
            this.CmbItem.Size = new System.Drawing.Size(154, 21);
            this.CmbItem.TabIndex = 5; 
            // 
            // refersToLabel
            // 
            this.refersToLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                       );
            this.refersToLabel.AutoSize = true;
            this.refersToLabel.Location = new System.Drawing.Point(5, 55);
            this.refersToLabel.Name = "refersToLabel";
            this.refersToLabel.Size = new System.Drawing.Size(53, 13);
            this.refersToLabel.TabIndex = 8;
            this.refersToLabel.Text = GridResourceWrapper.Refers_To;
            // 
            // refersToBox
            // 
            this.AddressText.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                         | System.Windows.Forms.AnchorStyles.Right);
            this.AddressText.Location = new System.Drawing.Point(64, 55);
            this.AddressText.Name = "refersToBox";
            this.AddressText.Size = new System.Drawing.Size(227, 20);
            this.AddressText.TabIndex = 9; 
            // 
            // NewName
            // 
            this.AcceptButton = this.Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(301, 105);  
            this.Controls.Add(this.AddressText);
            this.Controls.Add(this.refersToLabel);
            this.Controls.Add(this.CmbItem);
            this.Controls.Add(this.scopeLabel);
            this.Controls.Add(this.DisplayTextBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Apply);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewName";
            this.ResumeLayout(false);
            this.PerformLayout();
        }  
        #endregion
        #region Properties    
        /// <summary>
        ///  Gets and sets the collection type of string.
        /// </summary>
        /// <returns>string observablecollection</returns>
        ObservableCollection<string> Sheetname { get; set; }
        /// <summary>
        /// Set by the caller when opened from a NameManagerForm; OnLoaded hides that form,
        /// OnApplySettings refreshes its binding, and OnFormClosed shows it again and clears this
        /// reference.
        /// </summary>
        internal NameManagerForm NameManagerForm { get; set; }
        /// <summary>
        /// Bound by name ("RefersTO") to the address box's Text in OnLoaded, so renaming this
        /// property breaks that binding; typing in the box writes back here on each change.
        /// </summary>
        public string RefersTO
        {
            get { return this.text; }
            set { this.text = value; }
        }
        public string NamedRangeText
        {
            get { return this._namedtext; }
            set { this._namedtext = value; }
        }
        public string RangeAddress
        {
            get { return this._rangetext; }
            set { this._rangetext = value; }
        }
        public string Scope
        {
            get { return this._scope; }
            set { this._scope = value; }
        }
        public bool IsEditName
        {
            get { return isEditName; }
            set { isEditName = value; }
        }
        #endregion
        #region Internal Methods
       
        /// <summary>
        /// Converts range to Address referstoColumn
        /// </summary>
        /// <param name="range" type="Syncfusion.Windows.Forms.CellGrid.GridRangeInfo">current range in grid</param>
        /// <returns>converted cell reference</returns>
        private string RangeToAddress(Syncfusion.Windows.Forms.CellGrid.GridRangeInfo range)
        {
            // Builds an absolute reference qualified by the active grid's sheet name, after
            // passing the range through GridExcelHelper.GetExpandRange. A single cell gives e.g.
            // "Sheet1!$C$5" when column 3 is labelled C; a larger range adds a second corner from
            // Right and Bottom, e.g. "Sheet1!$A$1:$C$5".
            string refer = null;
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            range = GridExcelHelper.GetExpandRange(range, grid);
            //Check if range lies inside one cell
            if (range.Left == range.Right && range.Top == range.Bottom)
                refer = grid.SheetName + "!$" + GetCellRef(range.Left, range.Top);
            else
                refer = grid.SheetName + "!$" + GetCellRef(range.Left, range.Top) + ":$" + GetCellRef(range.Right, range.Bottom);

            return refer;
        }
        
       /// <summary>
       /// this method used to get cell reference of given column and row
       /// </summary>
       /// <param name="col" type="int">cell has spedifed column</param>
       /// <param name="row" type="int">cell has spedifed row</param>
       /// <returns>Selected cell Reference</returns>
        private string GetCellRef(int col, int row)
        {
            // Returns the column label and row joined by "$" with no leading "$", e.g. "C$5";
            // RangeToAddress adds the leading "$" for each corner.
            return Syncfusion.Windows.Forms.CellGrid.GridRangeInfo.GetAlphaLabel(col) + "$" + row;
        }
        #endregion
        #region Events

       /// <summary>
       /// this method used to show message box if name is already exist.
       /// </summary>
        void DisplayMessageBox()
        {
            // Hides the dialog while the duplicate-name warning shows, clears the name box, then
            // reopens it modally so another name can be entered; Close runs only after that second
            // modal session ends.
            this.Hide();
            WeltaTro.DisplayMessageBox(GridResourceWrapper.NameAlreadyExist, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.DisplayTextBox.Text = string.Empty;
            this.ShowDialog();
            this.Close();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape runs CancelAction and is then still passed to the base handler.
            if (keyData == Keys.Escape)
                CancelAction();
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void WireEvents()
        {
            // Routes the buttons into OnApplySettings and CancelAction; UnWireEvents detaches the
            // same two handlers.
            this.Apply.Click += new EventHandler(Apply_Click);
            this.Cancel.Click += new EventHandler(Cancel_Click);
            base.WireEvents();
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            CancelAction();
        }
        private void Apply_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }
        protected override void UnWireEvents()
        {
            this.Apply.Click -= new EventHandler(Apply_Click);
            this.Cancel.Click -= new EventHandler(Cancel_Click);
            base.UnWireEvents();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Rebinds the manager's grid to WeltaTro.NamedRanges so names added or edited here
            // appear, then shows it and drops the reference so this restore happens once.
            if (this.NameManagerForm != null)
            {
                this.NameManagerForm.NameRangeGrid.DataSource = WeltaTro.NamedRanges;
                this.NameManagerForm.NameRangeGrid.Focus();
                this.NameManagerForm.Show();
                this.NameManagerForm = null;
            }
            base.OnFormClosed(e);
        }
        protected override void OnLoaded()
        {
            if (this.NameManagerForm != null)
                this.NameManagerForm.Hide();
            this.DisplayTextBox.Focus();
            // Insert position for the next sheet; starts at 1 because index 0 is "Workbook", so
            // sheets follow it in GridCollection order.
            int i = 1; 
            this.Sheetname = new ObservableCollection<string>();
            this.Sheetname.Add("Workbook");            
            foreach (SpreadsheetGrid grid in WeltaTro.GridCollection.Values)
            {
                // Sheets whose worksheet is password protected are left out of the scope list.
                if (!WeltaTro.Workbook.Worksheets[grid.SheetName].IsPasswordProtected)
                {
                    this.Sheetname.Insert(i, grid.SheetName);
                    i++;
                }
            }
            this.CmbItem.DataSource = this.Sheetname;
            // Each selected range becomes one reference plus a comma, and the last comma is cut
            // off; ranges A1 and B2:C3 on Sheet1 give "Sheet1!$A$1,Sheet1!$B$2:$C$3".
            foreach (Syncfusion.Windows.Forms.CellGrid.GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                RefersTO += RangeToAddress(range);
                RefersTO += ",";
            }
            RefersTO = RefersTO.Remove(RefersTO.LastIndexOf(','));
            // Clears earlier bindings so that loading again does not add a second binding to Text,
            // which data binding rejects with an exception.
            this.AddressText.DataBindings.Clear();
            this.AddressText.DataBindings.Add("Text", this, "RefersTO",
                true, DataSourceUpdateMode.OnPropertyChanged);
            if (this.IsEditName)
            {
                this.DisplayTextBox.Text = this.NamedRangeText;
                // Setting the address box pushes through the binding, so RefersTO takes the stored
                // address in place of the one built from the selection.
                this.AddressText.Text = this.RangeAddress;
                // Selects the stored scope only when it differs from the current item; the combo
                // is then disabled because EditNamedRange is not given a scope.
                if (this.Scope != null && !this.CmbItem.SelectedValue.ToString().Equals(Scope))
                    this.CmbItem.SelectedItem = this.Scope;
                this.CmbItem.Enabled = false;
            }
            else
            {
                this.DisplayTextBox.Text = string.Empty;
                this.CmbItem.Enabled = true;
            }
            base.OnLoaded();
        } 
        protected override void OnApplySettings()
        {
            // Needs one or more characters other than '<', then "!$", column letters, "$" and row
            // digits 1-9; IsMatch searches anywhere in RefersTO, so one matching reference such as
            // "Sheet1!$A$1" in a list is enough.
            Regex regEx = new Regex("[^<]+?\\!\\$[a-zA-Z]+\\$[1-9]+");
            // An empty name, no selected scope or a reference failing the pattern shows the
            // validation warning, and nothing is added or edited.
            if (string.IsNullOrEmpty(this.DisplayTextBox.Text) || (this.CmbItem.SelectedItem == null || !regEx.IsMatch(RefersTO)))
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.Validation_Edit_NameRanges, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
                // Names are uppercased here, so "Sales" and "SALES" count as the same name in the
                // duplicate check.
                string name = this.DisplayTextBox.Text.ToUpper();
                string scope = this.CmbItem.SelectedItem.ToString();
                try
                {

                    if (IsEditName)
                    {

                        // Finds the existing name by its original text, before the user's edits; n
                        // is null if none matches.
                        IName n = (from i in sheet.Workbook.Names.Cast<IName>() where i.Name.Equals(this.NamedRangeText) select i).FirstOrDefault<IName>();
                        WeltaTro.EditNamedRange(name, this.RefersTO, n);
                    }
                    else if (!sheet.Workbook.Names.Contains(name))
                        WeltaTro.AddNamedRange(name, this.RefersTO, scope);
                    else
                    {
                        DisplayMessageBox();
                    }
                }
                catch
                {
                    // Any exception from adding or editing shows the formula error; in edit mode
                    // the name typed in the box is then removed from the workbook or from the
                    // sheet named by the selected scope.
                    WeltaTro.DisplayMessageBox(GridResourceWrapper.FormulaError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (this.IsEditName)
                    {
                        if (this.CmbItem.SelectedItem.ToString() == "Workbook")
                            WeltaTro.Workbook.Names.Remove(this.DisplayTextBox.Text.ToUpper());

                        else
                            WeltaTro.Workbook.Worksheets[this.CmbItem.SelectedItem.ToString()].Names.Remove(this.DisplayTextBox.Text.ToUpper());
                    }
                }
            }
            // Runs after every apply, valid or not, so the manager's list reflects the current
            // names.
            if (this.NameManagerForm != null)
            {
                this.NameManagerForm.UpdateNameManagerBinding();
            }
            base.OnApplySettings();
        }     
        #endregion
    }
}
