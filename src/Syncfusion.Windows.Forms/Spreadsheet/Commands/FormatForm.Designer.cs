using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    partial class FormatForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Apply = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.sizetxtbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Apply
            // 
            this.Apply.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(9f), (int)DpiAware.LogicalToDeviceUnits(36f));
            this.Apply.Name = "OkButton";
            this.Apply.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(87f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.Apply.TabIndex = 0;
            this.Apply.Text = GridResourceWrapper.Ok;
            this.Apply.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(104f), (int)DpiAware.LogicalToDeviceUnits(36f));
            this.Cancel.Name = "cancelButton";
            this.Cancel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(87f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = GridResourceWrapper.Cancel;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(6f), (int)DpiAware.LogicalToDeviceUnits(10f));
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(70f), (int)DpiAware.LogicalToDeviceUnits(15f));
            this.TitleLabel.TabIndex = 2;
            this.TitleLabel.Text = GridResourceWrapper.RowHeightDescription;
            // 
            // sizetxtbox
            // 
            this.sizetxtbox.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(93f), (int)DpiAware.LogicalToDeviceUnits(7f));
            this.sizetxtbox.Name = "SizeBox";
            this.sizetxtbox.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(98f), (int)DpiAware.LogicalToDeviceUnits(23f));
            this.sizetxtbox.DataBindings.Add("Text", this, "Value", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // 
            // FormatForm
            // 
            this.AcceptButton = this.Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(195f), (int)DpiAware.LogicalToDeviceUnits(73f));
            this.Controls.Add(this.sizetxtbox);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Apply);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RowColumnSizeForm";
            this.Text = GridResourceWrapper.RowHeightTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button Apply;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.TextBox sizetxtbox;
    }
}
