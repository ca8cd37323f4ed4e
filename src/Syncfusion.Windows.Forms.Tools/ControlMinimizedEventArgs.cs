using System;

using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    #region ControlMinimizedEventArgs

    /// <summary>
    /// Represents the arguments used for MinimizedEvent
    /// </summary>
    [CLSCompliant(false)]
    public class ControlMinimizedEventArgs : ControlSizeStateChangedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlMinimizedEventArgs"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public ControlMinimizedEventArgs(Control control)
            : base(control)
        {
        }
    }

    #endregion
}
