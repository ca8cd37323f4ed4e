/*
 * A password prompt that hands its result back through a PasswordRequiredEventArgs held in
 * passwordrequiredargs. The caller assigns that object and sets PasswordText, which builds the
 * label text shown through the FileName binding. OK copies the typed password into NewPassword,
 * while Cancel sets StopParsing. Each then goes on to the base apply or cancel action.
 */
using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Spreadsheet;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    [ToolboxItem(false)]
    public partial class GetPasswordForm : CommandBaseForm, INotifyPropertyChanged
    {
        private string _text;
        private string _fileName;
        /// <summary>
        /// Both button handlers write into this object, so it has to be assigned before either
        /// button is clicked.
        /// </summary>
        internal PasswordRequiredEventArgs passwordrequiredargs;

        public string PasswordText
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                // Splitting on backslashes keeps only the last path segment, so
                // "C:\Docs\book.xlsx" becomes "'book.xlsx' is Protected". A null value makes Split
                // throw.
                string[] sp = _text.Split('\\');

                FileName = "'" + sp[sp.Length - 1] + "' is Protected";
                OnPropertyChanged("Text");
            }
        }
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
                OnPropertyChanged("FileName");
            }
        }
        public GetPasswordForm()
        {
            InitializeComponent();
        }
        private void apply_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }
        protected override void OnApplySettings()
        {
            // The password is stored before base.OnApplySettings runs, so it is already set when
            // the base handler acts.
            passwordrequiredargs.NewPassword = Passtextbox.Text;
            base.OnApplySettings();
        }
        private void cancel_Click(object sender, EventArgs e)
        {
            // StopParsing is set before CancelAction, so the args already record the cancel by the
            // time the base cancel logic runs.
            passwordrequiredargs.StopParsing = true;
            CancelAction();
        }

        protected override void WireEvents()
        {
            this.apply.Click += new EventHandler(apply_Click);
            this.cancel.Click += new EventHandler(cancel_Click);
            base.WireEvents();
        }
        protected override void UnWireEvents()
        {
            this.apply.Click -= new EventHandler(apply_Click);
            this.cancel.Click -= new EventHandler(cancel_Click);
            base.UnWireEvents();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
    }
}
