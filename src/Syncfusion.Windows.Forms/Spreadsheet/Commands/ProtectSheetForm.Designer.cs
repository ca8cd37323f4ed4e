namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    partial class ProtectSheetForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button Apply;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.TextBox PasswordBox;
        private System.Windows.Forms.Label Description;
        private System.Windows.Forms.Label DescriptionText;
        private System.Windows.Forms.Label DescriptionLbl;
        private System.Windows.Forms.ListBox OptionListBox;
        private System.Windows.Forms.CheckedListBox CheckBoxList;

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
            this.Apply = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.PasswordBox = new System.Windows.Forms.TextBox();
            this.Description = new System.Windows.Forms.Label();
            this.DescriptionText = new System.Windows.Forms.Label();
            this.DescriptionLbl = new System.Windows.Forms.Label();
            this.OptionListBox = new System.Windows.Forms.ListBox();
            this.CheckBoxList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.Apply.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(122f), (int)DpiAware.LogicalToDeviceUnits(240f));
            this.Apply.Name = "OKButton";
            this.Apply.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(75f), (int)DpiAware.LogicalToDeviceUnits(23f));
            this.Apply.TabIndex = 0;
            this.Apply.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Ok;
            this.Apply.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(203f), (int)DpiAware.LogicalToDeviceUnits(240f));
            this.Cancel.Name = "CancelButton1";
            this.Cancel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(75f), (int)DpiAware.LogicalToDeviceUnits(23f));
            this.Cancel.TabIndex = 1;
            this.Cancel.Text =  Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Cancel;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // passwordbox
            // 
            this.PasswordBox.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(5f),(int)DpiAware.LogicalToDeviceUnits(30f));
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(270f), (int)DpiAware.LogicalToDeviceUnits(22f));
            this.PasswordBox.UseSystemPasswordChar = true;
            // 
            // DescriptionLbl
            // 
            this.DescriptionLbl.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(5f), (int)DpiAware.LogicalToDeviceUnits(59f));
            this.DescriptionLbl.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(200f), (int)DpiAware.LogicalToDeviceUnits(15f));
            this.DescriptionLbl.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectSheetLabel;
            // 
            // CheckBoxList
            // 
            this.CheckBoxList.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(5f),(int)DpiAware.LogicalToDeviceUnits(85f));
            this.CheckBoxList.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(270f),(int)DpiAware.LogicalToDeviceUnits(130f));
            this.CheckBoxList.CheckOnClick = true;
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Locked);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Unlocked);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Formatcells);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Formatcolumns);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Formatrows);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Insertcolumns);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Insertrows);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_InsertHyperlink);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Deleterows);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_Deletecolumns);
            this.CheckBoxList.Items.Add(Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectOptions_EditObjects);
            this.CheckBoxList.SetItemChecked(0, true);
            this.CheckBoxList.SetItemChecked(1, true);
            // 
            // DescriptionText
            // 
            this.DescriptionText.AutoSize = true;
            this.DescriptionText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DescriptionText.Location = new System.Drawing.Point((int)DpiAware.LogicalToDeviceUnits(2f), (int)DpiAware.LogicalToDeviceUnits(8f));
            this.DescriptionText.Name = "BottomLabel";
            this.DescriptionText.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(160f), (int)DpiAware.LogicalToDeviceUnits(15f));
            this.DescriptionText.TabIndex = 4;
            this.DescriptionText.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectSheetDescription;
            // 
            // ProtectionForm
            // 
            this.AcceptButton = this.Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(283f), (int)DpiAware.LogicalToDeviceUnits(105f));
            this.Controls.Add(this.PasswordBox);
            this.Controls.Add(this.DescriptionText);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Apply);
            this.Controls.Add(this.DescriptionLbl);
            this.Controls.Add(this.CheckBoxList);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ProtectionForm";
            this.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectSheet;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
