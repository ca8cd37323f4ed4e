namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.Collections;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Represents class which provides access to a collection of <see cref="GroupBarItemAccessibleObject"/>.
    /// </summary>
	public class GroupBarItemAccessibleObjectsIndexer
    {
        private ArrayList data; 
        private GroupBar ctrlGroupBar;
        /// <summary>
        /// Initializes a new instance of <see cref="GroupBarItemAccessibleObjectsIndexer"/>.
        /// </summary>
        public GroupBarItemAccessibleObjectsIndexer(GroupBar gbctrl)
        {
            ctrlGroupBar = gbctrl;
            data = new ArrayList();
        }
        /// <summary>
        /// Returns the <see cref="GroupBarItemAccessibleObject"/> at the specified index.
        /// </summary>
        public GroupBarItemAccessibleObject GetItem(int index)
        {
            // Indexes past the end give null, so the indexer below creates the object on demand.
            if (index >= data.Count)
            {
                return null;
            }
            return data[index] as GroupBarItemAccessibleObject;
        }
        /// <summary>
        /// Sets the <see cref="GroupBarItemAccessibleObject"/> at the specified index.
        /// </summary>
        public void SetItem(int index, GroupBarItemAccessibleObject accobj)
        {
            if (index >= data.Count)
            {
                // The list is padded with null slots up to the index. For example, setting index 5
                // on an empty list adds 6 slots and fills only the last.
                data.AddRange (new object[index - data.Count + 1]);
            }
            data[index] = accobj;
        }
        /// <summary>
        /// Resets the <see cref="GroupBarItemAccessibleObject"/> at the specified index.
        /// </summary>
        public void ResetItem(int index)
        {
            // Indexes past the end are ignored. Clearing a slot makes the next indexer read create
            // a new object.
            if (index < data.Count)
            {
                data[index] = null;
            }
        }
        /// <summary>
        /// Gets the <see cref="GroupBarItemAccessibleObject"/> at the spesified index.
        /// </summary>
        public GroupBarItemAccessibleObject this [int index]
        {
            get
            {
                GroupBarItemAccessibleObject accobj =GetItem (index);
                // Objects are created lazily and cached, so the same index returns the same
                // instance until it is reset.
                if (accobj == null)
                {
                    // The index is passed on unchanged to the control's factory method.
                    accobj = ctrlGroupBar.CreateGroupBarItemAccessibilityInstance(index);
                    SetItem(index, accobj);
                }
                return accobj;
            }
        }
    }
}
