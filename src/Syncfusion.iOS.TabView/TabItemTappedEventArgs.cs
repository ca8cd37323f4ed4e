using System.ComponentModel;
using Syncfusion.iOS.TabView;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Derives from CancelEventArgs, so a handler can set Cancel to stop the tap's default action.
    /// </summary>
    public class TabItemTappedEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets the tab item associated with the event.
        /// </summary>
        /// <value>TabItem</value>
        public SfTabItem TabItem
        {
            get;
            internal set;
        }
    }
}
