/*
 * Dialog page that sets the workbook's open password. On load, the password box shows the current
 * PasswordToOpen when one is set. On Apply, the box's content is written back to PasswordToOpen,
 * and Cancel closes the page without writing.
 */
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class EncryptCommandPage : CommandPage
    {
        public EncryptCommandPage(string commandName) : base(commandName)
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
            // The null check leaves the box at its initial content when the workbook has no open
            // password.
            if (this.WeltaTro.Workbook.PasswordToOpen != null)
            {
                this.txtValue.Password = this.WeltaTro.Workbook.PasswordToOpen;
            }
            this.txtValue.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }

        protected override void OnApplySettings()
        {
            this.WeltaTro.Workbook.PasswordToOpen = this.txtValue.Password;
            base.OnApplySettings();
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            OnApplySettings();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
