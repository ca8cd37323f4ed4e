/*
 * Small dialog that asks whether to act on entire rows or entire columns, and inserts or deletes
 * them by running the matching spreadsheet command. InsertDeleteCells picks the mode. OnLoaded
 * sets the title and header from that mode. OnApplySettings, reached from the OK button, chooses
 * one of four commands from the flag and the checked radio button. Button handlers are attached
 * and removed through the base form's wiring overrides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// An Insert/Delete cells form.
    /// </summary>
    [ToolboxItem(false)]
    public class InsertDeleteCellsForm : CommandBaseForm
    {
        /// <summary>
        /// Designer required member.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button apply;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.RadioButton rowbtn;
        private System.Windows.Forms.RadioButton coulmnbtn;
        private System.Windows.Forms.Label headerlabel;
        private System.Windows.Forms.Panel headerlinepanel;
        /// <summary>
        /// Backing value of InsertDeleteCells; it is false by default, so a caller must set it to
        /// true before the form loads to get insert mode.
        /// </summary>
        private bool _insertDelete;

        /// <summary>
        /// Initializes a new instance of the InsertDeleteCellsForm class.
        /// </summary>
        public InsertDeleteCellsForm()
        {
           InitializeComponent();
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Implementation

        private void InitializeComponent()
        {
            this.apply = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.rowbtn = new System.Windows.Forms.RadioButton();
            this.coulmnbtn = new System.Windows.Forms.RadioButton();
            this.headerlabel = new System.Windows.Forms.Label();
            this.headerlinepanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.apply.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(9), (int)DpiAware.LogicalToDeviceUnits(83));
            this.apply.Name = "OKButton";
            this.apply.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.apply.TabIndex = 0;
            this.apply.Text = GridResourceWrapper.Ok;
            this.apply.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(90), (int)DpiAware.LogicalToDeviceUnits(83));
            this.cancel.Name = "cancelButton";
            this.cancel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.cancel.TabIndex = 1;
            this.cancel.Text = GridResourceWrapper.Cancel;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // Row
            // 
            this.rowbtn.AutoSize = true;
            this.rowbtn.Checked = true;
            this.rowbtn.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(14), (int)DpiAware.LogicalToDeviceUnits(33));
            this.rowbtn.Name = "Row";
            this.rowbtn.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(78), (int)DpiAware.LogicalToDeviceUnits(17));
            this.rowbtn.TabIndex = 2;
            this.rowbtn.TabStop = true;
            this.rowbtn.Text = GridResourceWrapper.EntireRow;
            this.rowbtn.UseVisualStyleBackColor = true;
            // 
            // Coulmn
            // 
            this.coulmnbtn.AutoSize = true;
            this.coulmnbtn.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(14), (int)DpiAware.LogicalToDeviceUnits(56));
            this.coulmnbtn.Name = "Coulmn";
            this.coulmnbtn.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(96), (int)DpiAware.LogicalToDeviceUnits(17));
            this.coulmnbtn.TabIndex = 3;
            this.coulmnbtn.TabStop = true;
            this.coulmnbtn.Text = GridResourceWrapper.EntireColumn;
            this.coulmnbtn.UseVisualStyleBackColor = true;
            // 
            // HeaderLabel
            // 
            this.headerlabel.AutoSize = true;
            this.headerlabel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(12), (int)DpiAware.LogicalToDeviceUnits(9));
            this.headerlabel.Name = "HeaderLabel";
            this.headerlabel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(36), (int)DpiAware.LogicalToDeviceUnits(13));
            this.headerlabel.TabIndex = 4;
            this.headerlabel.Text = GridResourceWrapper.Insert;
            // 
            // HeaderLinePanel
            // 
            this.headerlinepanel.BackColor = System.Drawing.Color.Silver;
            this.headerlinepanel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(53), (int)DpiAware.LogicalToDeviceUnits(15));
            this.headerlinepanel.Name = "HeaderLinePanel";
            this.headerlinepanel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(112), (int)DpiAware.LogicalToDeviceUnits(1));
            this.headerlinepanel.TabIndex = 5;
            // 
            // InsertDeleteRowsColumns
            // 
            this.AcceptButton = this.apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(172), (int)DpiAware.LogicalToDeviceUnits(117));
            this.Controls.Add(this.headerlinepanel);
            this.Controls.Add(this.headerlabel);
            this.Controls.Add(this.coulmnbtn);
            this.Controls.Add(this.rowbtn);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.apply);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertDeleteRowsColumns";
            this.Text = GridResourceWrapper.Insert;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
               
        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether the form inserts (true) or deletes (false) rows or columns.
        /// </summary>
        public bool InsertDeleteCells
        {
            get
            {
                return this._insertDelete;
            }
            set
            {
                this._insertDelete = value;
            }
        }
        #endregion

        #region Event Handler
        private void apply_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.CancelAction();
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Handlers attached here are removed in UnWireEvents, and both overrides call the base
        /// after handling their own buttons.
        /// </summary>
        protected override void WireEvents()
        {
            this.apply.Click += new EventHandler(apply_Click);
            this.cancel.Click += new EventHandler(cancel_Click);
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            this.apply.Click -= new EventHandler(apply_Click);
            this.cancel.Click -= new EventHandler(cancel_Click);
            base.UnWireEvents();
        }

        /// <summary>
        /// The title and header are set here rather than in the constructor, because the
        /// constructor takes no mode and the flag can only be assigned after construction.
        /// </summary>
        protected override void OnLoaded()
        {
            if (InsertDeleteCells)
            {
                Text = GridResourceWrapper.Insert;
                this.headerlabel.Text = GridResourceWrapper.Insert;
            }
            else
            {
                Text = GridResourceWrapper.Delete;
                this.headerlabel.Text = GridResourceWrapper.Delete;
            }
            base.OnLoaded();

        }
        /// <summary>
        /// The row command runs only when the row radio is checked; in any other state the column
        /// command runs. Every command receives null as its parameter.
        /// </summary>
        protected override void OnApplySettings()
        {
            if (InsertDeleteCells)
            {
                if (this.rowbtn.Checked)
                    WeltaTro.Commands.InsertSheetRows.Execute(null);
                else
                    WeltaTro.Commands.InsertSheetColumns.Execute(null);
            }
            else
            {
                if (this.rowbtn.Checked)
                    WeltaTro.Commands.DeleteSheetRows.Execute(null);
                else
                    WeltaTro.Commands.DeleteSheetColumns.Execute(null);
            }
            base.OnApplySettings();
        }

        #endregion
    }
}
