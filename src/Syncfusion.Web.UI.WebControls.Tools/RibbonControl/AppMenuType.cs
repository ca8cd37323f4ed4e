using System.Web.UI;
using System.Web;
using System.Drawing.Design;
using System.Resources;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Web.Handlers;

namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
    /// <summary>
    /// Represents the AppMenu type
    /// </summary>
    public enum AppMenuType
    {
        /// <summary>
        /// Represents the App menu type
        /// </summary>
        ApplicationMenu,

        /// <summary>
        /// Represents the Backstage Page type
        /// </summary>
        BackstagePage,


        /// <summary>
        /// Represents the  none type
        /// </summary>
        None,

        Application = ApplicationMenu
        
    }
}
