// The part of the page that the XAML compiler would generate from HyperlinkPage.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers the XAML names.
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class HyperlinkPage
    {
        private global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage Hyperlinkpage;

        private global::Windows.UI.Xaml.Controls.Grid hyperlinkgrid;

        private global::Windows.UI.Xaml.Controls.RadioButton WebBtn;

        private global::Windows.UI.Xaml.Controls.RadioButton ReferenceBtn;

        private global::Windows.UI.Xaml.Controls.RadioButton DocumentBtn;

        private global::Windows.UI.Xaml.Controls.RadioButton MailBtn;

        private global::Windows.UI.Xaml.Controls.StackPanel displaytext;

        private global::Windows.UI.Xaml.Controls.TextBox displayTxt;

        private global::Windows.UI.Xaml.Controls.StackPanel screentip;

        private global::Windows.UI.Xaml.Controls.TextBox screenTipTxt;

        private global::Windows.UI.Xaml.Controls.StackPanel AddressPanel;

        private global::Windows.UI.Xaml.Controls.TextBox addresstxt;

        private global::Windows.UI.Xaml.Controls.Button hyperbrowsebtn;

        private global::Windows.UI.Xaml.Controls.StackPanel CellReferencePanel;

        private global::Windows.UI.Xaml.Controls.TextBox referencetxt;

        private global::Windows.UI.Xaml.Controls.StackPanel DocumentPanel;

        private global::Windows.UI.Xaml.Controls.TextBox nameofnewdoctxt;

        private global::Windows.UI.Xaml.Controls.TextBlock FullPathTxt;

        private global::Windows.UI.Xaml.Controls.TextBlock docpathtext;

        private global::Windows.UI.Xaml.Controls.Button Change;

        private global::Windows.UI.Xaml.Controls.RadioButton EditLaterBtn;

        private global::Windows.UI.Xaml.Controls.RadioButton EditNowBtn;

        private global::Windows.UI.Xaml.Controls.StackPanel MailPanel;

        private global::Windows.UI.Xaml.Controls.TextBox emailtxt;

        private global::Windows.UI.Xaml.Controls.TextBox subjecttxt;

        private global::Windows.UI.Xaml.Controls.Button removebtn;

        private global::Windows.UI.Xaml.Controls.Button hyperlinkok;

        private global::Windows.UI.Xaml.Controls.Button hyperlinkcancel;

        private bool _contentLoaded;

        /// <summary>
        /// Loads the page from its XAML and finds its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/HyperlinkPage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.Hyperlinkpage = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)this.FindName("Hyperlinkpage");
            this.hyperlinkgrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("hyperlinkgrid");
            this.WebBtn = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("WebBtn");
            this.ReferenceBtn = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("ReferenceBtn");
            this.DocumentBtn = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("DocumentBtn");
            this.MailBtn = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("MailBtn");
            this.displaytext = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("displaytext");
            this.displayTxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("displayTxt");
            this.screentip = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("screentip");
            this.screenTipTxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("screenTipTxt");
            this.AddressPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("AddressPanel");
            this.addresstxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("addresstxt");
            this.hyperbrowsebtn = (global::Windows.UI.Xaml.Controls.Button)this.FindName("hyperbrowsebtn");
            this.CellReferencePanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("CellReferencePanel");
            this.referencetxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("referencetxt");
            this.DocumentPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("DocumentPanel");
            this.nameofnewdoctxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("nameofnewdoctxt");
            this.FullPathTxt = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FullPathTxt");
            this.docpathtext = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("docpathtext");
            this.Change = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Change");
            this.EditLaterBtn = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("EditLaterBtn");
            this.EditNowBtn = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("EditNowBtn");
            this.MailPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("MailPanel");
            this.emailtxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("emailtxt");
            this.subjecttxt = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("subjecttxt");
            this.removebtn = (global::Windows.UI.Xaml.Controls.Button)this.FindName("removebtn");
            this.hyperlinkok = (global::Windows.UI.Xaml.Controls.Button)this.FindName("hyperlinkok");
            this.hyperlinkcancel = (global::Windows.UI.Xaml.Controls.Button)this.FindName("hyperlinkcancel");
        }
    }
}
