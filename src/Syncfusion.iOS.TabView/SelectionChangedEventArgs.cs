using System;
using Syncfusion.iOS.TabView;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Carries the index and name of the newly selected tab.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the index of the selectd tab item.
        /// </summary>
        /// <value>Int value specifies the index of selected item.</value>
        public Int32 Index
        {
            get;
            // Settable only inside the assembly, so handlers read but cannot change the selection
            // details.
            internal set;
        }

        /// <summary>
        /// Gets the name of the selectd item.
        /// </summary>
        /// <value>String value specifies the name of the selected item.</value>
        public String Name
        {
            get;
            internal set;
        }

    }
}
