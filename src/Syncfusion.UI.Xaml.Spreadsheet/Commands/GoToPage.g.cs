// The part of the page that the XAML compiler would generate from GoToPage.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class GoToPage
    {
        private global::Windows.UI.Xaml.Controls.Button OkButton;

        private global::Windows.UI.Xaml.Controls.Button CancelButton;

        private global::Windows.UI.Xaml.Controls.TextBox ReferenceTextBox;

        private global::Windows.UI.Xaml.Controls.ListView GoToReferenceListView;

        private bool _contentLoaded;

        /// <summary>
        /// Loads the page from its XAML and finds its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/GoToPage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.OkButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("OkButton");
            this.CancelButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("CancelButton");
            this.ReferenceTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("ReferenceTextBox");
            this.GoToReferenceListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("GoToReferenceListView");
        }
    }
}
