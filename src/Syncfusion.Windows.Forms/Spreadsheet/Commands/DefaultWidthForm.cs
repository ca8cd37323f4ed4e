/*
 * Builds a dialog for viewing and changing the active worksheet's standard column width. OnLoaded
 * shows the current width rounded to two decimals, with the text selected for overwrite.
 * OnApplySettings parses the text, rejects values outside 0 to 255 or non-numbers with a warning,
 * and otherwise calls WeltaTro.ChangeDefaultColumnWidth. AcceptButton and CancelButton let Enter
 * and Escape act as the OK and Cancel buttons, whose clicks WireEvents routes to OnApplySettings
 * and CancelAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// DefaultWidthForm
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class DefaultWidthForm : CommandBaseForm
	{
		#region Fields

        private System.ComponentModel.IContainer components;

        private Button apply;
		private Button cancel;
		private Label titlelabel;
        /// <summary>
        /// Holds the width as free text; nothing restricts typing, so all checking happens in
        /// OnApplySettings.
        /// </summary>
        private TextBox defaultWidth;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultWidthForm"/> class.
        /// </summary>
        public DefaultWidthForm()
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
            // Only managed components are released here, and only on an explicit Dispose.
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
            this.apply = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.titlelabel = new System.Windows.Forms.Label();
            this.defaultWidth = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.apply.Location = new System.Drawing.Point(10, 36);
            this.apply.Name = "OkButton";
            this.apply.Size = new System.Drawing.Size(87, 25);
            this.apply.TabIndex = 0;
            this.apply.Text = GridResourceWrapper.Ok;
            this.apply.UseVisualStyleBackColor = true;
            //
            // cancelButton
            //
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(105, 36);
            this.cancel.Name = "cancelButton";
            this.cancel.Size = new System.Drawing.Size(87, 25);
            this.cancel.TabIndex = 1;
            this.cancel.Text = GridResourceWrapper.Cancel;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // TitleLabel
            // 
            this.titlelabel.AutoSize = false;
            this.titlelabel.Location = new System.Drawing.Point(6, 10);
            this.titlelabel.Name = "TitleLabel";
            this.titlelabel.Size = new System.Drawing.Size(140, 15);
            this.titlelabel.TabIndex = 2;
            this.titlelabel.Text = GridResourceWrapper.StandardWidthText;
            //
            //defaultWidth
            //
            this.defaultWidth.Location = new System.Drawing.Point(140, 7);
            this.defaultWidth.Name = "SizeBox";
            this.defaultWidth.Size = new System.Drawing.Size(50, 23);
            // 
            // DefaultWidthForm
            // 
            this.AcceptButton = apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = cancel;
            this.ClientSize = new System.Drawing.Size(195, 73);
            this.Controls.Add(defaultWidth);
            this.Controls.Add(this.titlelabel);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.apply);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
			this.Name = "DefaultWidthForm";
			this.Text = GridResourceWrapper.StandardWidth;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the Click event of the Apply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Apply_Click(object sender, EventArgs e)
		{
			// No validation is done here; OnApplySettings handles parse and range checks.
			this.OnApplySettings();
        }

        /// <summary>
        /// Handles the Click event of the Cancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Cancel_Click(object sender, EventArgs e)
		{
			this.CancelAction();
        }

        /// <summary>
        /// Wires the events.
        /// </summary>
        protected override void WireEvents()
        {
            // Attaches the handlers before the base wiring runs.
            apply.Click += new EventHandler(Apply_Click);
            cancel.Click += new EventHandler(Cancel_Click);
            base.WireEvents();
        }

        /// <summary>
        /// UnWires the events.
        /// </summary>
        protected override void UnWireEvents()
        {
            // Detaches the same handlers that WireEvents attached.
            apply.Click -= new EventHandler(Apply_Click);
            cancel.Click -= new EventHandler(Cancel_Click);
            base.UnWireEvents();
        }
		/// <summary>
		/// Fills the text box from the workbook each time the dialog loads, so it reflects the
		/// current sheet.
		/// </summary>
		protected override void OnLoaded()
		{
            this.Text = GridResourceWrapper.StandardWidth;
			// Rounding keeps the display short, for example 8.4321 is shown as 8.43.
			double aDefaultWidth = Math.Round(WeltaTro.Workbook.ActiveSheet.StandardWidth, 2);
            defaultWidth.Text = aDefaultWidth.ToString();
            // Selecting all lets the first keystroke replace the old value.
            defaultWidth.SelectAll();
			base.OnLoaded();
		}
		#endregion
		#region OnApplySettings

        /// <summary>
        /// Called when [apply settings].
        /// </summary>
        protected override void OnApplySettings()
		{
			Double Dim1;
            // Parsing uses the current culture, matching the ToString used in OnLoaded, so the
            // shown value parses back unchanged.
            if (Double.TryParse(defaultWidth.Text, out Dim1))
            {
                // Both bounds are inclusive: 0 and 255 pass, while 255.5 or -1 show the warning.
                if (Dim1 < 0.0 || Dim1 > 255.0)
                {
					WeltaTro.DisplayMessageBox(GridResourceWrapper.ExceedColumnWidthWarning, GridResourceWrapper.Caption,  MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Selects the text again so the user can retype. The dialog stays open because
					// base.OnApplySettings is not called.
					defaultWidth.SelectAll();
                }
				else
                {
					// Passes the active selection range along with the new width.
					WeltaTro.ChangeDefaultColumnWidth(WorkSheet, WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, Dim1);
                    base.OnApplySettings();
                }
            }
            else
            {
				// Text such as "abc" ends here with an error message, and the dialog stays open.
				WeltaTro.DisplayMessageBox(GridResourceWrapper.StandardWidthError, GridResourceWrapper.Caption,  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                defaultWidth.SelectAll();
            }
        }
		#endregion
	}
}
