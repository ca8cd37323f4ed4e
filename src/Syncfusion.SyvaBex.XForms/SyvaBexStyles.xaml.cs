/*
 * Resource dictionary backed by compiled XAML; InitializeComponent in the constructor loads its
 * declared resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syncfusion.SyvaBex.XForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SyvaBexStyles : ResourceDictionary
    {
        public SyvaBexStyles()
        {
            InitializeComponent();
        }
    }
}
