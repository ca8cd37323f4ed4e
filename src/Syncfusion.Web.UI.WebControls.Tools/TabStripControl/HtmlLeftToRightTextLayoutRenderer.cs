using System.Web.UI.HtmlControls;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
    /// <summary>
    /// HTML base renderer which accomplishes to render vertical text.
    /// </summary>
    public class HtmlVercitalTextLayoutRenderer : HtmlTextLayoutRenderBase
    {
        #region Overriden Methods
        /// <summary>
        /// Renders the text of the tab strip item.
        /// </summary>
        /// <param name="ctrlContainer">The container for the text</param>
        /// <param name="iStripItem">Current item to be rendered</param>
        protected override void RenderText(HtmlControl ctrlContainer, ITabStripItemRenderingData iStripItem)
        {
            // Always renders vertical text, with no design-time or browser check, unlike the
            // left-to-right and right-to-left renderers below.
            this.RenderVerticalText(ctrlContainer, iStripItem);
        }

        #endregion
    }

    /// <summary>
    /// HTML base renderer which accomplishes to render images to the left side of the text.
    /// </summary>
    public class HtmlLeftToRightTextLayoutRenderer : HtmlTextLayoutRenderBase
    {
        #region Overriden Methods

        /// <summary>
        /// Renders the text of the tab strip item.
        /// </summary>
        /// <param name="ctrlContainer">The container for the text</param>
        /// <param name="iStripItem">Current item to be rendered</param>
        protected override void RenderText(HtmlControl ctrlContainer, ITabStripItemRenderingData iStripItem)
        {
            //Invokes the stardard render method at design time
            if (Utilities.IsDesignTime())
            {
                base.RenderText(ctrlContainer, iStripItem);
                return;
            }

            // The cast yields null when the item is not a TabStripItem, and reading Host on the
            // next line would then throw, so only TabStripItem instances may reach this point at
            // run time.
            TabStripItem stripItem = iStripItem as TabStripItem;

            BrowserCapabilities capabilities = GetBrowserCapabilities(stripItem.Host);

            // Internet Explorer takes the standard text path, so RenderTextLayout below is reached
            // only through RenderVerticalText in other browsers.
            if (capabilities.IsBrowserIE)
            {
                base.RenderText(ctrlContainer, iStripItem);
                return;
            }

            // Non-IE browsers get the vertical layout, which applies the styles from
            // RenderTextLayout.
            this.RenderVerticalText(ctrlContainer, iStripItem);
        }

        #endregion

        #region Overriden Methods
        /// <summary>
        /// Renders the text layout for the Mozilla browsers.
        /// </summary>
        /// <param name="ctrlParent">Text Control.</param>
        /// <param name="iStripItem">Current item to be rendered.</param>
        protected override void RenderTextLayout(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
        {
            // The filter rotation and the tb-rl writing mode are added together; removing the
            // filter leaves the text in plain top-to-bottom order, which is what the right-to-left
            // renderer uses.
            ctrlParent.Style.Add("FILTER", "progid:DXImageTransform.Microsoft.BasicImage(rotation=2)");
            ctrlParent.Style.Add("WRITING-MODE", "tb-rl");
        }
        #endregion
    }

    /// <summary>
    /// HTML base renderer which accomplishes to render images to the right side of the text.
    /// </summary>
    public class HtmlRigthToLeftTextLayoutRenderer : HtmlTextLayoutRenderBase
    {
        #region Overriden Methods
        /// <summary>
        /// Renders the text of the tab strip item.
        /// </summary>
        /// <param name="ctrlContainer">The container for the text</param>
        /// <param name="iStripItem">Current item to be rendered</param>
        protected override void RenderText(HtmlControl ctrlContainer, ITabStripItemRenderingData iStripItem)
        {
            //Invokes the stardard render method at design time
            if (Utilities.IsDesignTime())
            {
                base.RenderText(ctrlContainer, iStripItem);
                return;
            }

            // As in the left-to-right renderer, a non-TabStripItem gives null here and Host then
            // throws.
            TabStripItem stripItem = iStripItem as TabStripItem;

            BrowserCapabilities capabilities = GetBrowserCapabilities(stripItem.Host);

            if (capabilities.IsBrowserIE)
            {
                base.RenderText(ctrlContainer, iStripItem);
                return;
            }

            this.RenderVerticalText(ctrlContainer, iStripItem);
        }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// Renders the text layout for the Mozilla browsers.
        /// </summary>
        /// <param name="ctrlParent">Text Control.</param>
        /// <param name="iStripItem">Current item to be rendered.</param>
        protected override void RenderTextLayout(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
        {
            // Only the writing mode is set here, without the rotation filter the left-to-right
            // renderer adds.
            ctrlParent.Style.Add("WRITING-MODE", "tb-rl");
        }
        #endregion
    }
}
