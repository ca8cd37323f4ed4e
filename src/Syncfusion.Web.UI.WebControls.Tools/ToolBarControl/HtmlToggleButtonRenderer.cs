using System.Web;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Implementation of toggle-button rendering.
    /// </summary>
    public class HtmlToggleButtonRenderer : HtmlButtonTypeRendererBase
    {
    }
}
