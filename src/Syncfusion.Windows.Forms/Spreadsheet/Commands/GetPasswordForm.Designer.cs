using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    partial class GetPasswordForm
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
            this.filelabel = new System.Windows.Forms.Label();
            this.passlabel = new System.Windows.Forms.Label();
            this.Passtextbox = new System.Windows.Forms.TextBox();
            this.apply = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.Size = new System.Drawing.Size(280, 120);
            this.Text = GridResourceWrapper.PasswordTitle;
            // 
            // filelabel
            // 
            this.filelabel.Location = new System.Drawing.Point(5, 5);
            this.filelabel.Size = new System.Drawing.Size(250, 20);
            this.filelabel.DataBindings.Add("Text", this, "FileName");
            // 
            // passlabel
            // 
            this.passlabel.Location = new System.Drawing.Point(5, 25);
            this.passlabel.Size = new System.Drawing.Size(60, 20);
            this.passlabel.Text = GridResourceWrapper.ProtectWorkbookDescriptionText;
            // 
            // Passtextbox
            // 
            this.Passtextbox.Location = new System.Drawing.Point(65, 25);
            this.Passtextbox.Size = new System.Drawing.Size(180, 23);
            this.Passtextbox.UseSystemPasswordChar = true;
            // 
            // apply
            // 
            this.apply.Location = new System.Drawing.Point(95, 50);
            this.apply.Size = new System.Drawing.Size(75, 23);
            this.apply.Text = GridResourceWrapper.Ok;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(170, 50);
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.Text = GridResourceWrapper.Cancel;
            // 
            // GetPasswordForm
            // 
            this.Controls.Add(this.filelabel);
            this.Controls.Add(this.passlabel);
            this.Controls.Add(this.Passtextbox);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.cancel);
        }

        #endregion

        private System.Windows.Forms.Label filelabel;
        private System.Windows.Forms.Label passlabel;
        private System.Windows.Forms.TextBox Passtextbox;
        private System.Windows.Forms.Button apply;
        private System.Windows.Forms.Button cancel;
    }
}
