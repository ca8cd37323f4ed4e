/*
 * Lists the workbook's named ranges in a read-only grid bound to WeltaTro.NamedRanges, and lets
 * the user create, edit, delete and re-point them. Selecting a row copies its RefersTo into
 * SelectedAddress, which the bottom text box shows. Typing in that box sets ismodified and enables
 * the apply/cancel picture boxes. Return, the apply box, or a later grid click, filter-button
 * press, new, edit or delete while ismodified is set commits the text through Commit_textValue.
 * That updates the workbook IName, the formula engine and the NamedRanges entry at the grid's
 * current row index, then rebinds the grid. OnLoaded binds the grid before applying protection
 * rules, and handlers attached in WireEvents are detached in UnWireEvents.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.CellGrid;
using System.ComponentModel;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// NAMEMANAGER FORM FOR SPREADSHEET
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class NameManagerForm : CommandBaseForm, INotifyPropertyChanged
    {
        #region Spreadsheet form controls and variables
        /// <summary>
        /// Holds the components created with this container, here the filter context menu, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components; //Represents a container that encapsulates zero or more components. 
        private Button newbutton;
        private Button editbutton;
        private Button deletebutton;
        private Button filterbutton;
        private Button closebutton;
        /// <summary>
        /// The two picture boxes act as cancel and apply buttons through their Click handlers;
        /// UpdatePictureBox enables them together and swaps their images.
        /// </summary>
        private PictureBox canceledit_button;
        private PictureBox endedit_button;
        /// <summary>
        /// Shows SelectedAddress for the selected row; its text is what Commit_textValue saves as
        /// the new reference.
        /// </summary>
        private TextBox editor_textbox;
        private Label refername_label;
        private DataGridView datagridpanel;
        /// <summary>
        /// Attached to filterbutton as its ContextMenuStrip, so it opens on right-click of that
        /// button.
        /// </summary>
        private ContextMenuStrip filter_contextmenu;
        private ToolStripMenuItem clearfilter;
        private ToolStripSeparator toolstrip_separator1;
        private ToolStripMenuItem scopedto_worksheet;
        private ToolStripMenuItem scopedto_workbook;
        private ToolStripSeparator toolstrip_separator2;
        private ToolStripMenuItem nameswith_errors;
        private ToolStripMenuItem nameswithout_errors;
        private ToolStripSeparator toolstrip_separator3;
        private ToolStripMenuItem definednames_menu;
        private ToolStripMenuItem tablenames_menu;
        /// <summary>
        /// Backing field of SelectedAddress; Commit_textValue and UpdateNameRangeReference read it
        /// as the reference to apply.
        /// </summary>
        private string _selectedaddress;
        /// <summary>
        /// Set by any key other than Return in the text box. Commit_textValue clears it after a
        /// save or a decline, but returns before clearing it when the save throws.
        /// </summary>
        private bool ismodified;
        /// <summary>
        /// Recreated on every UpdateNameManagerBinding call, with NamedRanges as its data source.
        /// </summary>
        private BindingSource bindingsource;
        #endregion
        /// <summary>
        /// Create an instance of NameManagerForm. 
        /// </summary>
        public NameManagerForm()  //Use to initialize new instances of the NameManager class.
        {
            InitializeComponent(); //Initialize all the new controls in NameManager.	
        }

        //raise the PropertyChanged event, passing the name of the property whose value has changed.
        void OnPropertyChanged(string propertyName)     //Invokes the handler for the PropertyChanged event, passing the name of the property whose value has changed.
        {
            // Within this class, only the SelectedAddress setter raises this event.
            if (PropertyChanged != null)    //Occurs when a property value changes.
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));  //Notify the listeners that the property value has changed.
            }
        }

        //Notifies clients that a property value has changed when implements the INotifyPropertyChanged interface.
        #region INotifyPropertyChanged Members

        //Occurs when a property value changes.
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        //Release memory eary without waiting for garbage collector.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);    //Releases unmanaged resources and performs other cleanup operations before the NameManager is reclaimed by garbage collection.
        }

        #region Controls intialization
        //Initiallize the controls assciated with the form.
        private void InitializeComponent()  //Initializes all the controls in spreadhseet nameManager.
        {
            this.components = new System.ComponentModel.Container(); 
            this.newbutton = new System.Windows.Forms.Button();
            this.editbutton = new System.Windows.Forms.Button();
            this.deletebutton = new System.Windows.Forms.Button();
            this.filterbutton = new System.Windows.Forms.Button();
            this.closebutton = new System.Windows.Forms.Button();
            this.canceledit_button = new System.Windows.Forms.PictureBox();
            this.endedit_button = new System.Windows.Forms.PictureBox();
            this.editor_textbox = new System.Windows.Forms.TextBox();
            this.refername_label = new System.Windows.Forms.Label();
            this.datagridpanel = new System.Windows.Forms.DataGridView();
            this.filter_contextmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearfilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstrip_separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.scopedto_worksheet = new System.Windows.Forms.ToolStripMenuItem();
            this.scopedto_workbook = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstrip_separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.nameswith_errors = new System.Windows.Forms.ToolStripMenuItem();
            this.nameswithout_errors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstrip_separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.definednames_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.tablenames_menu = new System.Windows.Forms.ToolStripMenuItem();                       
            ((System.ComponentModel.ISupportInitialize)(this.canceledit_button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endedit_button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridpanel)).BeginInit();
            this.filter_contextmenu.SuspendLayout();
            this.SuspendLayout();

            // 
            // newbutton
            // 
            this.newbutton.Location = new System.Drawing.Point(5, 5);
            this.newbutton.Size = new System.Drawing.Size(75, 23);
            this.newbutton.TabIndex = 0;
            this.newbutton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.NewName;
            this.newbutton.UseVisualStyleBackColor = true;

            // 
            // editbutton
            // 
            this.editbutton.Location = new System.Drawing.Point(88, 5);
            this.editbutton.Size = new System.Drawing.Size(75, 23);
            this.editbutton.TabIndex = 3;
            this.editbutton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Edit;
            this.editbutton.UseVisualStyleBackColor = true;

            // 
            // deletebutton
            // 
            this.deletebutton.Location = new System.Drawing.Point(172, 5);
            this.deletebutton.Size = new System.Drawing.Size(75, 23);
            this.deletebutton.TabIndex = 4;
            this.deletebutton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Delete;
            this.deletebutton.UseVisualStyleBackColor = true;

            // 
            // filterbutton
            // 
            this.filterbutton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.filterbutton.ContextMenuStrip = this.filter_contextmenu;
            this.filterbutton.Location = new System.Drawing.Point(465, 5);
            this.filterbutton.Size = new System.Drawing.Size(75, 23);
            this.filterbutton.TabIndex = 5;
            this.filterbutton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Filter;
            this.filterbutton.UseVisualStyleBackColor = true;

            // 
            // closebutton
            // 
            this.closebutton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.closebutton.Location = new System.Drawing.Point(465, 367);
            this.closebutton.Size = new System.Drawing.Size(75, 23);
            this.closebutton.TabIndex = 1;
            this.closebutton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Close;
            this.closebutton.UseVisualStyleBackColor = true;

            // 
            // canceledit_button
            // 
            this.canceledit_button.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.canceledit_button.Location = new System.Drawing.Point(12, 340);
            this.canceledit_button.Size = new System.Drawing.Size(21, 19);
            this.canceledit_button.TabIndex = 5;
            this.canceledit_button.TabStop = false;
            this.canceledit_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // 
            // endedit_button
            // 
            this.endedit_button.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.endedit_button.Location = new System.Drawing.Point(39, 340);
            this.endedit_button.Size = new System.Drawing.Size(21, 19);
            this.endedit_button.TabIndex = 6;
            this.endedit_button.TabStop = false;
            this.endedit_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // 
            // editor_textbox
            // 
            this.editor_textbox.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.editor_textbox.Location = new System.Drawing.Point(66, 340);
            this.editor_textbox.Size = new System.Drawing.Size(474, 20);
            this.editor_textbox.TabIndex = 7;
            this.editor_textbox.DataBindings.Add("Text", this, "SelectedAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // 
            // refername_label
            // 
            this.refername_label.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                         | System.Windows.Forms.AnchorStyles.Right);
            this.refername_label.AutoSize = true;
            this.refername_label.Location = new System.Drawing.Point(12, 311);
            this.refername_label.Size = new System.Drawing.Size(53, 13);
            this.refername_label.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Refers_To;

            // 
            // datagridpanel
            // 
            this.datagridpanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.datagridpanel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridpanel.Location = new System.Drawing.Point(7, 35);
            this.datagridpanel.Size = new System.Drawing.Size(533, 274);
            this.datagridpanel.TabIndex = 6;

            // 
            // filter_contextmenu
            // 
            this.filter_contextmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearfilter,
            this.toolstrip_separator1,
            this.scopedto_worksheet,
            this.scopedto_workbook,
            this.toolstrip_separator2,
            this.nameswith_errors,
            this.nameswithout_errors, 
            this.toolstrip_separator3,
            this.definednames_menu,
            this.tablenames_menu});
            this.filter_contextmenu.Size = new System.Drawing.Size(227, 176);

            //  
            // clearfilter
            // 
            this.clearfilter.Size = new System.Drawing.Size(226, 22);
            this.clearfilter.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ClearFilter;

            // 
            // toolstrip_separator1
            // 
            this.toolstrip_separator1.Size = new System.Drawing.Size(223, 6);

            // 
            // scopedto_worksheet
            // 
            this.scopedto_worksheet.Size = new System.Drawing.Size(226, 22);
            this.scopedto_worksheet.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.NamesScopedtoWorksheet;
            this.scopedto_worksheet.CheckOnClick = true;
            
            // 
            // scopedto_workbook
            // 
            this.scopedto_workbook.Size = new System.Drawing.Size(226, 22);
            this.scopedto_workbook.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.NamesScopedtoWorkbook;
            this.scopedto_workbook.CheckOnClick = true;
            
            // 
            // toolstrip_separator2
            // 
            this.toolstrip_separator2.Size = new System.Drawing.Size(223, 6);

            // 
            // nameswith_errors
            // 
            this.nameswith_errors.Size = new System.Drawing.Size(226, 22);
            this.nameswith_errors.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.NameswithErrors;
            this.nameswith_errors.CheckOnClick = true;
            
            // 
            // nameswithout_errors
            // 
            this.nameswithout_errors.Size = new System.Drawing.Size(226, 22);
            this.nameswithout_errors.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.NameswithoutErrors;
            this.nameswithout_errors.CheckOnClick = true;
            
            // 
            // toolstrip_separator3
            // 
            this.toolstrip_separator3.Size = new System.Drawing.Size(223, 6);

            // 
            // definednames_menu
            // 
            this.definednames_menu.Size = new System.Drawing.Size(226, 22);
            this.definednames_menu.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.DefinedNames;
            this.definednames_menu.CheckOnClick = true;
            
            // 
            // tablenames_menu
            // 
            this.tablenames_menu.Size = new System.Drawing.Size(226, 22);
            this.tablenames_menu.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.TableNames;
            this.tablenames_menu.CheckOnClick = true;
                        
            // 
            // NameManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 396);
            this.Controls.Add(this.datagridpanel);
            this.Controls.Add(this.filterbutton);
            this.Controls.Add(this.refername_label);
            this.Controls.Add(this.editor_textbox);
            this.Controls.Add(this.endedit_button);
            this.Controls.Add(this.canceledit_button);
            this.Controls.Add(this.closebutton);
            this.Controls.Add(this.deletebutton);
            this.Controls.Add(this.editbutton);
            this.Controls.Add(this.newbutton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.canceledit_button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endedit_button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridpanel)).EndInit();
            this.filter_contextmenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Public Interface

        // Gets the index of the selected row in the datagridpanel
        public int DataGrid_SelectedIndex
        {
            get
            {
                // Callers need a current row: CurrentRow is null when the grid has none.
                return this.datagridpanel.CurrentRow.Index; //Gets the row that displays the current edit cell value.
            }
        }


        // Gets or sets the address shown in the refers to text box.
        public string SelectedAddress
        {   
            get
            {                
                return _selectedaddress;
            }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                _selectedaddress = value;   //Sets the selected address value.
                OnPropertyChanged("SelectedAddress");   //Invokes the handler for the PropertyChanged event, passing the name of the property whose value has changed.
            }
        }
        

        /// Gets the cell grid of Namerange.
        public DataGridView NameRangeGrid
        {
            get
            {
                return datagridpanel;
            }
        }

        #endregion

        #region Private Implementation

        //GridSettings
        private void GridSettings() 
        {
            // The grid is display-only, with one full row selected at a time and no user-added
            // rows; changes go through the text box or the NewNameRangeForm dialogs.
            datagridpanel.ReadOnly = true;
            datagridpanel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            datagridpanel.MultiSelect = false;
            datagridpanel.RowHeadersVisible = false;
            datagridpanel.AllowUserToAddRows = false;
            datagridpanel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            datagridpanel.AllowUserToResizeRows = false;
            datagridpanel.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            datagridpanel.CellBorderStyle = DataGridViewCellBorderStyle.None;
            datagridpanel.BorderStyle = BorderStyle.Fixed3D;
            datagridpanel.BackgroundColor = Color.White;
            // Setting a Type as DataSource lets the grid build columns from NameRange's public
            // properties before any data exists; UpdateNameManagerBinding, called next, replaces
            // it with the real collection.
            datagridpanel.DataSource = typeof(ObservableCollection<NameRange>);
            
            //Update the Binding Properties
            UpdateNameManagerBinding();
            //Update RefersTo Text Box.
            UpdateRefersToTextBox();
        }


        //Updating the image of the endedit_button and cancelEdit_button picture boxes.
        private void UpdatePictureBox(bool enable)
        {
            // The apply and cancel boxes always share one enabled state, and their icons switch to
            // match it.
            endedit_button.Enabled = enable;
            canceledit_button.Enabled = enable;
            if (enable)
            {
                // Each call creates new Bitmap objects from the assembly's embedded resource
                // streams; the names must match the embedded resources exactly.
                endedit_button.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.ApplyReference.png"));
                canceledit_button.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.RejectChangesEnable.png"));
            }
            else
            {
                endedit_button.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.ApplyReferenceDisable.png"));
                canceledit_button.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.RejectChangesDisable.png"));
            }
        }

        //Saving the Details Entered in EditorTextBox in the datagridpanel.
        private void Commit_textValue()
        {
            // Reads the first selected row; with MultiSelect off and FullRowSelect this is the
            // single selected row, so a row must be selected before this runs.
            NameRange selectedItem = this.NameRangeGrid.SelectedRows[0].DataBoundItem as NameRange;         
            if (WeltaTro.DisplayMessageBox(GridResourceWrapper.SaveChanges,GridResourceWrapper.Caption,MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk)) //Asks whether the changes made to the reference should be saved.
            {
                try
                {
                    // Any exception from the name lookup or from UpdateNameRangeReference lands in
                    // the catch below.
                    IName name = WeltaTro.Workbook.Names[selectedItem.Name]; //Gets the name that is used for this nameRange.                                        
                    UpdateNameRangeReference(name, selectedItem); //Updates the namerange with the modified reference.
                }
                catch
                {
                    // On failure the warning is shown and the text box reverts to the stored
                    // reference. Because of the early return, ismodified, the picture boxes and
                    // NamedRanges are left as they were.
                    WeltaTro.DisplayMessageBox(GridResourceWrapper.Validation_Edit_NameRanges_Refers_To, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);                                
                    this.SelectedAddress = selectedItem.RefersTo;
                    return;
                }                
                UpdatePictureBox(false);
            }
            else
            {
                // Declining restores the stored reference; the NamedRanges entry below is still
                // rewritten, carrying that unchanged value.
                SelectedAddress = selectedItem.RefersTo;
            }
            this.ismodified = false;
            if (this.DataGrid_SelectedIndex > -1)//If any item in the datagridpanel is selected.
            {
                // A new NameRange replaces the bound item instead of being changed in place,
                // copying Name and Scope and taking the committed SelectedAddress.
                selectedItem = new NameRange { Name = selectedItem.Name, RefersTo = this.SelectedAddress, Scope = selectedItem.Scope };
            }
            // This writes back by grid row index. It assumes the grid rows are in the same order
            // as WeltaTro.NamedRanges.
            this.WeltaTro.NamedRanges[this.DataGrid_SelectedIndex] = selectedItem;
            // Rebinding to the list makes the grid show the replaced item. This replaces the
            // BindingSource set by UpdateNameManagerBinding with the collection itself.
            this.NameRangeGrid.DataSource = this.WeltaTro.NamedRanges;
            // The formula bar's name box is told to update after the name's reference changes.
            WeltaTro.FormulaBar.UpdateNameBox();
            this.NameRangeGrid.Focus();
        }
        private void UpdateNameRangeReference(IName name, NameRange selectedItem)
        {
            // Starts from the sheet the name currently points at; an address with a sheet part
            // switches to that sheet below.
            IWorksheet worksheet = name.RefersToRange.Worksheet;
            // Example: "='Sheet 2'!$A$1:$B$3" becomes "'Sheet 2'!$A$1:$B$3", splits at '!' into
            // "'Sheet 2'" and "$A$1:$B$3", and the quotes are then dropped, so the sheet lookup
            // uses "Sheet 2". Every '=' is removed, not only a leading one. "=$C$5" gives one part
            // and keeps the current sheet.
            string address = SelectedAddress.ToString().Replace("=", "");
            string[] selectedSheet = address.Split('!');
            selectedSheet[0] = selectedSheet[0].Replace("'", "");
            if (selectedSheet.Length > 1)
            {
                // An address such as "!A1" has an empty sheet part and resolves against the
                // workbook's active sheet.
                if (string.IsNullOrEmpty(selectedSheet[0]))
                {
                    worksheet = worksheet.Workbook.ActiveSheet;
                }
                else
                {
                    //Getting the worksheet named in the address.
                    worksheet = worksheet.Workbook.Worksheets[selectedSheet[0].ToString()];
                }
            }
            // The old range is captured before reassignment, so its top-left cell label can go to
            // OnDeletingNameRange and that cell can be repainted afterwards.
            IRange oldRange = name.RefersToRange;
            // Only the first cell (Row, Column) of the old range becomes the reference string,
            // even when the range spans several cells.
            string oldRangeName = FormulaHelper.GetCellReference(WeltaTro.ActiveGrid, oldRange.Row, oldRange.Column);
            // The full address, including any quoted sheet prefix, is passed to Range on the
            // chosen worksheet.
            IRange newValue = worksheet.Range[address];
            // The IName gets the address without '=', while the formula engine below receives
            // SelectedAddress as typed.
            name.Value = address;
            name.RefersToRange = newValue;
            //set the modified refers to to formula engine.  
            this.WeltaTro.ActiveGrid.FormulaEngine.AddNamedRange(selectedItem.Name, this.SelectedAddress, selectedItem.Scope.ToString());
            //Update the formulas that used the old reference.
            FormulaHelper.OnDeletingNameRange(this.WeltaTro, oldRangeName);
            // Only the old range's top-left cell is invalidated.
            this.WeltaTro.ActiveGrid.InvalidateCell(new GridRangeInfo(oldRange.Row, oldRange.Column),true);
        }
        //Checking for the filters applied to datasource.
        private bool AllFilter(object filter)
        {
            NameRange data = filter as NameRange;
            if (scopedto_workbook.Checked)
            {
                if (nameswith_errors.Checked)
                {
                    return (data.Scope == "Workbook" && data.RefersTo.Contains("#REF"));
                }
                else if (nameswithout_errors.Checked)
                {
                    return (data.Scope == "Workbook" && !data.RefersTo.Contains("#REF"));
                }
                else
                {
                    return (data.Scope == "Workbook");
                }
            }
            else if (scopedto_worksheet.Checked)
            {
                if (nameswith_errors.Checked)
                {
                    return (data.Scope != "Workbook" && data.RefersTo.Contains("#REF"));
                }
                else if (nameswithout_errors.Checked)
                {
                    return (data.Scope != "Workbook" && !data.RefersTo.Contains("#REF"));
                }
                else
                {
                    return (data.Scope != "Workbook");
                }
            }
            else
            {
                if (nameswith_errors.Checked)
                {
                    if (scopedto_workbook.Checked)
                        return (data.RefersTo.Contains("#REF") && data.Scope == "Workbook");
                    else if (scopedto_worksheet.Checked)
                        return (data.RefersTo.Contains("#REF") && data.Scope != "Workbook");
                    else
                        return (data.RefersTo.Contains("#REF"));
                }
                else if (nameswithout_errors.Checked)
                {
                    if (scopedto_workbook.Checked)
                        return (!data.RefersTo.Contains("#REF") && data.Scope == "Workbook");
                    else if (scopedto_worksheet.Checked)
                        return (!data.RefersTo.Contains("#REF") && data.Scope != "Workbook");
                    else
                        return (!data.RefersTo.Contains("REF"));
                }
                else
                {
                    return true;
                }
            }
        }
        // Called when the form is loaded.
        protected override void OnLoaded()
        {
            // GridSettings must run first: it binds the grid and fills the text box before the
            // protection checks below disable controls. The apply/cancel boxes start disabled
            // because nothing has been edited yet.
            this.GridSettings();
            this.UpdatePictureBox(false);
            this.ApplyFilter();

            // Cell protection, window protection or a password on the active sheet blocks editing
            // and deleting. These overrides come after the enabling done in
            // UpdateNameManagerBinding, so they win.
            if (this.WeltaTro.Workbook.IsCellProtection || this.WeltaTro.Workbook.IsWindowProtection || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                this.editbutton.Enabled = false;
                UpdatePictureBox(false);
                this.deletebutton.Enabled = false;
                this.editor_textbox.Enabled = false;
                this.refername_label.Enabled = false;
            }

            // Only a password-protected active sheet also blocks creating new names.
            if (this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                this.newbutton.Enabled = false;
            }

            this.Text = GridResourceWrapper.NameManager;
            // AllowUserToAddRows is off, so Rows.Count counts data rows; focus moves to the grid
            // only when there are at least two names.
            if (this.NameRangeGrid.Rows.Count > 1)
            {
                NameRangeGrid.Focus();
            }
            base.OnLoaded();
        }

        protected override void WireEvents()
        {
        
            // Every handler attached here has a matching removal in UnWireEvents; a handler added
            // here and not removed there stays attached.
            newbutton.Click += new System.EventHandler(NewButton_Click);
            editbutton.Click += new System.EventHandler(EditButton_Click);
            deletebutton.Click += new System.EventHandler(DeleteButton_Click);
            filterbutton.MouseDown += new MouseEventHandler(FilterButton_MouseDown);
            clearfilter.Click += new System.EventHandler(ClearFilter_Click);
            scopedto_workbook.Click += new System.EventHandler(ScopedtoWorkbook_Click);
            scopedto_worksheet.Click += new System.EventHandler(ScopedtoWorksheet_Click);
            nameswith_errors.Click += new System.EventHandler(NameswithErrors_Click);
            nameswithout_errors.Click += new System.EventHandler(NameswithoutErrors_Click);
            datagridpanel.MouseDown += new MouseEventHandler(NameRanges_MouseDown);
            datagridpanel.MouseDoubleClick += new MouseEventHandler(NameRanges_MouseDoubleClick);
            datagridpanel.SelectionChanged += new System.EventHandler(NameRanges_SelectionChanged);
            editor_textbox.PreviewKeyDown += new PreviewKeyDownEventHandler(Editor_PreviewKeyDown);
            editor_textbox.TextChanged += new System.EventHandler(Editor_TextChanged);
            closebutton.Click += new System.EventHandler(CloseButton_Click);
            endedit_button.Click += new System.EventHandler(EndEditButton_Click);
            canceledit_button.Click += new System.EventHandler(CancelEditButton_Click);
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            // A new delegate instance detaches the earlier one, because C# delegates compare equal
            // by target and method.
            newbutton.Click -= new System.EventHandler(NewButton_Click);
            editbutton.Click -= new System.EventHandler(EditButton_Click);
            deletebutton.Click -= new System.EventHandler(DeleteButton_Click);
            filterbutton.MouseDown -= new MouseEventHandler(FilterButton_MouseDown);
            clearfilter.Click -= new System.EventHandler(ClearFilter_Click);
            scopedto_workbook.Click -= new System.EventHandler(ScopedtoWorkbook_Click);
            scopedto_worksheet.Click -= new System.EventHandler(ScopedtoWorksheet_Click);
            nameswith_errors.Click -= new System.EventHandler(NameswithErrors_Click);
            nameswithout_errors.Click -= new System.EventHandler(NameswithoutErrors_Click);
            datagridpanel.MouseDown -= new MouseEventHandler(NameRanges_MouseDown);
            datagridpanel.MouseDoubleClick -= new MouseEventHandler(NameRanges_MouseDoubleClick);
            datagridpanel.SelectionChanged -= new System.EventHandler(NameRanges_SelectionChanged);
            editor_textbox.PreviewKeyDown -= new PreviewKeyDownEventHandler(Editor_PreviewKeyDown);
            editor_textbox.TextChanged -= new System.EventHandler(Editor_TextChanged);
            closebutton.Click -= new System.EventHandler(CloseButton_Click);
            endedit_button.Click -= new System.EventHandler(EndEditButton_Click);
            canceledit_button.Click -= new System.EventHandler(CancelEditButton_Click);
            base.UnWireEvents();
        }
        #region Event Handler
        //Editor_textbox
        private void Editor_TextChanged(object sender, EventArgs e)
        {
        if (editor_textbox.Text != null)
            {
                // Copying each text change into SelectedAddress keeps the value Commit_textValue
                // reads in step with what is typed.
                SelectedAddress = editor_textbox.Text;  //Gets or sets the address shown in the refers to text box.
            }
        }
        //Cancel all the changes done to the NameRange.
        private void CancelEditButton_Click(object sender, EventArgs e)
        {
            // Reverts the text box to the current row's stored reference, looked up in NamedRanges
            // by grid row index; the TextChanged handler then copies it back into SelectedAddress.
            if (WeltaTro.NamedRanges[DataGrid_SelectedIndex] != null)
            { 
                editor_textbox.Text = WeltaTro.NamedRanges[DataGrid_SelectedIndex].RefersTo;
            }
            UpdatePictureBox(false);
        }

        //End editing the NameRange.
        private void EndEditButton_Click(object sender, EventArgs e)
        {
            // Commit_textValue asks whether to save and rebinds the grid's data source; EndEdit
            // and Refresh then redraw the grid against the new list.
            this.Commit_textValue();
            UpdatePictureBox(false);
            this.datagridpanel.EndEdit();
            this.datagridpanel.Refresh();
        }

        //Close the current NameManager dialog.
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing does not call Commit_textValue, even when ismodified is set.
            CancelAction();
        }

        //Editor_PreviewKeyDown
        private void Editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown fires before the key reaches the text box, so SelectedAddress here
            // holds the text without the key just pressed; TextChanged brings it up to date
            // afterwards.
            if (editor_textbox.Text != null)
            {
                SelectedAddress = editor_textbox.Text;
            }            
            // Escape moves focus to the grid and restores the row's stored reference, looked up in
            // NamedRanges by the current row index.
            if (e.KeyCode == Keys.Escape)
            {   
                datagridpanel.Focus();
                editor_textbox.Text = this.WeltaTro.NamedRanges[this.DataGrid_SelectedIndex].RefersTo;
                UpdatePictureBox(false);
            }
            // Return commits at once, which shows the save question.
            if(e.KeyCode == Keys.Return)
            {                
                this.Commit_textValue();
                datagridpanel.Focus();
                UpdatePictureBox(false);
            }
            else
            {
                // Any key other than Return, including arrows and modifier keys, marks the text as
                // modified and enables the apply/cancel boxes.
                ismodified = true;
                UpdatePictureBox(true);
            }
        }

        //NameRanges_SelectionChanged
        void NameRanges_SelectionChanged(object sender, EventArgs e)
        {
            UpdateRefersToTextBox();
        }

        //Update the RefersTo Text Box.
        void UpdateRefersToTextBox()
        {
            // Guards against an empty grid or list before NamedRanges is indexed by the grid row
            // index; that lookup needs both to be in the same order.
            if (datagridpanel.CurrentRow != null && datagridpanel.CurrentRow.Index >= 0 && WeltaTro.NamedRanges.Count > 0)
            {
                NameRange selectedItem = WeltaTro.NamedRanges[this.NameRangeGrid.CurrentRow.Index];
                SelectedAddress = selectedItem.RefersTo;         
                // Rebinding on each selection change replaces the binding from
                // InitializeComponent, which had formatting on and OnPropertyChanged update mode,
                // with a plain binding to SelectedAddress using the default settings.
                editor_textbox.DataBindings.Clear();             //Remove all the data bindings of the editor_textbox.
                editor_textbox.DataBindings.Add("Text", this, "SelectedAddress");
                // A name scoped to a password-protected sheet disables editing and deleting; Scope
                // is used directly as the worksheet name for the lookup.
                if (WeltaTro != null && selectedItem.Scope != "Workbook" && WeltaTro.Workbook.Worksheets[selectedItem.Scope].IsPasswordProtected)
                {
                    this.editbutton.Enabled = false;
                    UpdatePictureBox(false);
                    this.deletebutton.Enabled = false;
                    this.editor_textbox.Enabled = false;
                }
            }
        }

        private void NameRanges_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the same NewNameRangeForm in edit mode as the Edit button, prefilled from the
            // selected row. It hides this form and shows the dialog owned by WeltaTro rather than
            // by this form.
            if (datagridpanel.SelectedRows!=null && datagridpanel.SelectedRows.Count>0)
            {
                NewNameRangeForm newNameRangeFormForm = new NewNameRangeForm();
                newNameRangeFormForm.WeltaTro = this.WeltaTro;
                newNameRangeFormForm.NameManagerForm = this;
                newNameRangeFormForm.NamedRangeText = (datagridpanel.SelectedRows[0].DataBoundItem as NameRange).Name;
                newNameRangeFormForm.RangeAddress = (datagridpanel.SelectedRows[0].DataBoundItem as NameRange).RefersTo;
                newNameRangeFormForm.Scope = (datagridpanel.SelectedRows[0].DataBoundItem as NameRange).Scope;
                newNameRangeFormForm.IsEditName = true;
                this.Hide();
                newNameRangeFormForm.ShowDialog(this.WeltaTro);
            }
        }

        private void NameRanges_MouseDown(object sender, MouseEventArgs e)
        {
            // A pending text edit is committed before the grid takes focus.
            if(ismodified)
            {
                this.Commit_textValue();                
            }
            this.datagridpanel.Focus();
        }
        //NameswithoutErrors_Click 
        private void NameswithoutErrors_Click(object sender, EventArgs e)
        {
            // The with-errors and without-errors items exclude each other: checking one unchecks
            // the other. The two scope items below work the same way.
            nameswith_errors.Checked = false;
            this.ApplyFilter();
        }

        //NameswithErrors_Click 
        private void NameswithErrors_Click(object sender, EventArgs e)
        {
            this.nameswithout_errors.Checked = false;
            this.ApplyFilter();
        }

        //ScopedtoWorksheet_Click 
        private void ScopedtoWorksheet_Click(object sender, EventArgs e)
        {
            this.scopedto_workbook.Checked = false;
            this.ApplyFilter();
        }

        //ScopedtoWorkbook_Click
        private void ScopedtoWorkbook_Click(object sender, EventArgs e)
        {
            this.scopedto_worksheet.Checked = false;
            this.ApplyFilter();
        }

        //ApplyFilter 
        internal void ApplyFilter()
        {
        }

        //ClearFilter_Click 
        private void ClearFilter_Click(object sender, EventArgs e)
        {
            // Unchecks all six checkable items in the filter menu before the filter is reapplied.
            scopedto_workbook.Checked = false;
            scopedto_worksheet.Checked = false;
            nameswith_errors.Checked = false;
            nameswithout_errors.Checked = false;
            definednames_menu.Checked = false;
            tablenames_menu.Checked = false;

            this.ApplyFilter();
        }

        //FilterButton_MouseDown 
        private void FilterButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The filter menu opens on right-click through the button's ContextMenuStrip; a
            // pending edit is committed on a press of any mouse button.
            if(ismodified)
            {
                this.Commit_textValue();                
            }
        }

        //DeleteButton_Click 
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if(ismodified)
            {
                this.Commit_textValue();
            }
            // Nothing is deleted unless a row is selected.
            if (this.datagridpanel.SelectedRows.Count > 0)
            {
                NameRange selectedItem = this.datagridpanel.SelectedRows[0].DataBoundItem as NameRange;
                if (this.WeltaTro.DisplayMessageBox(GridResourceWrapper.DeleteNameRange + selectedItem.Name + "?", GridResourceWrapper.Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))//Shows a confirmation message box to delete the selected named range in the grid.
                {
                    // The workbook name is found by exact, case-sensitive string comparison;
                    // FirstOrDefault yields null when no name matches.
                    IName name = this.WeltaTro.Workbook.Names.Cast<IName>().FirstOrDefault(i => i.Name.Equals(selectedItem.Name));
                    this.WeltaTro.DeleteNamedRange(name);
                    //Clear the RefersTo Textbox.
                    this.SelectedAddress = null;
                }
                // The active cell is repainted and the grid rebound whether or not the user
                // confirmed the deletion.
                this.WeltaTro.ActiveGrid.InvalidateCell(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, true);
                UpdateNameManagerBinding();
            }
        }

        //EditButton_Click 
        private void EditButton_Click(object sender, EventArgs e)
        {
            if(ismodified)
            {
                this.Commit_textValue();
            }
                       
            // Same prefilled edit dialog as a double-click, but it gets the Edit Name title and is
            // shown owned by this form, which stays visible.
            NewNameRangeForm editnameRangeForm = new NewNameRangeForm();
            editnameRangeForm.WeltaTro = this.WeltaTro;
            editnameRangeForm.NameManagerForm = this;
            editnameRangeForm.NamedRangeText = (datagridpanel.SelectedRows[0].DataBoundItem as NameRange).Name;
            editnameRangeForm.RangeAddress = (datagridpanel.SelectedRows[0].DataBoundItem as NameRange).RefersTo;
            editnameRangeForm.Scope = (datagridpanel.SelectedRows[0].DataBoundItem as NameRange).Scope;
            editnameRangeForm.IsEditName = true;
            editnameRangeForm.Text = GridResourceWrapper.EditName;
            editnameRangeForm.ShowDialog(this);
        }

        //NewButton_Click 
        private void NewButton_Click(object sender, EventArgs e)
        {
            if (ismodified)
            {
                this.Commit_textValue();
            }

            // The new-name dialog receives only the back reference and its title: no name, address
            // or scope is prefilled.
            NewNameRangeForm newNameRangeForm = new NewNameRangeForm();
            newNameRangeForm.WeltaTro = this.WeltaTro;
            newNameRangeForm.NameManagerForm = this;
            newNameRangeForm.Text = GridResourceWrapper.NewNameRange;
            newNameRangeForm.ShowDialog(this);
        }
        #endregion

        #region Helper method
        /// <summary>
        /// Returns the displayed value of the range a name points to. A one-row range gives the
        /// text of its top-left cell, a taller range gives a brace list of quoted cell texts, and a
        /// name with no range gives "#REF!".
        /// </summary>
        internal String ComputeValue(IName name)
        {
            string refersto = string.Empty;
            if (name.RefersToRange != null)
            {
                GridRangeInfo gridRangeInfo = GridExcelHelper.ConvertExcelRangeToGridRange(name.RefersToRange);
                int rowstart = gridRangeInfo.Top;
                int endrow = gridRangeInfo.Bottom;
                int rowheight = gridRangeInfo.Height;
                int startcol = gridRangeInfo.Left;
                int endcol = gridRangeInfo.Right;
                // Example: a name on A1:B2 showing 1, 2, 3, 4 gives {"1","2","3","4",}, read row
                // by row with each value quoted and followed by a comma, including the last. A
                // one-row range such as A1:C1 gives only A1's text.
                if (rowheight > 1)
                {
                    refersto = "{";
                    for (int row = rowstart; row <= endrow; row++)
                    {
                        for (int col = startcol; col <= endcol; col++)
                        {
                            // The formula engine's cell field is set to each cell's column letters
                            // plus row number before that cell's display text is read.
                            WeltaTro.ActiveGrid.FormulaEngine.cell = GridRangeInfo.GetAlphaLabel(col) + row.ToString();
                            refersto = refersto + "\"" + WeltaTro.ActiveGrid.Model.GetDisplayText(row, col) + "\",";
                        }
                    }

                    // Inserting at Length appends the closing brace after the trailing comma.
                    refersto = refersto.Insert(refersto.Length, "}");
                }
                else
                {
                    refersto = WeltaTro.ActiveGrid.Model.GetDisplayText(rowstart, startcol);
                }
                return refersto;
            }
            else
            {
                return "#REF!";
            }
        }

        //UpdateNameManagerBinding 
		internal void UpdateNameManagerBinding()
        {
            // The delete and edit buttons, the text box and the label are enabled only when at
            // least one named range exists.
            if (WeltaTro.NamedRanges.Count > 0)
            {
                this.deletebutton.Enabled = true;
                this.editbutton.Enabled = true;
                this.editor_textbox.Enabled = true;
                this.deletebutton.Enabled = true;
                this.refername_label.Enabled = true;
            }
            else
            {
                this.deletebutton.Enabled = false;
                this.editbutton.Enabled = false;
                this.editor_textbox.Enabled = false;
                this.deletebutton.Enabled = false;
                this.refername_label.Enabled = false;
            }
            //name column Data bind implementation
            this.datagridpanel.DataBindings.Clear(); //Remove all the data bindings of the datagridpanel.
            // A fresh BindingSource over NamedRanges is created on every call. It replaces the
            // grid's previous data source, whether that is the Type set in GridSettings or the
            // list set by Commit_textValue.
            bindingsource = new BindingSource();//Represents a collection of objects to be bound to Name and RefersTo column in datagridview.
            bindingsource.DataSource = WeltaTro.NamedRanges; //Name Column gets the value from NamedRanges collection.
            this.datagridpanel.DataSource = bindingsource;
            this.datagridpanel.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }
        #endregion
        #endregion
    }
}
