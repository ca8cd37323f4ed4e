// The part of the page that the XAML compiler would generate from UnHideSheetPage.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class UnHideSheetPage
    {
        private global::Windows.UI.Xaml.Controls.TextBlock Description;

        private global::Windows.UI.Xaml.Controls.ListBox sheetListBox;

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
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/UnHideSheetPage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.Description = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("Description");
            this.sheetListBox = (global::Windows.UI.Xaml.Controls.ListBox)this.FindName("sheetListBox");
            this.Apply = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Apply");
            this.Cancel = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Cancel");
        }
    }
}
