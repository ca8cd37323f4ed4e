namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    partial class UnProtectSheetForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button apply;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.TextBox passwordbox;
        private System.Windows.Forms.Label bottomlabel;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.apply = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.passwordbox = new System.Windows.Forms.TextBox();
            this.bottomlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // apply
            // 
            this.apply.Location = new System.Drawing.Point(103, 35);
            this.apply.Name = "OKButton";
            this.apply.Size = new System.Drawing.Size(75, 23);
            this.apply.TabIndex = 0;
            this.apply.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Ok;
            this.apply.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(184, 35);
            this.cancel.Name = "CancelButton1";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 1;
            this.cancel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Cancel;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // passwordbox
            // 
            this.passwordbox.Location = new System.Drawing.Point(58 , 9);
            this.passwordbox.Name = "PasswordBox";
            this.passwordbox.Size = new System.Drawing.Size(204, 22);
            this.passwordbox.TabIndex = 2;
            this.passwordbox.UseSystemPasswordChar = true;
            // 
            // DescriptionLbl
            // 
            this.bottomlabel.AutoSize = true;
            this.bottomlabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bottomlabel.Location = new System.Drawing.Point(-1, 12);
            this.bottomlabel.Name = "BottomLabel";
            this.bottomlabel.Size = new System.Drawing.Size(57, 15);
            this.bottomlabel.TabIndex = 4;
            this.bottomlabel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectWorkbookDescriptionText;
            // 
            // UnprotectionForm
            // 
            this.AcceptButton = this.apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(265, 65);
            this.Controls.Add(this.bottomlabel);
            this.Controls.Add(this.passwordbox);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.apply);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnprotectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.UnProtectSheet;
          
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
