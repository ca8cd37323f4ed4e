// Stand-in for the maker's drop-down button of its UWP input library (not among the parts): a content
// control whose content is the drop-down it opens.
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Controls.Input
{
    /// <summary>
    /// A button that shows its content as a drop-down.
    /// </summary>
    public class SfDropDownButton : ContentControl
    {
    }
}
