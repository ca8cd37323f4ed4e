/*
 * Asks for a password and removes workbook protection through WeltaTro.Unprotect. Apply tries the
 * typed password, and Cancel closes the page.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class UnprotectWorkbookPage : CommandPage
    {
        public UnprotectWorkbookPage(string commandName)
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
            Password.Text = GridResourceWrapper.PasswordtoUnProtect;
            this.txtValue.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }

        protected override void OnApplySettings()
        {
            try
            {
                this.WeltaTro.Unprotect(txtValue.Password);
                // This runs after Unprotect, so the base apply step is reached only when no
                // exception was thrown.
                base.OnApplySettings();
            }
            catch (System.Exception)
            {
                // Any exception from Unprotect, whatever its cause, is shown as a wrong password
                // in an OK message box, and the base apply step is skipped.
                this.WeltaTro.DisplayMessageBox(GridResourceWrapper.WrongPassword, MessageBoxType.OK);
            }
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
