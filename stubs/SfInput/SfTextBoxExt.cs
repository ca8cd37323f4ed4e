// Stand-in for the maker's extended text box of its UWP input library (not among the parts): a plain
// text box that keeps the auto-complete mode it is given; it suggests nothing.
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Controls.Input
{
    /// <summary>
    /// How the text box completes what is typed.
    /// </summary>
    public enum AutoCompleteMode
    {
        None,
        Suggest,
        Append,
        SuggestAppend
    }

    /// <summary>
    /// A text box with an auto-complete mode.
    /// </summary>
    public class SfTextBoxExt : TextBox
    {
        public AutoCompleteMode AutoCompleteMode { get; set; }
    }
}
