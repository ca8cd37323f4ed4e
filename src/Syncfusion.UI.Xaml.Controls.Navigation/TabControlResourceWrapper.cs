/*
 * Fetches the three menu item captions once, at construction, by key through SR with the current
 * UI culture; the stored text does not follow later culture changes unless the properties are set
 * again.
 */
using Windows.ApplicationModel.Resources;
using System.Globalization;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    internal class TabControlResourceWrapper
    {
        const string Closemenuitemtext = "CloseMenuItem";

        const string Closeallmenuitemtext = "CloseAllMenuItem";

        const string Closeallbutthismenuitemtext = "CloseAllButThisMenuItem";

        internal TabControlResourceWrapper()
        {
            var culture = CultureInfo.CurrentUICulture;
            
            // A key missing from both resource maps leaves its caption empty or null, so a menu
            // item built from it may show a blank label.
            this.CloseMenuItemText = SR.GetString(culture, Closemenuitemtext);
            
            this.CloseAllMenuItemText = SR.GetString(culture, Closeallmenuitemtext);
            
            this.CloseAllButThisMenuItemText = SR.GetString(culture, Closeallbutthismenuitemtext);
        }

        internal string CloseMenuItemText
        {
            get;  set;
        }

        internal string CloseAllMenuItemText
        {
            get; set;
        }

        internal string CloseAllButThisMenuItemText
        {
            get;set;
        }
    }
}
