#pragma warning disable 1591

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands {
    
    
    /// <summary>
    /// DataValidationPage
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
    public sealed partial class DataValidationPage : global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2 {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage validationWindow;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl Tab;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.Button ClearAll;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.Button Apply;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.Button Cancel;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.CheckBox ShowErrorMsg;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBox errorBoxTitleTxtBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBox errorBoxTextTxtBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.ComboBox ErroralertStyle;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.Image ErrorAlertImage;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.CheckBox ShowInputMessage;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBox promptBoxTitleTxtBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBox promptBoxTextTxtBox;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock getdata;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock firstValueTxtBlock;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBox firstValueTxtBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock secondValueTxtBlock;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.TextBox secondValueTxtBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.ComboBox ComparisonOperatorCombo;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.CheckBox InCellDropDown;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.ComboBox ExcelDataTypeCombo;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private global::Windows.UI.Xaml.Controls.CheckBox IgnoreBlank;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/Windows/DataValidationPage.xaml");
            global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                this.validationWindow = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)(target);
                break;
            case 2:
                this.Tab = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)(target);
                break;
            case 3:
                this.ClearAll = (global::Windows.UI.Xaml.Controls.Button)(target);
                break;
            case 4:
                this.Apply = (global::Windows.UI.Xaml.Controls.Button)(target);
                break;
            case 5:
                this.Cancel = (global::Windows.UI.Xaml.Controls.Button)(target);
                break;
            case 6:
                this.ShowErrorMsg = (global::Windows.UI.Xaml.Controls.CheckBox)(target);
                break;
            case 7:
                this.errorBoxTitleTxtBox = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                break;
            case 8:
                this.errorBoxTextTxtBox = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                break;
            case 9:
                this.ErroralertStyle = (global::Windows.UI.Xaml.Controls.ComboBox)(target);
                break;
            case 10:
                this.ErrorAlertImage = (global::Windows.UI.Xaml.Controls.Image)(target);
                break;
            case 11:
                this.ShowInputMessage = (global::Windows.UI.Xaml.Controls.CheckBox)(target);
                break;
            case 12:
                this.promptBoxTitleTxtBox = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                break;
            case 13:
                this.promptBoxTextTxtBox = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                break;
            case 14:
                this.getdata = (global::Windows.UI.Xaml.Controls.TextBlock)(target);
                break;
            case 15:
                this.firstValueTxtBlock = (global::Windows.UI.Xaml.Controls.TextBlock)(target);
                break;
            case 16:
                this.firstValueTxtBox = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                break;
            case 17:
                this.secondValueTxtBlock = (global::Windows.UI.Xaml.Controls.TextBlock)(target);
                break;
            case 18:
                this.secondValueTxtBox = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                break;
            case 19:
                this.ComparisonOperatorCombo = (global::Windows.UI.Xaml.Controls.ComboBox)(target);
                break;
            case 20:
                this.InCellDropDown = (global::Windows.UI.Xaml.Controls.CheckBox)(target);
                break;
            case 21:
                this.ExcelDataTypeCombo = (global::Windows.UI.Xaml.Controls.ComboBox)(target);
                break;
            case 22:
                this.IgnoreBlank = (global::Windows.UI.Xaml.Controls.CheckBox)(target);
                break;
            default:
                break;
            }
            this._contentLoaded = true;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.16.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Windows.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Windows.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }
    }
}

#pragma warning restore 1591
