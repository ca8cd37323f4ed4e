using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Renders HTML for a horizontal scroll panel.
    /// </summary>
    public class HtmlHorizontalScrollRenderer : HtmlScrollRenderBase
	{
        /// <summary>
        /// Returns the MouseOver image associated with the side of a horizontal per supplied side.
        /// </summary>
        /// <param name="iPanel"><see cref="IScrollPanel"/></param>
        /// <param name="bFirstImg">True if a left scrolling image is required: else false.</param>
        /// <returns>The URL of the MouseOver image.</returns>
        protected override string GetHoverImageURL(IScrollPanel iPanel, bool bFirstImg)
		{
            // The "as" cast yields null for a panel that is not an IHorizontalScrollPanel, so this
            // renderer must only be given horizontal panels.
            IHorizontalScrollPanel panel = iPanel as IHorizontalScrollPanel;
			// The first image is the left button and the second is the right button, matching the
			// order used by GetSuffixID and GetDefaultImageURL.
			string sResult =  bFirstImg ? panel.ScrollLeftImageHover : panel.ScrollRightImageHover;
			return sResult;
		}
        /// <summary>
        /// Returns the image associated with the side of a horizontal per supplied side.
        /// </summary>
        /// <param name="iPanel"><see cref="IScrollPanel"/></param>
        /// <param name="bFirstImg">True if a left scrolling image is required: else false.</param>
        /// <returns>The URL of the image.</returns>
		protected override string GetImageURL(IScrollPanel iPanel, bool bFirstImg)
		{
            IHorizontalScrollPanel panel = iPanel as IHorizontalScrollPanel;
			string sResult =  bFirstImg ? panel.ScrollLeftImage : panel.ScrollRightImage;
			return sResult;
		}
        /// <summary>
        /// Returns the default image URL of the associated side of a horizontal scrollbar iff no 
        /// image is supplied by the user.
        /// </summary>
        /// <param name="bFirstImg">True if a left scrolling image is required: else false.</param>
        /// <returns>The scrolling image's URL</returns>
		protected override string GetDefaultImageURL(bool bFirstImg)
		{
            string sResult =  bFirstImg ? ScrollDefaults.ScrollLeftImageURL : ScrollDefaults.ScrollRightImageURL;
			return sResult;
		}
        /// <summary>
        /// Returns the side of a horizontal scrollbar's suffix for an ID based per supplied side.
        /// </summary>
        /// <param name="bFirstImg">True if a left scrolling image is required: else false.</param>
        /// <returns>The ID suffix</returns>
		protected override string GetSuffixID(bool bFirstImg)
		{
            // The suffix names the button element; for example, a panel ID of "gb1" gives
            // "gb1_Left" and "gb1_Right".
            string sResult =  bFirstImg ? ScrollDefaults.IDSuffixTemplate_ImageScrollLeft : ScrollDefaults.IDSuffixTemplate_ImageScrollRight;
			return sResult;
		}
        /// <summary>
        /// True if the subclass supplies its horizontal scroll sets.
        /// </summary>
        protected override bool IsHorizontalScroll
        {
            // This flag tells the shared base which scroll direction this renderer handles.
            get { return true; }
        }
    }
    /// <summary>
    /// Renders HTML for a vertical scroll panel.
    /// </summary>
    public class HtmlVerticalScrollRenderer : HtmlScrollRenderBase
    {
        #region Methods
        /// <summary>
        /// Returns the MouseOver image associated with the side of a vertical scrollbar, per supplied side.
        /// </summary>
        /// <param name="iPanel"><see cref="IScrollPanel"/></param>
        /// <param name="bFirstImg">True if an up scrolling image is required: else false.</param>
        /// <returns>The URL of the MouseOver image.</returns>
        protected override string GetHoverImageURL(IScrollPanel iPanel, bool bFirstImg)
		{
            // The "as" cast yields null for a panel that is not an IVerticalScrollPanel, so this
            // renderer must only be given vertical panels.
            IVerticalScrollPanel panel = iPanel as IVerticalScrollPanel;
			// The first image is the up button and the second is the down button, matching the
			// order used by GetSuffixID and GetDefaultImageURL.
			string sResult =  bFirstImg ? panel.ScrollUpImageHover : panel.ScrollDownImageHover;
			return sResult;
		}
        /// <summary>
        /// Returns the image associated with the side of a vertical scrollbar, per given argument.
        /// </summary>
        /// <param name="iPanel"><see cref="IScrollPanel"/></param>
        /// <param name="bFirstImg">True if an up scrolling image is required: else false.</param>
        /// <returns>The URL of the image.</returns>
		protected override string GetImageURL(IScrollPanel iPanel, bool bFirstImg)
		{
            IVerticalScrollPanel panel = iPanel as IVerticalScrollPanel;
			string sResult =  bFirstImg ? panel.ScrollUpImage : panel.ScrollDownImage;
			return sResult;
		}
        /// <summary>
        /// Returns the default image URL of the associated side of a vertical scrollbar iff no 
        /// image is supplied by the user.
        /// </summary>
        /// <param name="bFirstImg">True if an up scrolling image is required: else false.</param>
        /// <returns>The scrolling image's URL</returns>
		protected override string GetDefaultImageURL(bool bFirstImg)
		{
            string sResult =  bFirstImg ? ScrollDefaults.ScrollImageUpURL : ScrollDefaults.ScrollImageDownURL;
			return sResult;
		}

        /// <summary>
        /// Returns the side of vertical scrollbar's suffix for an ID per supplied side.
        /// </summary>
        /// <param name="bFirstImg">True if an up scrolling image is required: else false.</param>
        /// <returns>The ID suffix</returns>
		protected override string GetSuffixID(bool bFirstImg)
		{
            // For example, a panel ID of "gb1" gives "gb1_Up" and "gb1_Down".
            string sResult =  bFirstImg ? ScrollDefaults.IDSuffixTemplate_ImageScrollUp : ScrollDefaults.IDSuffixTemplate_ImageScrollDown;
			return sResult;
		}
        /// <summary>
        /// True if the subclass supplies its horizontal scroll sets. In this case no, because these are the
        /// vertical scroll renderer.
        /// </summary>
        protected override bool IsHorizontalScroll
        {
            get { return false; }
        }
        /// <summary>
        /// Sets extra scroll panel attributes specific to vertical scrollbars.
        /// </summary>
        /// <param name="ctrlParent">Client control that receives the attributes.</param>
        /// <param name="iPanel"><see cref="IScrollPanel"/> to be scrolled.</param>
        protected override void SetPanelAttributes(HtmlControl ctrlParent, IScrollPanel iPanel)
        {
            // Base attributes go on first, so the vertical-only height is added on top of the
            // shared panel attributes.
            base.SetPanelAttributes(ctrlParent, iPanel);

            // The "as" cast yields null for a panel that is not an IVerticalScrollPanel, so this
            // renderer must only be given vertical panels.
            IVerticalScrollPanel scrollPanel = iPanel as IVerticalScrollPanel;

            // ScrollHeight is a Unit; when it is empty no height attribute is written, so the
            // client script falls back to whatever CSS height the panel already has.
            if (!scrollPanel.ScrollHeight.IsEmpty)
            {
                // The GroupBar is reached through the host's service lookup, keyed on WebControl,
                // because the panel only exposes its host; this step is only reached when a height
                // is set.
                GroupBar gb = iPanel.Host.GetService(typeof(WebControl)) as GroupBar;
                // Only the numeric Value is written, without its unit type, so 150px and 150% both
                // reach the client as "150".
                gb.ScriptDataWriter.SetCustomAttribute(ctrlParent,
                    ScrollDefaults.ClientGUIAttribute_PanelOwnHeight,
                    scrollPanel.ScrollHeight.Value.ToString());
            }
        }
        #endregion
    }
}
