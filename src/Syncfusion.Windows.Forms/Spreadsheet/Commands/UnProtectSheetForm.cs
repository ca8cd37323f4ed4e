/*
 * Asks for a password and removes protection from WeltaTro.ActiveSheet through UnProtectSheet when
 * OK is pressed. Cancel leads to CancelAction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{  
    [ToolboxItem(false)]
    public partial class UnProtectSheetForm : CommandBaseForm
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UnProtectSheetForm"/> class.
        /// </summary>
        public UnProtectSheetForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Overridden Methods

        protected override void WireEvents()
        {
            this.apply.Click += new EventHandler(this.apply_Click);
            this.cancel.Click += new EventHandler(this.cancel_Click);
            base.WireEvents();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.CancelAction();
        }

        private void apply_Click(object sender, EventArgs e)
        {
            this.OnApplySettings();
        }

        protected override void UnWireEvents()
        {
            this.apply.Click -= new EventHandler(this.apply_Click);
            this.cancel.Click -= new EventHandler(this.cancel_Click);
            base.UnWireEvents();
        }

        protected override void OnApplySettings()
        {
            // The target is always the active sheet at the moment of the click, not a sheet held
            // by the form. The password is passed exactly as typed.
            this.WeltaTro.UnProtectSheet(this.WeltaTro.ActiveSheet,this.passwordbox.Text);
            base.OnApplySettings();
        }

        protected override void OnLoaded()
        {
            // Puts the cursor in the password box so the user can type straight away.
            this.passwordbox.Focus();
            base.OnLoaded();
        }
        #endregion

    }
}
