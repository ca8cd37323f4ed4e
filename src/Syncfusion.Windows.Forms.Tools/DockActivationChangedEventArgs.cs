using System;

using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    #region DockActivationChangedEventArgs

    /// <summary>
    /// Provides the data for DockActivationChanged Event.
    /// </summary>
    [CLSCompliant(false)]
    public class DockActivationChangedEventArgs : DockControlEventArgs
    {

        /// <summary>
        /// Intializes the DockActivationChangedEventArgs
        /// </summary>
        public DockActivationChangedEventArgs(System.Windows.Forms.Control ctrl)
            : base(ctrl)
        {
        }
    } 
    #endregion 
}
