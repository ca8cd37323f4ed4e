using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Syncfusion.XlsIO;
using Windows.UI.Xaml.Input;
using Windows.System;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the Base class for command pages
    /// </summary>
    public partial class CommandPage : Page
    {
        /// <summary>
        /// Identifies the<see cref="Title"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(CommandPage), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Both references are cleared by Close, so they are valid only while the dialog is shown.
        /// </summary>
        private IWorksheet _worksheet;
        private WeltaTro _weltatro;
        /// <summary>
        /// Checked before wiring events so a page that loads more than once is wired only once.
        /// </summary>
        private bool iswired;
        /// <summary>
        /// Created by ShowDialog and dropped when the page unloads, so each showing gets a fresh
        /// popup.
        /// </summary>
        internal ModalPopup ModalPopup;

        /// <summary>
        /// Gets or sets the Spreadsheet
        /// </summary>
        public WeltaTro WeltaTro
        {
            get
            {
                return _weltatro;
            }
            set
            {
                _weltatro = value;
            }
        }

        /// <summary>
        /// Gets or sets the worksheet
        /// </summary>
        public IWorksheet WorkSheet
        {
            get
            {
                return _worksheet;
            }
            set
            {
                _worksheet = value;
            }
        }

        /// <summary>
        /// Gets or sets the command name
        /// </summary>
        public string CommandName
        {
            get;
            set;
        }

        /// <summary>
        /// Handles the Loaded event of the Page.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // Copies the page title to the popup header; the popup exists only when the page was
            // shown through ShowDialog.
            if (this.ModalPopup != null)
            {
                this.ModalPopup.Title = this.Title;
            }

            if (!this.iswired)
            {
                this.WireEvents();
            }

            // Derived pages do their setup here, after events are wired.
            this.OnPageLoaded();
        }

        /// <summary>
        /// Handles the Unloaded event of the Page.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnPageUnLoaded(object sender, RoutedEventArgs e)
        {
            this.OnPageUnLoaded();
        }

        /// <summary>
        /// Occurs when the page loaded
        /// </summary>
        protected virtual void OnPageLoaded()
        {
        }

        /// <summary>
        /// Occurs when the page UnLoaded
        /// </summary>
        protected virtual void OnPageUnLoaded()
        {
            // Assumes the page was shown through ShowDialog; otherwise ModalPopup is null here.
            this.ModalPopup.IsOpen = false;
            this.ModalPopup = null;
        }

        /// <summary>
        /// Occurs when the settings was applied
        /// </summary>
        protected virtual void OnApplySettings()
        {
            this.Close();
        }

        /// <summary>
        /// Occurs when the dialog is closed
        /// </summary>
        protected virtual void OnClosing()
        {
            // Needs WeltaTro, so Close must call this before it clears the spreadsheet
            // reference.
            this.UnWireEvents();

            if (WeltaTro.Commands != null)
            {
                WeltaTro.Commands.RaiseCommandExecuted(this.CommandName);
            }

            // Gives keyboard focus back to the grid once the dialog goes away.
            WeltaTro.ActiveGrid.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Shows the Modal dialog
        /// </summary>
        public void ShowDialog()
        {
            if (this.ModalPopup == null)
            {
                this.ModalPopup = new ModalPopup();
            }

            // The content must be set before opening because opening makes the popup the child of
            // the Popup.
            this.ModalPopup.Content = this;
            this.ModalPopup.IsOpen = true;
        }

        /// <summary>
        /// Hides the Modal dialog
        /// </summary>
        public void Hide()
        {
            if (this.ModalPopup != null)
            {
                this.ModalPopup.Content = null;
                this.ModalPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Close the Modal dialog
        /// </summary>
        public virtual void Close()
        {
            // Runs first while WeltaTro is still set, because OnClosing dereferences it.
            this.OnClosing();
            this.WeltaTro = null;
            this.WorkSheet = null;

            if (this.ModalPopup != null)
            {
                this.ModalPopup.Content = null;
                this.ModalPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Invoked immediately after the <see cref="E:System.Windows.UIElement.KeyDown"/> event occurs.
        /// </summary>
        /// <param name="e">The <see cref="KeyRoutedEventArgs"/> instance containing the event data.</param>
        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            base.OnKeyDown(e);
            // Escape does not mark the key as handled, so the event keeps routing after the dialog
            // closes.
            if (e.Key == VirtualKey.Escape)
            {
                this.Close();
            }

            if (e.Key == VirtualKey.Enter)
            {
                // Marked handled so Enter is not also processed by a focused control or the grid
                // underneath.
                e.Handled = true;
                this.OnApplySettings();
            }
        }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }
    }
}
