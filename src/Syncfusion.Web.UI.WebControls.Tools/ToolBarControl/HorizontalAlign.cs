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
    /// Represents the Horizontal alignment attribute for the toolbar button.
    /// </summary>
    public enum HorizontalAlign
    {
        /// <summary>
        /// Represents the left horizontal alignment.
        /// </summary>
        Left,

        /// <summary>
        /// Represents the center horizontal alignment.
        /// </summary>
        Center,

        /// <summary>
        /// Represents the right horizontal alignment.
        /// </summary>
        Right,

        /// <summary>
        /// Represents the inherit value.
        /// </summary>
        Inherit
    }
}
