// The part of the page that the XAML compiler would generate from NewNameRange.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class NewNameRange
    {
        private global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage NewNamedRange;

        private global::Windows.UI.Xaml.Controls.TextBox DisplayTextBox;

        private global::Windows.UI.Xaml.Controls.ComboBox ScopeList;

        private global::Windows.UI.Xaml.Controls.TextBox AddressText;

        private global::Windows.UI.Xaml.Controls.Button Apply;

        private global::Windows.UI.Xaml.Controls.Button Cancel;

        private bool _contentLoaded;

        /// <summary>
        /// Loads the page from its XAML and finds its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/NewNameRange.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.NewNamedRange = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)this.FindName("NewNamedRange");
            this.DisplayTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("DisplayTextBox");
            this.ScopeList = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("ScopeList");
            this.AddressText = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("AddressText");
            this.Apply = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Apply");
            this.Cancel = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Cancel");
        }
    }
}
