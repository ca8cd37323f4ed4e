using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Base of the dialogs the spreadsheet commands open: knows the spreadsheet and the worksheet
    /// it works on, wires its controls when it loads, and closes itself when the settings are
    /// applied or cancelled.
    /// </summary>
    [ToolboxItem(false)]
    public class CommandBaseForm : Form
    {
        public CommandBaseForm()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>
        /// Gets or sets the spreadsheet the dialog works for.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Spreadsheet WeltaTro { get; set; }

        /// <summary>
        /// Gets or sets the worksheet the dialog works on.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorksheet WorkSheet { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WireEvents();
            OnLoaded();
        }

        /// <summary>
        /// Called once the dialog and its controls are loaded: fills the controls.
        /// </summary>
        protected virtual void OnLoaded()
        {
        }

        /// <summary>
        /// Subscribes to the events of the controls of the dialog.
        /// </summary>
        protected virtual void WireEvents()
        {
        }

        /// <summary>
        /// Unsubscribes from the events of the controls of the dialog.
        /// </summary>
        protected virtual void UnWireEvents()
        {
        }

        /// <summary>
        /// Applies the settings of the dialog and closes it.
        /// </summary>
        protected virtual void OnApplySettings()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes the dialog without applying anything.
        /// </summary>
        protected virtual void CancelAction()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            UnWireEvents();
            base.OnFormClosed(e);
            if (WeltaTro != null)
                WeltaTro.FocusActiveGrid();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                CancelAction();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
