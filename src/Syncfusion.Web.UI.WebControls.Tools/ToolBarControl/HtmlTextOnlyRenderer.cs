using System.Web;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Implementation of ToolBarItem rendering output in text only rendering appearance mode.
    /// </summary>
    public class HtmlTextOnlyRenderer : HtmlAppearanceModeRendererBase
    {
        /// <summary>
        /// Invokes in order to create item's contents in case of text-only rendering mode appearance used.
        /// </summary>
        /// <param name="htcTableCell"> Container of object's content.</param>
        /// <param name="iItem"> Current Item, which output will be rendered in text-only mode.</param>
        protected override void RenderContents(HtmlTableCell htcTableCell, IToolBarItemRendering iItem)
        {
            // Set client-side attributes.
            SetClientAttributes(htcTableCell, ToolBarItemLookCSSSet.EHtmlChildElements.TextCell, iItem);
            // Render text.
            RenderText(htcTableCell, iItem);
        }
    }
}
