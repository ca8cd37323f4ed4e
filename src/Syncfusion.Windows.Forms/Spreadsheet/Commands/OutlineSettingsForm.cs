/*
 * Dialog for a worksheet's outline direction: whether summary rows sit below their details and
 * summary columns to their right. The caller sets IsSummaryRowBelow and IsSummaryColumnAtRight,
 * and OnLoaded copies them into the two check boxes. OnApplySettings writes the check box states
 * to WorkSheet.PageSetup and then calls WeltaTro.SetGroupingSettings. The two properties are only
 * read on load; applying does not write back to them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Description for Outline Settings.
    /// </summary> 
    [ToolboxItem(false)]
    public class OutlineSettingsForm : CommandBaseForm
    {
        #region Fields
        /// <summary>
        /// Required designer variable.
        /// </summary> 
        private bool isSummaryRowBelow;
        /// <summary>
        /// Initial state for columncheckbox, read only in OnLoaded.
        /// </summary>
        private bool isSummaryColumnAtRight;

        private IContainer components;
        private System.Windows.Forms.Label directionlabel;
        private System.Windows.Forms.Label separatorlabel;
        private System.Windows.Forms.CheckBox rowcheckbox;
        private System.Windows.Forms.CheckBox columncheckbox;
        private System.Windows.Forms.Button OkButton;
        /// <summary>
        /// This field shares its name with Form.CancelButton, so inside this class the name refers
        /// to this button, not the form property.
        /// </summary>
        private System.Windows.Forms.Button CancelButton;         
        #endregion
        #region Constructor
       /// <summary>
       /// this constructor used to set default properties
       /// </summary>
        public OutlineSettingsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        } 
        #endregion
        #region Properties
        /// <summary>
        /// Hidden from designer serialization so the designer does not write this runtime value
        /// into layout code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSummaryRowBelow
        {
            get
            {
                return this.isSummaryRowBelow;
            }
            set
            {
                this.isSummaryRowBelow = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSummaryColumnAtRight
        {
            get
            {
                return this.isSummaryColumnAtRight;
            }
            set
            {
                this.isSummaryColumnAtRight = value;
            }
        } 
        #endregion
        #region Events
        protected override void WireEvents()
        {
            this.OkButton.Click += new EventHandler(OkButton_Click);
            this.CancelButton.Click += new EventHandler(CancelButton_Click);
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            this.OkButton.Click -= new EventHandler(OkButton_Click);
            this.CancelButton.Click -= new EventHandler(CancelButton_Click);
            base.UnWireEvents();
        }


        protected override void OnLoaded()
        {

            // The check boxes show the properties as set before loading; later changes to the
            // properties are not reflected.
            if (this.IsSummaryRowBelow == true)
                this.rowcheckbox.Checked = true;
            else
                this.rowcheckbox.Checked = false;

            if (this.IsSummaryColumnAtRight == true)
                this.columncheckbox.Checked = true;
            else
                this.columncheckbox.Checked = false;

            base.OnLoaded();
        } 
        protected override void OnApplySettings()
        {
            // Writes the check box states, not the properties, to the sheet's page setup before
            // grouping is refreshed.
            WorkSheet.PageSetup.IsSummaryRowBelow = this.rowcheckbox.Checked;
            WorkSheet.PageSetup.IsSummaryColumnRight = this.columncheckbox.Checked;
            WeltaTro.SetGroupingSettings(true);
            base.OnApplySettings();
        } 
        /// <summary>
        /// Adds nothing to the base cancel behaviour.
        /// </summary>
        protected override void CancelAction()
        {

            base.CancelAction();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            CancelAction();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// this method used to initialize the instances
        /// </summary> 
        private void InitializeComponent()
        {
            this.directionlabel = new System.Windows.Forms.Label();
            this.separatorlabel = new System.Windows.Forms.Label();
            this.rowcheckbox = new System.Windows.Forms.CheckBox();
            this.columncheckbox = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(300F), (int)DpiAware.LogicalToDeviceUnits(148F));
            this.Text = GridResourceWrapper.Settings;

            // 
            // directionlabel
            // 
            this.directionlabel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(5F), (int)DpiAware.LogicalToDeviceUnits(10F));
            this.directionlabel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(55F), (int)DpiAware.LogicalToDeviceUnits(20F));
            this.directionlabel.Text = GridResourceWrapper.Direction;
            // 
            // separatorlabel
            // 
            this.separatorlabel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(50F), (int)DpiAware.LogicalToDeviceUnits(15F));
            this.separatorlabel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(205F), (int)DpiAware.LogicalToDeviceUnits(2F));
            this.separatorlabel.BorderStyle = BorderStyle.Fixed3D;
            // 
            // rowcheckbox
            // 
            this.rowcheckbox.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(5F), (int)DpiAware.LogicalToDeviceUnits(30F));
            this.rowcheckbox.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(250F), (int)DpiAware.LogicalToDeviceUnits(20F));
            this.rowcheckbox.Text = GridResourceWrapper.IsSummaryRowBelow;
            // 
            // columncheckbox
            // 
            this.columncheckbox.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(5F), (int)DpiAware.LogicalToDeviceUnits(50F));
            this.columncheckbox.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(250F), (int)DpiAware.LogicalToDeviceUnits(20F));
            this.columncheckbox.Text = GridResourceWrapper.IsSummaryColumnAtRight;
            // 
            // OKButton
            // 
            this.OkButton.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(105F), (int)DpiAware.LogicalToDeviceUnits(80F));
            this.OkButton.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(75F), (int)DpiAware.LogicalToDeviceUnits(23F));
            this.OkButton.Text = GridResourceWrapper.Ok;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(185F), (int)DpiAware.LogicalToDeviceUnits(80F));
            this.CancelButton.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(75F), (int)DpiAware.LogicalToDeviceUnits(23F));
            this.CancelButton.Text = GridResourceWrapper.Cancel;
            // 
            // OutlineSettingsForm
            // 
            this.Controls.Add(this.directionlabel);
            this.Controls.Add(this.separatorlabel);
            this.Controls.Add(this.rowcheckbox);
            this.Controls.Add(this.columncheckbox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
        } 
        #endregion
        #endregion
        #region Override Methods
        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <returns>
        /// true if the character was processed by the control; otherwise false.
        /// </returns>    
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter applies the settings unless a button has focus, where the button's own click
            // handles the key and a second apply is avoided; the key still goes to the base
            // handler afterward.
            if (keyData == Keys.Return && !this.OkButton.Focused && !this.CancelButton.Focused)
                OnApplySettings();
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
