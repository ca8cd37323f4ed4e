using System.ComponentModel;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Represents the data for the <see cref="SfTabView.TabItemTapped"></see> event.
    /// </summary>
    /// <seealso cref="System.ComponentModel.CancelEventArgs" />
    public class TabItemTappedEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets the tab item ,which is currently tapped.
        /// </summary>
        /// <value>
        /// The tab item .
        /// </value>
        public SfTabItem TabItem { get; internal set; }
    }
}
