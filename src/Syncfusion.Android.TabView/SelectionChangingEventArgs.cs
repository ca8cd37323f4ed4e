using System;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Represents the event data for the <see cref="SfTabView.SelectionChanging"></see> event.
    /// </summary>
    public class SelectionChangingEventArgs:EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether the selected tab item should be changed or not.
        /// </summary>
        /// <value>
        /// <b>true</b> if the selection should be canceled; otherwise <b>false</b>.
        /// </value>
        public bool Cancel { get; set; }

        /// <summary>
        /// Gets the index of the selected tab.
        /// </summary>
        /// <value>
        /// The index of the selected tab.
        /// </value>
        public int Index { get; internal set; }
    }
}
