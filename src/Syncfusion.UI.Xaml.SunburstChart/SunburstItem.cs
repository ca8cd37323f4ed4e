namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// The data item behind one segment.
    /// </summary>
    internal class SunburstItem
    {
    }
}
