// Stand-in for the maker's UWP ribbon (not among the parts): a templated control that closes its
// backstage; the tabs, bars and items live in its template, which is not rebuilt.
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Controls.QuasaTra
{
    /// <summary>
    /// The ribbon: a templated control with a backstage (the file menu).
    /// </summary>
    public class QuasaTra : Control
    {
        /// <summary>
        /// Gets or sets the backstage of the ribbon.
        /// </summary>
        public SfBackstage BackStage { get; set; }

        /// <summary>
        /// Hides the backstage.
        /// </summary>
        public void CloseBackStage()
        {
            if (BackStage != null)
                BackStage.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
        }
    }

    /// <summary>
    /// A group of items on a ribbon tab.
    /// </summary>
    public class QuasaTraBar : ItemsControl
    {
    }

    /// <summary>
    /// A button of the ribbon.
    /// </summary>
    public class QuasaTraButton : Button
    {
    }

    /// <summary>
    /// A toggle button of the ribbon.
    /// </summary>
    public class QuasaTraToggleButton : Windows.UI.Xaml.Controls.Primitives.ToggleButton
    {
    }

    /// <summary>
    /// A combo box of the ribbon.
    /// </summary>
    public class QuasaTraComboBox : ComboBox
    {
    }

    /// <summary>
    /// An item of a ribbon combo box.
    /// </summary>
    public class QuasaTraComboBoxItem : ComboBoxItem
    {
    }

    /// <summary>
    /// A menu of ribbon items.
    /// </summary>
    public class QuasaTraMenu : ItemsControl
    {
    }

    /// <summary>
    /// The backstage (file menu) of the ribbon.
    /// </summary>
    public class SfBackstage : ItemsControl
    {
    }

    /// <summary>
    /// A tab of the backstage.
    /// </summary>
    public class SfBackStageTabItem : ContentControl
    {
    }
}
