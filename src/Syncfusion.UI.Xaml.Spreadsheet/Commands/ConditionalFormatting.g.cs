// The part of the page that the XAML compiler would generate from ConditionalFormatting.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class ConditionalFormatting
    {
        private global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage formatWindow;

        private global::Windows.UI.Xaml.Controls.TextBox txtValue;

        private global::Windows.UI.Xaml.Controls.ComboBox comboCellStyle;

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
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/ConditionalFormatting.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.formatWindow = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)this.FindName("formatWindow");
            this.txtValue = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("txtValue");
            this.comboCellStyle = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("comboCellStyle");
            this.Apply = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Apply");
            this.Cancel = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Cancel");
        }
    }
}
