// The part of the page that the XAML compiler would generate from FindAndReplacePage.xaml (no XAML compiler runs
// here): the named elements of the page, read from the loaded XAML, and the handlers of the check boxes,
// hooked by the connection ids the XAML carries (as the compiler's output does).
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class FindAndReplacePage : global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        private global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage FindAndReplace;

        private global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl tabcontrol;

        private global::Windows.UI.Xaml.Controls.Grid FindOuterGrid;

        private global::Windows.UI.Xaml.Controls.TextBox FindSearchTextBox;

        private global::Windows.UI.Xaml.Controls.Grid FindInnerGrid;

        private global::Windows.UI.Xaml.Controls.ComboBox FindSearchWithinComboBox;

        private global::Windows.UI.Xaml.Controls.CheckBox FindMatchCase;

        private global::Windows.UI.Xaml.Controls.ComboBox FindSearchByComboBox;

        private global::Windows.UI.Xaml.Controls.CheckBox FindMatchEntireCellContents;

        private global::Windows.UI.Xaml.Controls.ComboBox FindLookinComboBox;

        private global::Windows.UI.Xaml.Controls.Button FindOptionButton;

        private global::Windows.UI.Xaml.Controls.Grid ReplaceOuterGrid;

        private global::Windows.UI.Xaml.Controls.TextBox ReplaceSearchTextBox;

        private global::Windows.UI.Xaml.Controls.TextBox ReplaceWithTextBox;

        private global::Windows.UI.Xaml.Controls.Grid ReplaceInnerGrid;

        private global::Windows.UI.Xaml.Controls.ComboBox ReplaceWithinComboBox;

        private global::Windows.UI.Xaml.Controls.CheckBox ReplaceMatchCase;

        private global::Windows.UI.Xaml.Controls.ComboBox ReplaceSearchByComboBox;

        private global::Windows.UI.Xaml.Controls.CheckBox ReplaceMatchEntireCellContents;

        private global::Windows.UI.Xaml.Controls.ComboBox ReplaceLookinComboBox;

        private global::Windows.UI.Xaml.Controls.Button ReplaceOptionButton;

        private global::Windows.UI.Xaml.Controls.StackPanel ReplaceButtonPanel;

        private global::Windows.UI.Xaml.Controls.Button ReplaceAllButton;

        private global::Windows.UI.Xaml.Controls.Button ReplaceButton;

        private global::Windows.UI.Xaml.Controls.StackPanel FindButtonpanel;

        private global::Windows.UI.Xaml.Controls.Button FindAllButton;

        private global::Windows.UI.Xaml.Controls.Button FindNextButton;

        private global::Windows.UI.Xaml.Controls.Button CloseButton;

        private global::Windows.UI.Xaml.Controls.Border FindAllGridBorder;

        private global::Windows.UI.Xaml.Controls.TextBlock CellsFoundDetail;

        private global::Windows.UI.Xaml.Controls.GridView FindAllDetailGrid;

        private bool _contentLoaded;

        /// <summary>
        /// Loads the page from its XAML and finds its named elements.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/FindAndReplacePage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            this.FindAndReplace = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)this.FindName("FindAndReplace");
            this.tabcontrol = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)this.FindName("tabcontrol");
            this.FindOuterGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("FindOuterGrid");
            this.FindSearchTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("FindSearchTextBox");
            this.FindInnerGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("FindInnerGrid");
            this.FindSearchWithinComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("FindSearchWithinComboBox");
            this.FindMatchCase = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("FindMatchCase");
            this.FindSearchByComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("FindSearchByComboBox");
            this.FindMatchEntireCellContents = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("FindMatchEntireCellContents");
            this.FindLookinComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("FindLookinComboBox");
            this.FindOptionButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("FindOptionButton");
            this.ReplaceOuterGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("ReplaceOuterGrid");
            this.ReplaceSearchTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("ReplaceSearchTextBox");
            this.ReplaceWithTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("ReplaceWithTextBox");
            this.ReplaceInnerGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("ReplaceInnerGrid");
            this.ReplaceWithinComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("ReplaceWithinComboBox");
            this.ReplaceMatchCase = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("ReplaceMatchCase");
            this.ReplaceSearchByComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("ReplaceSearchByComboBox");
            this.ReplaceMatchEntireCellContents = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("ReplaceMatchEntireCellContents");
            this.ReplaceLookinComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("ReplaceLookinComboBox");
            this.ReplaceOptionButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("ReplaceOptionButton");
            this.ReplaceButtonPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("ReplaceButtonPanel");
            this.ReplaceAllButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("ReplaceAllButton");
            this.ReplaceButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("ReplaceButton");
            this.FindButtonpanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("FindButtonpanel");
            this.FindAllButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("FindAllButton");
            this.FindNextButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("FindNextButton");
            this.CloseButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("CloseButton");
            this.FindAllGridBorder = (global::Windows.UI.Xaml.Controls.Border)this.FindName("FindAllGridBorder");
            this.CellsFoundDetail = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("CellsFoundDetail");
            this.FindAllDetailGrid = (global::Windows.UI.Xaml.Controls.GridView)this.FindName("FindAllDetailGrid");
        }

        /// <summary>
        /// Hooks the handlers of the element with the given connection id as the XAML is loaded:
        /// the match case boxes (1, 3) and the match entire cell boxes (2, 4) of both tabs.
        /// </summary>
        public void Connect(int connectionId, object target)
        {
            global::Windows.UI.Xaml.Controls.CheckBox checkBox = (global::Windows.UI.Xaml.Controls.CheckBox)target;
            switch (connectionId)
            {
            case 1:
            case 3:
                checkBox.Checked += this.FindMatchCase_Checked;
                checkBox.Unchecked += this.FindMatchCase_Unchecked;
                break;
            case 2:
            case 4:
                checkBox.Checked += this.FindMatchEntireCellContents_Checked;
                checkBox.Unchecked += this.FindMatchEntireCellContents_Unchecked;
                break;
            }
        }
    }
}
