/*
 * Event data that carries a TabBarPage and exposes it read-only through TabBarpage.
 */
using System;
namespace Syncfusion.Windows.Forms
{
    public class TabBarVisibleChangedEventArgs : EventArgs
    {
        protected TabBarPage tabBar ;
        public TabBarPage TabBarpage
        {
            get { return tabBar; }
        }
        /// <summary>
        /// Leaves the page unset, so TabBarpage returns null.
        /// </summary>
        public TabBarVisibleChangedEventArgs()
        {
        }
        public TabBarVisibleChangedEventArgs(TabBarPage ctrl, bool visible)
        {
            this.tabBar = ctrl ;
        }
    }
}
