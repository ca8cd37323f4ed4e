// Stand-in for the maker's UWP chart control (not among the parts): the chart engine and its renderer are
// not rebuilt; a plain control that takes the size it is given and draws nothing.
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Charts
{
    /// <summary>
    /// A chart.
    /// </summary>
    public class EvvaBex : Control
    {
    }
}
