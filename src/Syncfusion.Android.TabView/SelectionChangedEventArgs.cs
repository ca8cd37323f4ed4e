using System;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Represents the event data for the <see cref="SfTabView.SelectionChanged"></see> event.
    /// </summary>
    public class SelectionChangedEventArgs:EventArgs
    {
        /// <summary>
        /// Gets the index of the newly selected tab.
        /// </summary>
        /// <value>
        /// The index of the new selected tab.
        /// </value>
        public int Index { get; internal set; }

        /// <summary>
        /// Gets the name of the newly selected tab.
        /// </summary>
        /// <value>
        /// The name of the new selected tab.
        /// </value>
        public string Name { get; internal set; }
    }
}
