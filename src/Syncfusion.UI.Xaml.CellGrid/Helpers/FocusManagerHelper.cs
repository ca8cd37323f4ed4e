using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.CellGrid.Helpers
{
    /// <summary>
    /// Marks the element of a cell that holds the keyboard focus while it is edited.
    /// </summary>
    public static class FocusManagerHelper
    {
        public static readonly DependencyProperty FocusedElementProperty =
            DependencyProperty.RegisterAttached("FocusedElement", typeof(bool), typeof(FocusManagerHelper), new PropertyMetadata(false));

        public static bool GetFocusedElement(UIElement element)
        {
            return element != null && (bool)element.GetValue(FocusedElementProperty);
        }

        public static void SetFocusedElement(UIElement element, bool value)
        {
            if (element != null)
                element.SetValue(FocusedElementProperty, value);
        }
    }
}
