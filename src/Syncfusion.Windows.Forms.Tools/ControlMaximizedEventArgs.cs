using System;

using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    #region ControlMaximizedEventArgs

    /// <summary>
    /// Represents the argments used for MaximizedEvent
    /// </summary>
    [CLSCompliant(false)]
    public class ControlMaximizedEventArgs : ControlSizeStateChangedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlMaximizedEventArgs"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public ControlMaximizedEventArgs(Control control)
            : base(control)
        {
        }
    }

    #endregion
}
