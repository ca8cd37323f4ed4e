namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    partial class ProtectWorkbookForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label HeadderLabel;
        private System.Windows.Forms.CheckBox StructureCheckBox;
        private System.Windows.Forms.CheckBox WindowsCheckBox;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.TextBox PasswordBox;
        private System.Windows.Forms.Button Apply;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Panel SpliterPanel;
        #region Private Fields

        private bool _isWindows;
        private bool _isStructure = true;

        #endregion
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
            this.HeadderLabel = new System.Windows.Forms.Label();
            this.StructureCheckBox = new System.Windows.Forms.CheckBox();
            this.WindowsCheckBox = new System.Windows.Forms.CheckBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.PasswordBox = new System.Windows.Forms.TextBox();
            this.Apply = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SpliterPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.HeadderLabel.AutoSize = true;
            this.HeadderLabel.Location = new System.Drawing.Point(7, 55);
            this.HeadderLabel.Name = "HeadderLabel";
            this.HeadderLabel.Size = new System.Drawing.Size(106, 13);
            this.HeadderLabel.TabIndex = 0;
            this.HeadderLabel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectWorkbookDescription;
            // 
            // structureCheckBox
            // 
            this.StructureCheckBox.AutoSize = true;
            this.StructureCheckBox.Checked = true;
            this.StructureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StructureCheckBox.Location = new System.Drawing.Point(8, 73);
            this.StructureCheckBox.Name = "StructureCheckBox";
            this.StructureCheckBox.Size = new System.Drawing.Size(69, 17);
            this.StructureCheckBox.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Structure;
            this.StructureCheckBox.UseVisualStyleBackColor = true;
            this.StructureCheckBox.DataBindings.Add("Checked", this, "IsStructure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // 
            // windowsCheckBox
            // 
            this.WindowsCheckBox.AutoSize = true;
            this.WindowsCheckBox.Location = new System.Drawing.Point(8, 93);
            this.WindowsCheckBox.Name = "WindowsCheckBox";
            this.WindowsCheckBox.Size = new System.Drawing.Size(70, 17);
            this.WindowsCheckBox.TabIndex = 2;
            this.WindowsCheckBox.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Windows;
            this.WindowsCheckBox.UseVisualStyleBackColor = true;
            this.WindowsCheckBox.Enabled = false;
            this.WindowsCheckBox.DataBindings.Add("Checked", this, "IsWindows", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // 
            // passwordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(5, 7);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(104, 13);
            this.PasswordLabel.TabIndex = 3;
            this.PasswordLabel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Password;
            // 
            // passwordBox
            // 
            this.PasswordBox.Location = new System.Drawing.Point(8, 27);
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.Size = new System.Drawing.Size(265, 20);
            this.PasswordBox.TabIndex = 1;
            this.PasswordBox.UseSystemPasswordChar = true;
            // 
            // okButton
            // 
            this.Apply.Location = new System.Drawing.Point(116, 119);
            this.Apply.Name = "OkButton";
            this.Apply.Size = new System.Drawing.Size(75, 23);
            this.Apply.TabIndex = 5;
            this.Apply.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Ok;
            this.Apply.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(197, 119);
            this.Cancel.Name = "cancelButton";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Cancel;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.SpliterPanel.BackColor = System.Drawing.Color.Silver;
            this.SpliterPanel.Location = new System.Drawing.Point(117, 60);
            this.SpliterPanel.Name = "SpliterPanel";
            this.SpliterPanel.Size = new System.Drawing.Size(150, 1);
            this.SpliterPanel.TabIndex = 7;
            // 
            // ProtectWorkbookForm
            // 
            this.AcceptButton = this.Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(280, 149);
            this.Controls.Add(this.SpliterPanel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Apply);
            this.Controls.Add(this.PasswordBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.WindowsCheckBox);
            this.Controls.Add(this.StructureCheckBox);
            this.Controls.Add(this.HeadderLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkbookProtectionForm";
            this.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ProtectWorkbookTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Public Properties

        public bool IsStructure
        {
            get
            {
                return this._isStructure;
            }

            set
            {
                this._isStructure = value;
                this.OnPropertyChanged("IsStructure");
            }
        }

        public bool IsWindows
        {
            get
            {
                return this._isWindows;
            }

            set
            {
                this._isWindows = value;
                this.OnPropertyChanged("IsWindows");
            }
        }
        #endregion
    }
}
