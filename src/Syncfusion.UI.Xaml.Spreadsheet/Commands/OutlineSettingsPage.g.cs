// The part of the page that the XAML compiler would generate from OutlineSettingsPage.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class OutlineSettingsPage
    {
        private global::Windows.UI.Xaml.Controls.Button Apply;

        private global::Windows.UI.Xaml.Controls.Button Cancel;

        private global::Windows.UI.Xaml.Controls.CheckBox SummaryRow;

        private global::Windows.UI.Xaml.Controls.CheckBox SummaryColumn;

        private bool _contentLoaded;

        /// <summary>
        /// Loads the page from its XAML and finds its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/OutlineSettingsPage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.Apply = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Apply");
            this.Cancel = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Cancel");
            this.SummaryRow = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("SummaryRow");
            this.SummaryColumn = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("SummaryColumn");
        }
    }
}
