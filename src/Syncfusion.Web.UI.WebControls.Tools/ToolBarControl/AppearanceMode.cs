using System.Web.UI;
using System.Web;
using System.Drawing.Design;
using System.Resources;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Web.Handlers;
namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Represents the appearance mode attribute for the toolbar button.
    /// </summary>
    public enum AppearanceMode
    {
        /// <summary>
        /// Represents the ImageOnly mode.
        /// </summary>
        ImageOnly,

        /// <summary>
        /// Represents the ImageAndText mode.
        /// </summary>
        ImageAndText,

        /// <summary>
        /// Represents the TextOnly mode.
        /// </summary>
        TextOnly,

        /// <summary>
        /// Represents the Inherit mode.
        /// </summary>
        Inherit
    }
}
