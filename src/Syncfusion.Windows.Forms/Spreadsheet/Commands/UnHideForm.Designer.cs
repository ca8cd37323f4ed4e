namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    partial class UnHideForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox sheetListBox;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button apply;
        private System.Windows.Forms.Label descriptionlabel;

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
            this.sheetListBox = new System.Windows.Forms.ListBox();
            this.cancel = new System.Windows.Forms.Button();
            this.apply = new System.Windows.Forms.Button();
            this.descriptionlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // sheetListBox
            // 
            this.sheetListBox.FormattingEnabled = true;
            this.sheetListBox.Location = new System.Drawing.Point(10, 21);
            this.sheetListBox.Size = new System.Drawing.Size(290, 108);
            this.sheetListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(230, 138);
            this.cancel.Size = new System.Drawing.Size(77, 23);
            this.cancel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Cancel;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // apply
            // 
            this.apply.Location = new System.Drawing.Point(145, 138);
            this.apply.Size = new System.Drawing.Size(79, 23);
            this.apply.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Ok;
            this.apply.UseVisualStyleBackColor = true;
            // 
            // descriptionlabel
            // 
            this.descriptionlabel.AutoSize = true;
            this.descriptionlabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionlabel.Location = new System.Drawing.Point(7, 3);
            this.descriptionlabel.Size = new System.Drawing.Size(79, 5);
            this.descriptionlabel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.UnHideSheetDescription;
            // 
            // UnHideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(314, 174);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.sheetListBox);
            this.Controls.Add(this.descriptionlabel);
            this.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.UnhideSheet_Title;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
