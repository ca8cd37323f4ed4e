using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    partial class GroupForm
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
            this.RowsRadioButton = new System.Windows.Forms.RadioButton();
            this.ColumnsRadioButton = new System.Windows.Forms.RadioButton();
            this.GroupLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // RowsRadioButton
            // 
            this.RowsRadioButton.AutoSize = true;
            this.RowsRadioButton.Location = new System.Drawing.Point(19, 25);
            this.RowsRadioButton.Name = "RowsRadioButton";
            this.RowsRadioButton.Size = new System.Drawing.Size(52, 17);
            this.RowsRadioButton.TabIndex = 0;
            this.RowsRadioButton.TabStop = true;
            this.RowsRadioButton.Text = GridResourceWrapper.Rows;
            this.RowsRadioButton.UseVisualStyleBackColor = true;
            // 
            // ColumnsRadioButton
            // 
            this.ColumnsRadioButton.AutoSize = true;
            this.ColumnsRadioButton.Location = new System.Drawing.Point(19, 48);
            this.ColumnsRadioButton.Name = "ColumnsRadioButton";
            this.ColumnsRadioButton.Size = new System.Drawing.Size(65, 17);
            this.ColumnsRadioButton.TabIndex = 1;
            this.ColumnsRadioButton.TabStop = true;
            this.ColumnsRadioButton.Text = GridResourceWrapper.Columns;
            this.ColumnsRadioButton.UseVisualStyleBackColor = true;
            // 
            // GroupLabel
            // 
            this.GroupLabel.AutoSize = true;
            this.GroupLabel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(7f), (int)DpiAware.LogicalToDeviceUnits(3f));
            this.GroupLabel.Name = "GroupLabel";
            this.GroupLabel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(36f), (int)DpiAware.LogicalToDeviceUnits(13f));
            this.GroupLabel.TabIndex = 2;
            this.GroupLabel.Text = GridResourceWrapper.Group;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(12, 79);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = GridResourceWrapper.Ok;
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.Location = new System.Drawing.Point(93, 79);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(75, 23);
            this.CancButton.TabIndex = 4;
            this.CancButton.Text = GridResourceWrapper.Cancel;
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(52, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(111, 1);
            this.panel1.TabIndex = 5;
            // 
            // GroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(174, 111);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.GroupLabel);
            this.Controls.Add(this.ColumnsRadioButton);
            this.Controls.Add(this.RowsRadioButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupingForm";
            this.Text = GridResourceWrapper.Group;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton RowsRadioButton;
        private System.Windows.Forms.RadioButton ColumnsRadioButton;
        private System.Windows.Forms.Label GroupLabel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancButton;
        private System.Windows.Forms.Panel panel1;
    }
}
