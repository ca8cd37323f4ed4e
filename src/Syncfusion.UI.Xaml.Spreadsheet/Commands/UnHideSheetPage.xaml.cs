/*
 * Lists the workbook's hidden worksheets and unhides the ones the user picks. On load, each
 * worksheet whose visibility is Hidden has its name added to sheetListBox, and the first entry is
 * selected and focused. Apply passes each selected name to WeltaTro.UnhideSheet and then runs the
 * base apply step. A double tap unhides the one selected sheet and closes the page, and Cancel
 * closes it with no change.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class UnHideSheetPage : CommandPage
    {
        public UnHideSheetPage(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }

        protected override void WireEvents()
        {
            Apply.Click += Apply_Click;
            Cancel.Click += Cancel_Click;
            sheetListBox.DoubleTapped += sheetListBox_DoubleTapped;
            base.WireEvents();
        }

        protected override void OnPageLoaded()
        {
            this.Description.Text = GridResourceWrapper.UnHideSheetDescription;
            foreach (IWorksheet sheet in this.WeltaTro.Workbook.Worksheets)
            {
                // Only an exact match with Hidden is listed, so sheets with any other visibility
                // value never appear here.
                if (sheet.Visibility == WorksheetVisibility.Hidden)
                {
                    this.sheetListBox.Items.Add(sheet.Name);
                }
            }

            // Selecting the first entry gives Apply a target before the user clicks anything.
            this.sheetListBox.SelectedIndex = 0;
            this.sheetListBox.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }
        protected override void OnApplySettings()
        {
            // The items are the name strings added on load, so ToString returns the listed sheet
            // name.
            foreach (var item in this.sheetListBox.SelectedItems)
            {
                this.WeltaTro.UnhideSheet(item.ToString());
            }
            base.OnApplySettings();
        }

        void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            this.OnApplySettings();
        }

        private void sheetListBox_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            // This path unhides only the single selected sheet and closes the page without calling
            // OnApplySettings.
            this.WeltaTro.UnhideSheet(sheetListBox.SelectedItem.ToString());
            this.Close();
        }
    }
}
