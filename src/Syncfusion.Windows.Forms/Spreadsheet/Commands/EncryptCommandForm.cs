using System;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Class to represent the Encryption form
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class EncryptCommandForm : CommandBaseForm
	{
        #region Fields 

        private System.ComponentModel.IContainer components;

        private GroupBox groupbox;
        private Label header_passlabel;
        private TextBox pass_textbox;
        private Label footer_label;
        private Button apply;
        private Button cancel;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EncryptCommandForm"/> class.
        /// </summary>
        public EncryptCommandForm()
        {
            this.InitializeComponent();
        }

        #endregion        
        
        #region Dispose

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

		#endregion

		#region InitializeComponent

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
			this.groupbox = new GroupBox();
            this.header_passlabel = new Label();
            this.pass_textbox = new TextBox();
            this.footer_label = new Label();		
            this.apply = new Button();
            this.cancel = new Button();

            this.Size = new Size((int)DpiAware.LogicalToDeviceUnits(330), (int)DpiAware.LogicalToDeviceUnits(207));
			this.Text = GridResourceWrapper.EncryptDocument;

            this.groupbox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5), (int)DpiAware.LogicalToDeviceUnits(5));
            this.groupbox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(305), (int)DpiAware.LogicalToDeviceUnits(130));
			this.groupbox.Text = GridResourceWrapper.EncryptDescription;

            this.header_passlabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(10), (int)DpiAware.LogicalToDeviceUnits(20));
            this.header_passlabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(280), (int)DpiAware.LogicalToDeviceUnits(20));
			this.header_passlabel.Text = GridResourceWrapper.PasswordtoUnProtect;

            this.pass_textbox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(10), (int)DpiAware.LogicalToDeviceUnits(40));
            this.pass_textbox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(290), (int)DpiAware.LogicalToDeviceUnits(20));
            this.pass_textbox.UseSystemPasswordChar = true;

            this.footer_label.Location = new Point((int)DpiAware.LogicalToDeviceUnits(10), (int)DpiAware.LogicalToDeviceUnits(65));
            this.footer_label.Size = new Size((int)DpiAware.LogicalToDeviceUnits(290), (int)DpiAware.LogicalToDeviceUnits(55));
			this.footer_label.Text = GridResourceWrapper.Caution;

            this.apply.Location = new Point((int)DpiAware.LogicalToDeviceUnits(155), (int)DpiAware.LogicalToDeviceUnits(140));
            this.apply.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
			this.apply.Text = GridResourceWrapper.Ok;
						
            this.cancel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(235), (int)DpiAware.LogicalToDeviceUnits(140));
			this.cancel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
			this.cancel.Text = GridResourceWrapper.Cancel;

			this.groupbox.Controls.Add(header_passlabel);
            this.groupbox.Controls.Add(pass_textbox);
            this.groupbox.Controls.Add(footer_label);
			this.Controls.Add(groupbox);
			this.Controls.Add(apply);
			this.Controls.Add(cancel);
		}

		#endregion

        #region Events

        /// <summary>
        /// Handles the Click event of the Cancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cancel_Click(object sender, EventArgs e)
		{
			this.CancelAction();
		}

        /// <summary>
        /// Handles the Click event of the Apply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void apply_Click(object sender, EventArgs e)
		{
			this.OnApplySettings();
		}

		#endregion

		#region WireEvents

        /// <summary>
        /// Wires the events.
        /// </summary>
		protected override void WireEvents()
		{
			this.apply.Click += new EventHandler(apply_Click);
			this.cancel.Click += new EventHandler(cancel_Click);
			base.WireEvents();
		}

		#endregion
		#region UnWireEvents

        /// <summary>
        /// UnWires the events.
        /// </summary>
		protected override void UnWireEvents()
		{
			this.apply.Click -= new EventHandler(apply_Click);
			this.cancel.Click -= new EventHandler(cancel_Click);
			base.UnWireEvents();
		}

		#endregion

		#region OnApplySettings

        /// <summary>
        /// Called when [apply settings].
        /// </summary>
		protected override void OnApplySettings()
		{
			// Whatever is in the box is stored, including an empty string. Because the box is
			// prefilled on load, pressing OK without editing keeps the current password.
			WeltaTro.Workbook.PasswordToOpen = this.pass_textbox.Text;
			base.OnApplySettings();
		}

        #endregion
        #region OnLoaded

        /// <summary>
        /// Called when [loaded].
        /// </summary>
		protected override void OnLoaded()
		{
			// The current password is prefilled, and UseSystemPasswordChar keeps it masked.
			this.pass_textbox.Text = WeltaTro.Workbook.PasswordToOpen;
			base.OnLoaded();
		}

		#endregion
	}
}
