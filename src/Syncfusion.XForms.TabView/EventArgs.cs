using System;
using System.ComponentModel;

namespace Syncfusion.XForms.TabView
{
    /// <summary>
    /// Carries the index and title of the newly selected tab.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the index of the selected tab item.
        /// </summary>
        public int Index { get; internal set; }

        /// <summary>
        /// Gets the title of the selected tab item.
        /// </summary>
        public string Name { get; internal set; }
    }

    /// <summary>
    /// Carries the tapped tab item; a handler sets Cancel to keep the selection where it is.
    /// </summary>
    public class TabItemTappedEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets the tab item that was tapped.
        /// </summary>
        public SfTabItem TabItem { get; internal set; }
    }
}
