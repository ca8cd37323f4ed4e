using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides the data for DockControlMouseSelection Event.
    /// </summary>
    [CLSCompliantAttribute(false)]       
    public class DockControlMouseSelection : System.EventArgs
    {
        /// <summary>
        /// target control
        /// </summary>
        protected Control ctrl;

        /// <summary>
        /// Intializes the DockControlMouseSelection
        /// </summary>
        public DockControlMouseSelection(Control ctrl)
        {
            // The control is stored as given, with no null check, so Control returns null when
            // null was passed.
            this.ctrl = ctrl;
        }

        /// <summary>
        /// Accesses the target control.
        /// </summary>
        public Control Control
        {
            get
            {
                // Read-only; no setter is declared, so the target is fixed for the life of this
                // instance.
                return this.ctrl;
            }
        }

    }
}
