using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Implements output rendering for HtmlTemplateButtonToolBarItem object.
    /// </summary>
    public class HtmlTemplateButtonRenderer : HtmlButtonTypeRendererBase
    {
        /// <summary>
        /// Renders contents of containing in template object, assigned to item's OuterTemplate property.
        /// </summary>
        /// <param name="ctrlParent"> Parent item's HtmlControl is for containing in it template contents. </param>
        /// <param name="iItem"> Current item. </param>
        protected override void RenderContents(HtmlControl ctrlParent, IToolBarItemRendering iItem)
        {
            // Container for template.
            ToolBarItemTemplateContainer temTemplateContainer = iItem.ToolBar.FindItemTemplateContainer((iItem as ICommonItem )) as ToolBarItemTemplateContainer;

            // We need to initialize template container with an id.
            // set the id to id of the template container
            string szUniqueID = temTemplateContainer.UniqueID;
            // The position of the last separator marks where the parent prefixes end; if there is
            // no separator, the result is -1 and the whole id is kept.
            int iIndex = szUniqueID.LastIndexOf(iItem.ToolBar.IDSeparator);
            // For example, with ':' as separator, "Form1:ToolBar1:ctl5" gives "ctl5".
            string szUniqueIDWithoutServerIDs = szUniqueID.Substring(iIndex + 1);

            // The container id is set before the container joins the parent's control tree.
            temTemplateContainer.ID = szUniqueIDWithoutServerIDs;

                // Adding the container here places the template content inside the item's cell.
                ctrlParent.Controls.Add(temTemplateContainer);
        }
    }
}
