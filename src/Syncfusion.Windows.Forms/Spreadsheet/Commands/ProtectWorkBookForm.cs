/*
 * Shows a dialog that either protects or unprotects the workbook, depending on its current state.
 * IsStructure and IsWindows are data-bound to the two check boxes and raise PropertyChanged
 * through OnPropertyChanged. OK runs OnApplySettings. If the workbook has neither window nor cell
 * protection, it protects with the check box values and the password. Otherwise it unprotects with
 * the typed password.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Class for Workbook protection window   
    /// </summary>
    [ToolboxItem(false)]
    public partial class ProtectWorkbookForm : CommandBaseForm, INotifyPropertyChanged
    {

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ProtectWorkbookForm"/> class.
        /// </summary>
        public ProtectWorkbookForm()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Members

        /// <summary>
        /// The check box data bindings listen to this event to follow changes to IsStructure and
        /// IsWindows.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Event Handlers

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CancelAction();
        }


        private void Apply_Click(object sender, EventArgs e)
        {
            this.OnApplySettings();
        }
        #endregion


        #region Overriden Methods

        protected override void WireEvents()
        {
            this.Apply.Click += new EventHandler(this.Apply_Click);
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            this.Apply.Click -= new EventHandler(this.Apply_Click);
            this.Cancel.Click -= new EventHandler(this.Cancel_Click);
            base.UnWireEvents();
        }
        #endregion

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

        protected override void OnApplySettings()
        {
            var workbook = this.WeltaTro.Workbook;
            // The else branch runs whenever either protection flag is set. Example:
            // IsCellProtection true gives Unprotect(PasswordBox.Text), whatever the check boxes
            // show.
            if (!workbook.IsWindowProtection && !workbook.IsCellProtection)
            {
                // Arguments go in the order IsWindows, IsStructure, password, and an empty box
                // passes "".
                this.WeltaTro.Protect(this.IsWindows, this.IsStructure, this.PasswordBox.Text == String.Empty ? "" : this.PasswordBox.Text);
            }
            else if ((workbook.IsWindowProtection || workbook.IsCellProtection))
            {
                this.WeltaTro.Unprotect(this.PasswordBox.Text);
            }
            base.OnApplySettings();
        }

        /// <summary>
        /// To notify that property has been changed..
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            // When nothing has subscribed, the event is null and no notification is sent.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
