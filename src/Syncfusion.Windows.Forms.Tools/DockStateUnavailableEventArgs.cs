using System;

using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    #region DockStateUnavailableEventArgs

    /// <summary>
    /// Provides data for the DockStateUnavailable event
    /// </summary>
    [CLSCompliant(false)]
    public class DockStateUnavailableEventArgs : DockControlEventArgs
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="DockStateUnavailableEventArgs"/> class.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        public DockStateUnavailableEventArgs(System.Windows.Forms.Control ctrl)
            : base(ctrl)
        {
        }
    } 
    #endregion 
}
