// The part of the page that the XAML compiler would generate from FormatAsTablePage.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class FormatAsTablePage
    {
        private global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage FormatTablePage;

        private global::Windows.UI.Xaml.Controls.Button Apply;

        private global::Windows.UI.Xaml.Controls.Button Cancel;

        private global::Windows.UI.Xaml.Controls.TextBlock FormatAsTableTxtBlock;

        private global::Windows.UI.Xaml.Controls.TextBox FormatAsTableTxt;

        private global::Windows.UI.Xaml.Controls.CheckBox MyTableHasHeaderCheck;

        private bool _contentLoaded;

        /// <summary>
        /// Loads the page from its XAML and finds its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/FormatAsTablePage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.FormatTablePage = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)this.FindName("FormatTablePage");
            this.Apply = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Apply");
            this.Cancel = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Cancel");
            this.FormatAsTableTxtBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FormatAsTableTxtBlock");
            this.FormatAsTableTxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("FormatAsTableTxt");
            this.MyTableHasHeaderCheck = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("MyTableHasHeaderCheck");
        }
    }
}
