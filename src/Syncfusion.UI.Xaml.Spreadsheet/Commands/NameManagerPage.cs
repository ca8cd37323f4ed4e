/*
 * Builds the name manager dialog in code: a row of new, edit and delete buttons, the list of
 * names, the reference of the selected name and a close button. On load the list is filled from
 * the control's named ranges, leaving out the invisible ones. Selection changes update the
 * reference text and enable editing and deleting. New and edit hide this page and open a
 * NewNameRange page that gets this page as its NameManagerPage. Delete asks for confirmation,
 * removes the name, updates the formula bar's name box and rebuilds the list.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// The dialog that lists the names of the workbook and adds, edits and removes them.
    /// </summary>
    public sealed partial class NameManagerPage : CommandPage
    {
        /// <summary>
        /// Single selection keeps at most one name behind the edit and delete buttons and the
        /// reference text.
        /// </summary>
        private readonly ListView namesList = new ListView { SelectionMode = ListViewSelectionMode.Single, Height = 200 };
        private readonly TextBlock refersTo = new TextBlock();
        private readonly Button newButton = new Button { Content = GridResourceWrapper.NewName };
        private readonly Button editButton = new Button { Content = GridResourceWrapper.Edit };
        private readonly Button deleteButton = new Button { Content = GridResourceWrapper.Delete };
        private readonly Button closeButton = new Button { Content = GridResourceWrapper.Close };

        /// <summary>
        /// No handlers are attached here; WireEvents attaches them and UnWireEvents detaches the
        /// same set, each calling its base afterwards.
        /// </summary>
        public NameManagerPage(string commandName)
            : base(commandName)
        {
            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(newButton);
            buttons.Children.Add(editButton);
            buttons.Children.Add(deleteButton);
            var content = new StackPanel { Margin = new Thickness(10) };
            content.Children.Add(buttons);
            content.Children.Add(namesList);
            content.Children.Add(new TextBlock { Text = GridResourceWrapper.Refers_To });
            content.Children.Add(refersTo);
            content.Children.Add(closeButton);
            this.Content = content;
        }

        /// <summary>
        /// Gets the position of the selected name in the list (-1 when none is selected).
        /// </summary>
        public int SelectedIndex
        {
            get { return this.namesList.SelectedIndex; }
        }

        /// <summary>
        /// Gets or sets the reference of the selected name.
        /// </summary>
        public string SelectedAddress
        {
            // Backed by the reference text block, so setting it shows the text on the page;
            // RefreshNames clears it to empty.
            get { return this.refersTo.Text; }
            set { this.refersTo.Text = value; }
        }

        protected override void WireEvents()
        {
            this.newButton.Click += NewButton_Click;
            this.editButton.Click += EditButton_Click;
            this.deleteButton.Click += DeleteButton_Click;
            this.closeButton.Click += CloseButton_Click;
            this.namesList.SelectionChanged += NamesList_SelectionChanged;
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            this.newButton.Click -= NewButton_Click;
            this.editButton.Click -= EditButton_Click;
            this.deleteButton.Click -= DeleteButton_Click;
            this.closeButton.Click -= CloseButton_Click;
            this.namesList.SelectionChanged -= NamesList_SelectionChanged;
            base.UnWireEvents();
        }

        protected override void OnPageLoaded()
        {
            this.RefreshNames();
            base.OnPageLoaded();
        }

        /// <summary>
        /// Lists the names (visible ones only) and keeps the edit and delete buttons for a
        /// selected name.
        /// </summary>
        private void RefreshNames()
        {
            // A new collection replaces the old one on each call, including after a delete, so the
            // list shows the names as they now are. The reference text and buttons are then reset
            // to the no-selection state.
            this.namesList.ItemsSource = new ObservableCollection<NameRange>(this.WeltaTro.NamedRanges.Where(name => name.Visible));
            this.SelectedAddress = string.Empty;
            this.editButton.IsEnabled = false;
            this.deleteButton.IsEnabled = false;
        }

        private void NamesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection clears the reference and disables edit and delete.
            var selected = this.namesList.SelectedItem as NameRange;
            this.SelectedAddress = selected != null ? selected.RefersTo : string.Empty;
            this.editButton.IsEnabled = selected != null;
            this.deleteButton.IsEnabled = selected != null;
        }

        /// <summary>
        /// Opens the page of a new name; it comes back here when it closes.
        /// </summary>
        private void NewButton_Click(object sender, RoutedEventArgs e)
        {
            var page = new NewNameRange(this.CommandName)
            {
                WeltaTro = this.WeltaTro,
                Title = GridResourceWrapper.NewNameRange,
                NameManagerPage = this
            };
            // Hiding rather than closing keeps this page alive for the new page, which holds it in
            // NameManagerPage.
            this.Hide();
            page.ShowDialog();
        }

        /// <summary>
        /// Opens the page of the selected name to change it; it comes back here when it closes.
        /// </summary>
        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            var selected = this.namesList.SelectedItem as NameRange;
            // Returns without opening a page when no name is selected.
            if (selected == null)
                return;
            // The selected name's fields fill the page, and IsEditName marks it as an edit rather
            // than a new name.
            var page = new NewNameRange(this.CommandName)
            {
                WeltaTro = this.WeltaTro,
                Title = GridResourceWrapper.EditName,
                IsEditName = true,
                NamedRangeText = selected.Name,
                RangeAddress = selected.RefersTo,
                Scope = selected.Scope,
                NameManagerPage = this
            };
            this.Hide();
            page.ShowDialog();
        }

        /// <summary>
        /// Removes the selected name once the user confirms.
        /// </summary>
        private async void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            var selected = this.namesList.SelectedItem as NameRange;
            if (selected == null)
                return;
            // The message is the resource text followed by the name and a question mark;
            // cancelling leaves the name and the list unchanged.
            if (await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.DeleteNameRange + selected.Name + "?", MessageBoxType.OKCancel))
            {
                this.WeltaTro.DeleteNamedRange(selected.Name);
                // The name box is updated and the list rebuilt after the delete, so neither keeps
                // showing the removed name.
                this.WeltaTro.FormulaBar.UpdateNameBox();
                this.RefreshNames();
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes only this page; names already deleted stay deleted.
            this.Close();
        }
    }
}
