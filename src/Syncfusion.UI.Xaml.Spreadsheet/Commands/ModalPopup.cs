using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the Modal popup
    /// </summary>
    public class ModalPopup : ContentControl
    {
        /// <summary>
        /// Identifies the<see cref="IsOpen"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(ModalPopup),
            new PropertyMetadata(false, new PropertyChangedCallback(OnIsOpenPropertyChanged)));

        /// <summary>
        /// Identifies the<see cref="Title"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(ModalPopup), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Created lazily on the first open and reused on later opens, so one popup instance hosts
        /// this control for its whole life.
        /// </summary>
        internal Popup Popup;

        /// <summary>
        /// Initializes a new instance of the ModalPopup class.
        /// </summary>
        public ModalPopup()
        {
            // Picks up the implicit style keyed on this type, which supplies the title and content
            // template.
            this.DefaultStyleKey = typeof(ModalPopup);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this popup is opened or not.
        /// </summary>
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        /// <summary>
        /// Handle IsOpen property change.
        /// </summary>
        /// <param name="dependencyObject"> The source.</param>
        /// <param name="e"> The dependency property changed event args.</param>
        private static void OnIsOpenPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var modalPopup = dependencyObject as ModalPopup;
            if (modalPopup == null)
            {
                return;
            }

            // Runs only on a real value change, so setting IsOpen to its current value does
            // nothing.
            if (modalPopup.IsOpen)
            {
                if (modalPopup.Popup == null)
                {
                    modalPopup.Popup = new Popup();
                }

                // Sizing to the window bounds at open time makes the popup cover the whole window
                // and block input to the grid; a later window resize is not tracked.
                modalPopup.Width = Window.Current.Bounds.Width;
                modalPopup.Height = Window.Current.Bounds.Height;

                // The control hosts itself as the popup child, so it must not already have a
                // visual parent when opened.
                modalPopup.Popup.Child = modalPopup;
                modalPopup.Popup.IsOpen = modalPopup.IsOpen;
            }
            else
            {
                // Dropping the content first detaches the hosted page so it can be shown again by
                // another popup.
                modalPopup.Content = null;
                // Assumes the popup was opened before; closing one that was never opened leaves
                // Popup null here.
                modalPopup.Popup.Child = null;
                modalPopup.Popup.IsOpen = false;
            }
        }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
    }
}
