using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Implements regular button rendering output.
    /// </summary>
    public class HtmlRegularButtonRenderer : HtmlButtonTypeRendererBase
    {
    }
}
