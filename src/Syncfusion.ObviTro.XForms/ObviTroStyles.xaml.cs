/*
 * Code-behind for a compiled XAML resource dictionary; constructing it loads the resources
 * declared in its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syncfusion.ObviTro.XForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ObviTroStyles : ResourceDictionary
    {
        public ObviTroStyles()
        {
            InitializeComponent();
        }
    }
}
