using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.WinForms.Controls;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A form, with the title bar of <see cref="SfForm"/>, whose client area is an
    /// <see cref="SfTabbedFormControl"/>: its tabs run under the title bar, its pages below them.
    /// </summary>
    public class SfTabbedForm : SfForm
    {
        private SfTabbedFormControl tabbedFormControl;

        /// <summary>
        /// The tabs and pages of the form; setting it puts the control on the form, filling it.
        /// </summary>
        [DefaultValue(null)]
        public SfTabbedFormControl TabbedFormControl
        {
            get { return tabbedFormControl; }
            set
            {
                if (tabbedFormControl != null)
                {
                    Controls.Remove(tabbedFormControl);
                }
                tabbedFormControl = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                }
            }
        }
    }
}
