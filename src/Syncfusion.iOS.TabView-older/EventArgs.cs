using System.ComponentModel;
namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Class used as parameter of the TabItemTapped event, which provides data for event handling.
    /// </summary>
    public class TabItemTappedEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets <see cref="TabItem"/> of the tapped item.
        /// </summary>
        public SfTabItem TabItem { get; internal set; }
    }

    /// <summary>
    /// Class used as parameter of the SelectionChanged event, which provides data for event handling.
    /// </summary>
    public class SelectionChangedEventArgs : System.EventArgs
    { 
        /// <summary>
        /// Gets index of the changed item. 
        /// </summary>
        public int Index { get; internal set; }

        /// <summary>
        /// Gets name of the changed item . 
        /// </summary>
        public string Name { get; internal set; }
    }
}
