using System;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// Carries the segment whose selection changed and whether it is now selected.
    /// </summary>
    public class SunburstSelectionChangedEventArgs : EventArgs
    {
        public SunburstSegment SelectedSegment { get; internal set; }

        public bool IsSelected { get; internal set; }
    }
}
