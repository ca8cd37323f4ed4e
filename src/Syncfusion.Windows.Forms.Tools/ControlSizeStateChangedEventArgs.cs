using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The base of the arguments of the maximized and minimized events: the control whose size
    /// state changed.
    /// </summary>
    [CLSCompliant(false)]
    public class ControlSizeStateChangedEventArgs : EventArgs
    {
        private readonly Control control;

        public ControlSizeStateChangedEventArgs(Control control)
        {
            this.control = control;
        }

        /// <summary>
        /// Gets the control that was maximized or minimized.
        /// </summary>
        public Control Control
        {
            get { return control; }
        }
    }
}
