using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region TabGroupCreatedEventArgs

    /// <summary>
    /// Represents the Event Arguments for TabGroupCreated Event
    /// </summary>
    [CLSCompliant(false)]
    public class TabGroupCreatedEventArgs : EventArgs
    {
        #region private members


        // holds the Orientation
        private Orientation orientation;
        // holds the TargetItem
        private Control targetItem;
        // holds the TabGroups
        private TabHost[] tabGroups;
        // holds the PreviousTabGroup
        private TabControlAdv previousTabGroup;
        // holds the CurrentTabGroup
        private TabControlAdv currentTabGroup;

        #endregion

        #region Constructor

        /// <summary>
        /// Intializes the TabGroupCreatedEventArgs
        /// </summary>
        public TabGroupCreatedEventArgs(Control targetItem, Orientation orientation, TabHost[] tabGroups, TabControlAdv previousTabGroup, TabControlAdv currentTabGroup)
        {
            // Assigns through the internal setters instead of the fields; none of them validates,
            // so null controls and a null array are kept as given.
            this.TargetItem = targetItem;
            this.Orientation = orientation;
            this.TabGroups = tabGroups;
            this.PreviousTabGroup = previousTabGroup;
            this.CurrentTabGroup = currentTabGroup;
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// this sets/gets the Orientation property
        /// </summary>
        public Orientation Orientation
        {
            get
            {
                return orientation;
            }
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
            // All setters here are internal, so handlers outside this assembly see these values as
            // read-only.
            internal set
            {
                targetItem = value;
            }
        }

        /// <summary>
        /// this sets/gets the TabGroups property
        /// </summary>
        public TabHost[] TabGroups
        {
            get
            {
                // Returns the stored array itself, not a copy, so a handler that changes its
                // elements changes the groups seen by the raiser and by any later handler.
                return tabGroups;
            }
            internal set
            {
                tabGroups = value;
            }
        }

        /// <summary>
        /// this sets/gets the PreviousTabGroup property
        /// </summary>
        public TabControlAdv PreviousTabGroup
        {
            // Null is stored unchanged when passed, so handlers should not assume a previous group
            // exists.
            get
            {
                return this.previousTabGroup;
            }
            internal set
            {
                this.previousTabGroup = value;
            }
        }
        /// <summary>
        /// this sets/gets the CurrentTabGroup property
        /// </summary>
        public TabControlAdv CurrentTabGroup
        {
            get
            {
                return this.currentTabGroup;
            }
            internal set
            {
                this.currentTabGroup = value;
            }
        }
        #endregion
    }

	#endregion
}
