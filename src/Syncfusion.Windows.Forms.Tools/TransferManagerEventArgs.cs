using System;

using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    #region TransferManagerEventArgs

    /// <summary>
    ///The argument for TransferManagerEvent
    /// </summary>
    [CLSCompliant(false)]
    public class TransferManagerEventArgs : DockControlEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransferManagerEventArgs"/> class.
        /// </summary>
        /// <param name="ctrl">The control.</param>
        public TransferManagerEventArgs(Control ctrl)
            : base(ctrl)
        {
        }
    }
    #endregion
}
