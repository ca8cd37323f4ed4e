namespace Syncfusion.SyvaBex.Android
{
    using System;

    /// <summary>
    /// Provides data for the SelectionChanged event.
    /// </summary>
    public class SunburstSelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the Segment that is selected.
        /// </summary>
        public Syncfusion.SyvaBex.Android.SunburstSegment SelectedSegment { get; internal set; }

        /// <summary>
        /// Gets a value indicating whether the Sunburst Segment is selected or not.
        /// </summary>
        public bool IsSelected { get; internal set; }
    }
}
