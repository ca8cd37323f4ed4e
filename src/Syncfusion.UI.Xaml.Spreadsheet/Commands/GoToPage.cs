using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the code behind file for the goto command page.
    /// </summary>
    public sealed partial class GoToPage : CommandPage
    {
        /// <summary>
        /// Initializes a new instance of the GoToPage class.
        /// </summary>
        /// <param name="commandName">Represents the command name.</param>
        public GoToPage(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Focus is set through the dispatcher so it runs after the current layout pass, when the
        /// text box can accept focus; the returned operation is not awaited.
        /// </summary>
        internal void OnWindowVisible()
        {
            var task = this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => { this.ReferenceTextBox.Focus(FocusState.Programmatic); });
        }
        internal void Dispose()
        {
            this.UnWireEvents();
            this.GoToReferenceListView.Items.Clear();
            this.GoToReferenceListView = null;
        }
        /// <summary>
        /// Wire the GoTo Command page controls.
        /// </summary>
        protected override void WireEvents()
        {
            base.WireEvents();
            this.GoToReferenceListView.DoubleTapped += this.GoToReferenceListView_DoubleTapped;
            this.GoToReferenceListView.SelectionChanged += this.GoToReferenceListView_SelectionChanged;
            this.OkButton.Click += this.OkButton_Click;
            this.CancelButton.Click += this.CancelButton_Click;
        }
        /// <summary>
        /// Navigates the cell in the refered range.
        /// </summary>
        protected override async void OnApplySettings()
        {
            // When the typed text still equals the picked history entry, the navigation result is
            // not checked and the history list is left in its current order.
            if (this.GoToReferenceListView.SelectedItem != null && this.GoToReferenceListView.SelectedItem.ToString() == this.ReferenceTextBox.Text)
            {
                this.WeltaTro.OnRequestCellReferenceNavigate(this.GoToReferenceListView.SelectedItem.ToString());
                this.Hide();
                return;
            }

            // The address is captured before navigating, so the history records the range that was
            // active when OK was pressed, not the destination.
            string rangeAddress = GridExcelHelper.ConvertToGlobalWorkbookRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid);
            var navigationSuccess = this.WeltaTro.OnRequestCellReferenceNavigate(this.ReferenceTextBox.Text);

            // An empty reference, or a failed reference that names a sheet with '!', shows the
            // sheet warning; any other failed reference shows the cell warning. The dialog stays
            // open in both cases.
            if (this.ReferenceTextBox.Text == string.Empty || (!navigationSuccess && this.ReferenceTextBox.Text.Contains('!')))
            {
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.Find_GoToSheetReferenceWarning, MessageBoxType.OK);
                this.ReferenceTextBox.Focus(FocusState.Programmatic);
            }
            else if (!navigationSuccess)
            {
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.Find_GoToCellReferenceWarning, MessageBoxType.OK);
                this.ReferenceTextBox.Focus(FocusState.Programmatic);
            }
            else
            {
                // Removing an existing entry before inserting keeps each address once, with the
                // most recent at index 0.
                if (this.GoToReferenceListView.Items.Contains(rangeAddress))
                {
                    this.GoToReferenceListView.Items.Remove(rangeAddress);
                }

                this.GoToReferenceListView.Items.Insert(0, rangeAddress);
                this.Hide();
            }
        }

        /// <summary>
        /// Occurs when command page loaded in spreadsheet visual container 
        /// </summary>
        protected override void OnPageLoaded()
        {
            base.OnPageLoaded();
            // Focus is requested each time the page loads so the user can type a reference
            // straight away.
            this.OnWindowVisible();
        }
        /// <summary>
        /// Occurs when this page is closing
        /// </summary>
        protected override void OnClosing()
        {
            // Closing only hides the page, so the history list survives until Dispose clears it.
            this.Hide();
        }
        /// <summary>
        /// Handling click event of cancel button
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Handling click event of OK button
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // OnApplySettings is async void, so this returns before any warning dialog has been
            // dismissed.
            this.OnApplySettings();
        }

        /// <summary>
        /// Keydown event
        /// </summary>
        /// <param name="e">Key routed event args</param>
        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Escape)
            {
                this.Hide();
                // Focus goes back to the grid after the page is hidden; it is queued on the
                // dispatcher so the hide is processed first.
                var task1 = this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => { this.WeltaTro.ActiveGrid.Focus(FocusState.Programmatic); });
            }

            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                // Enter only moves focus to OK and does not apply the reference.
                this.OkButton.Focus(FocusState.Programmatic);
            }
        }

        /// <summary>
        /// Occurs when the ListView selected item is changed,the move the selected item value to reference text box.
        /// </summary>
        /// <param name="sender">List view in this GoTo page.</param>
        /// <param name="e">The SelectionChangedEventArgs associated with this event.</param>
        private void GoToReferenceListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.GoToReferenceListView.SelectedItem != null)
            {
                // Picking a history entry copies it into the text box, which lets OnApplySettings
                // match it and skip validation.
                this.ReferenceTextBox.Text = this.GoToReferenceListView.SelectedItem.ToString();
                var task = this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => { this.OkButton.Focus(FocusState.Programmatic); });
            }
        }

        /// <summary>
        /// Occurs when the Double Tapped on ListView item then the Spreadsheet will navigate into the range.
        /// </summary>
        /// <param name="sender">Sender list view is this GoTo page.</param>
        /// <param name="e">The DoubleTappedRoutedEventArgs associated with this event.</param>
        private void GoToReferenceListView_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            if (this.GoToReferenceListView.SelectedItem != null)
            {
                // Double tap navigates and hides without updating the history order.
                this.WeltaTro.OnRequestCellReferenceNavigate(this.GoToReferenceListView.SelectedItem.ToString());
                this.Hide();
            }
        }
    }
}
