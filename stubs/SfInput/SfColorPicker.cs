// Stand-in for the maker's colour picker of its UWP input library (not among the parts): it keeps the
// selected colour and tells of its changes; it draws no palette.
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Controls.Media
{
    /// <summary>
    /// A control that picks a colour.
    /// </summary>
    public class SfColorPicker : Control
    {
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(SfColorPicker), new PropertyMetadata(Colors.Black, OnSelectedColorChanged));

        /// <summary>
        /// Occurs when the selected colour changes.
        /// </summary>
        public event DependencyPropertyChangedEventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfColorPicker picker = (SfColorPicker)d;
            if (picker.SelectedColorChanged != null)
                picker.SelectedColorChanged(picker, e);
        }
    }
}
