using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region TabGroupCreatingEventArgs

    /// <summary>
    /// Represents the Delegate Arguments for TabGroupCreating Event
    /// </summary>
    [CLSCompliant(false)]
    public class TabGroupCreatingEventArgs : System.ComponentModel.CancelEventArgs
    {

        #region Private Members...


        // holds the Orientation
        private Orientation orientation;
        // holds the TargetItem
        private Control targetItem;

        #endregion

        #region Constructor

        /// <summary>
        /// Intializes the TabGroupCreatingEventArgs
        /// </summary>
        public TabGroupCreatingEventArgs(Control targetItem,Orientation orientation,bool cancel)
        {
            this.TargetItem = targetItem;
            this.Orientation = orientation;
            // Sets the inherited CancelEventArgs.Cancel, so a handler can read the initial value
            // and set it to true to cancel creation.
            this.Cancel = cancel;

        }
        #endregion

        #region Public properties
        /// <summary>
        /// this sets/gets the Orientation property
        /// </summary>
        public System.Windows.Forms.Orientation Orientation
        {
            get
            {
                return orientation;
            }
            // Orientation and TargetItem have internal setters, so handlers can only cancel, not
            // redirect the new group.
            internal set
            {
                orientation = value;
            }
        }

        /// <summary>
        /// this sets/gets the TargetItem property
        /// </summary>
        public Control TargetItem
        {
            get
            {
                return targetItem;
            }
            internal set
            {
                targetItem = value;
            }
        }

        #endregion
    }

	#endregion
}
