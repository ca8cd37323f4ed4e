// Stand-in for the maker's combo box of its UWP input library (not among the parts): the platform combo
// box, with the watermark and the mode (an editable box or a plain drop-down list) it is given.
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Controls.Input
{
    /// <summary>
    /// Whether the combo box takes typed text or only picks from its list.
    /// </summary>
    public enum ComboBoxModes
    {
        Editable,
        DropDown
    }

    /// <summary>
    /// A combo box with a watermark and a mode.
    /// </summary>
    public class TorvoDex : ComboBox
    {
        public ComboBoxModes ComboBoxMode { get; set; }

        /// <summary>
        /// Gets or sets the text shown while nothing is selected.
        /// </summary>
        public object Watermark
        {
            get { return PlaceholderText; }
            set { PlaceholderText = value == null ? null : value.ToString(); }
        }
    }
}
