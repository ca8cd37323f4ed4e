/*
 * Collects a password in a masked text box and passes it to WeltaTro.Unprotect when Apply is
 * clicked or Enter is pressed. Button clicks reach Apply_Click and Cancel_Click only after
 * WireEvents attaches them. The handlers forward to the base flow: Apply goes through
 * OnApplySettings and Cancel through CancelAction.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows;
using Syncfusion.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
#endregion

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Dialog that asks for the workbook password and passes it to the spreadsheet's Unprotect; it
    /// is hidden from the designer toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class UnProtectWorkbookForm : CommandBaseForm
    {

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the UnProtectWorkbookForm class
        /// </summary>
        public UnProtectWorkbookForm()
            : base()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null; the check keeps
            // Dispose from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Member Variables
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Apply has no DialogResult, so clicking it or pressing Enter leaves the form open unless
        /// the base OnApplySettings closes it.
        /// </summary>
        private System.Windows.Forms.Button Apply;
        /// <summary>
        /// Cancel has DialogResult.Cancel and is the form's CancelButton. Escape or a click
        /// therefore closes the dialog with Cancel, and Cancel_Click also runs CancelAction.
        /// </summary>
        private System.Windows.Forms.Button Cancel;
            
        private System.Windows.Forms.TextBox PasswordBox;
        private System.Windows.Forms.Label BottomLabel;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// AutoSize with GrowAndShrink lets the 265x65 client area resize to fit the label text,
        /// which is loaded from resources and may vary in length.
        /// </summary>
        private void InitializeComponent()
        {
            this.Apply = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.PasswordBox = new System.Windows.Forms.TextBox();
            this.BottomLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.Apply.Location = new System.Drawing.Point(103, 35);
            this.Apply.Name = "OKButton";
            this.Apply.Size = new System.Drawing.Size(75, 23);
            this.Apply.TabIndex = 0;
            this.Apply.Text = GridResourceWrapper.Ok;
            this.Apply.UseVisualStyleBackColor = true;
            // 
            // CancelButton1
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(184, 35);
            this.Cancel.Name = "CancelButton1";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = GridResourceWrapper.Cancel;
            this.Cancel.UseVisualStyleBackColor = true;
            
            //
            // PasswordBox
            //
            this.PasswordBox.Location = new System.Drawing.Point(60, 9);
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.Size = new System.Drawing.Size(200, 22);
            this.PasswordBox.TabIndex = 2;
            this.PasswordBox.UseSystemPasswordChar = true;
          
            // 
            // BottomLabel
            // 
            this.BottomLabel.AutoSize = true;
            this.BottomLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BottomLabel.Location = new System.Drawing.Point(0, 12);
            this.BottomLabel.Name = "BottomLabel";
            this.BottomLabel.Size = new System.Drawing.Size(55, 15);
            this.BottomLabel.TabIndex = 4;
            this.BottomLabel.Text = GridResourceWrapper.ProtectWorkbookDescriptionText;
            //
            // UnProtectWorkbookForm
            //
            this.AcceptButton = this.Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(265, 65);
            this.Controls.Add(this.BottomLabel);
            this.Controls.Add(this.PasswordBox);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Apply);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnprotectionForm";
            this.Text = GridResourceWrapper.UnprotectWorkbookTitle;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Private Methods
        /// <summary>
        /// This runs only while WireEvents has it attached to Cancel.Click.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            CancelAction();
        }

        private void Apply_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }
        /// <summary>
        /// Caret goes to the start of the password box and focus is set before the base load logic
        /// runs, so typing starts in the password field.
        /// </summary>
        protected override void OnLoaded()
        {
            this.PasswordBox.SelectionStart = 0;
            this.PasswordBox.Focus();
            base.OnLoaded();
        }

        /// <summary>
        /// Click handlers are attached here rather than in InitializeComponent, so UnWireEvents
        /// must remove exactly the same pair to avoid duplicate or leaked handlers.
        /// </summary>
        protected override void WireEvents()
        {
            this.Apply.Click += new EventHandler(Apply_Click);
            this.Cancel.Click += new EventHandler(Cancel_Click);
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            this.Apply.Click -= new EventHandler(Apply_Click);
            this.Cancel.Click -= new EventHandler(Cancel_Click);
            base.UnWireEvents();
        }

        /// <summary>
        /// A wrong password surfaces only as an exception from Unprotect, so any exception is
        /// reported as an incorrect password. The base call still runs afterwards, whether or not
        /// unprotecting succeeded.
        /// </summary>
        protected override void OnApplySettings()
        {
            try
            {
                // The text is passed as typed, so an empty box is sent as an empty password rather
                // than being rejected here.
                WeltaTro.Unprotect(this.PasswordBox.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(GridResourceWrapper.ValidationMessage_InCorrectPassword, GridResourceWrapper.ValidationMessage_Error, MessageBoxButtons.OK);
            }
            base.OnApplySettings();
        }

        #endregion
    }
}
