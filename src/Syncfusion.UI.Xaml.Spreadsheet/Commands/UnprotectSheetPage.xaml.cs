/*
 * Asks for a password and removes protection from the page's WorkSheet. On load the label text is
 * set and the password box takes focus. Apply hands the typed password to WeltaTro.UnProtectSheet,
 * and Cancel closes the page.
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
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class UnprotectSheetPage : CommandPage
    {
        public UnprotectSheetPage(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }

        protected override void WireEvents()
        {
            Apply.Click += Apply_Click;
            Cancel.Click += Cancel_Click;
            base.WireEvents();
        }

        protected override void OnPageLoaded()
        {
            // Focusing the password box lets the user type straight away without clicking it
            // first.
            this.txtValue.Focus(FocusState.Programmatic);
            Password.Text = GridResourceWrapper.PasswordtoUnProtect;

            base.OnPageLoaded();
        }

        protected override void OnApplySettings()
        {
            // The base apply step runs only when UnProtectSheet returns true. On false nothing
            // more happens here, so the user can type the password again.
            if (this.WeltaTro.UnProtectSheet(this.WorkSheet, txtValue.Password))
                base.OnApplySettings();
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            this.OnApplySettings();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
