#region NameSpaces

using System.Web.UI;
using System.Web.UI.HtmlControls;


#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Class that is responsible for Rendering HTML in Image Only Appearance mode
    /// </summary>
    public class HtmlImageOnlyRenderer : HtmlAppearanceModeRendererBase
    {
        /// <summary>
        /// Renders the Contents for the Mode
        /// </summary>
        /// <param name="htcTableCell">Table Cell where the contents are rendered</param>
        /// <param name="iItem">Item that is to be Rendered</param>
        protected override void RenderContents(HtmlTableCell htcTableCell, IToolBarItemRendering iItem)
        {
            // Client attributes are set before the image is rendered so the cell carries the
            // image-cell style for this item.
            SetClientAttributes(htcTableCell, ToolBarItemLookCSSSet.EHtmlChildElements.ImageCell, iItem);

            RenderImageContainer(htcTableCell, iItem);
        }
    }
}
