// The part of the page that the XAML compiler would generate from InsertCommentPage.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class InsertCommentPage
    {
        private global::Windows.UI.Xaml.Controls.TextBox CommentTextBox;

        private bool _contentLoaded;

        /// <summary>
        /// Loads the page from its XAML and finds its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/InsertCommentPage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.CommentTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("CommentTextBox");
        }
    }
}
