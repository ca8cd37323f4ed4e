namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// The pointer action that selects a segment; None turns selection events off.
    /// </summary>
    public enum SunburstSelectionMode
    {
        /// <summary>
        /// No selection events are raised.
        /// </summary>
        None,

        /// <summary>
        /// A segment is selected when it is clicked.
        /// </summary>
        MouseClick,

        /// <summary>
        /// A segment is selected when the pointer moves over it.
        /// </summary>
        MouseMove
    }
}
