/*
 * Renders one scrolled panel into a parent element. Render writes the client data onto the parent,
 * then adds the first button, the absolutely placed panel that moves, and the second button, in
 * that order. The element IDs and the IDs recorded in the client data are built from the same
 * panel ClientID and suffixes, so the two must stay in step. Derived classes pick the direction,
 * the button suffixes and the image names through the abstract members. HtmlContainer is set only
 * by Render, so callers read it afterwards to add the items.
 */
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;
using EResourceFileType = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Renders a scrolled panel of a group bar: its first (up or left) button, the panel its
	/// items move in (HtmlContainer, where they are rendered), and its second button. The
	/// buttons show when the items go past the panel, and move them while the mouse is over them;
	/// their images are the panel's own or the built-in ones.
	/// </summary>
	public abstract class HtmlScrollRenderBase
	{
		/// <summary>
		/// Null until Render runs, and each call to Render replaces it with the new moving panel.
		/// </summary>
		private HtmlControl m_hcHtmlContainer;

		/// <summary>
		/// The element the panel's items are rendered in.
		/// </summary>
		public HtmlControl HtmlContainer
		{
			get { return m_hcHtmlContainer; }
		}

		public void Render(HtmlControl ctrlParent, IScrollPanel iPanel)
		{
			// The parent's client data comes first; it names the elements that are created below.
			SetPanelAttributes(ctrlParent, iPanel);
			RenderButton(ctrlParent, iPanel, true);
			HtmlBlockElement hbePanel = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbePanel);
			// Must match the PanelScrollEl value written by SetPanelAttributes, which uses the
			// same ClientID and suffix, combined with the group bar's ClientID.
			hbePanel.ID = iPanel.ClientID + ScrollDefaults.IDSuffixTemplate_PanelScroll;
			HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Position, "absolute");
			// Starts at offset 0 along the scroll axis: left when horizontal, top when vertical.
			HtmlGenericControlEx.SetStyle(hbePanel, IsHorizontalScroll ? CSSStyle.Left : CSSStyle.Top, "0");
			HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Width, "100%");
			m_hcHtmlContainer = hbePanel;
			RenderButton(ctrlParent, iPanel, false);
		}

		/// <summary>
		/// The client data of the panel's box: the direction it scrolls in, and the IDs of its
		/// buttons and moving panel.
		/// </summary>
		protected virtual void SetPanelAttributes(HtmlControl ctrlParent, IScrollPanel iPanel)
		{
			// Requires a host that returns the GroupBar as its WebControl service; a null host or
			// a null result throws on the next line.
			GroupBar gbBar = iPanel.Host.GetService(typeof(WebControl)) as GroupBar;
			ClientScriptDataWriter cdwWriter = gbBar.ScriptDataWriter;
			cdwWriter.SetCustomAttribute(ctrlParent, ScrollDefaults.ClientCEVAttribute_ScrollingEnabled, iPanel.ScrollingEnabled);
			cdwWriter.SetCustomAttribute(ctrlParent, "Horizontal", IsHorizontalScroll);
			// Each value joins the group bar's ClientID with the same panel ID and suffix that
			// RenderButton and Render set as element IDs.
			cdwWriter.SetCustomAttribute(ctrlParent, "FirstScrollEl", CoreUtilities.CombineIDParts(gbBar.ClientID, iPanel.ClientID + GetSuffixID(true)));
			cdwWriter.SetCustomAttribute(ctrlParent, "PanelScrollEl", CoreUtilities.CombineIDParts(gbBar.ClientID, iPanel.ClientID + ScrollDefaults.IDSuffixTemplate_PanelScroll));
			cdwWriter.SetCustomAttribute(ctrlParent, "SecondScrollEl", CoreUtilities.CombineIDParts(gbBar.ClientID, iPanel.ClientID + GetSuffixID(false)));
		}

		private void RenderButton(HtmlControl ctrlParent, IScrollPanel iPanel, bool bFirstImg)
		{
			GroupBar gbBar = iPanel.Host.GetService(typeof(WebControl)) as GroupBar;
			ClientScriptDataWriter cdwWriter = gbBar.ScriptDataWriter;
			HtmlBlockElement hbeButton = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbeButton);
			// Uses the same suffix as FirstScrollEl or SecondScrollEl, so the client data finds
			// this button.
			hbeButton.ID = iPanel.ClientID + GetSuffixID(bFirstImg);
			HtmlGenericControlEx.SetClassName(hbeButton, GroupBarDefaults.ScrollItemCSSClass);
			cdwWriter.SetCustomAttribute(hbeButton, ScrollDefaults.AttributePart_Class + "Default", GroupBarDefaults.ScrollItemCSSClass);
			cdwWriter.SetCustomAttribute(hbeButton, ScrollDefaults.AttributePart_Class + "Hover", GroupBarDefaults.ScrollItemHoverCSSClass);
			cdwWriter.SetCustomAttribute(hbeButton, ScrollDefaults.ClientGUIAttribute_IsScrollUp, bFirstImg);
			// Starts hidden; absolute with z-index 1, so it lies over the moving panel when it
			// shows.
			HtmlGenericControlEx.SetStyle(hbeButton, CSSStyle.Display, "none");
			HtmlGenericControlEx.SetStyle(hbeButton, CSSStyle.Position, "absolute");
			HtmlGenericControlEx.SetStyle(hbeButton, CSSStyle.ZIndex, "1");
			// The mouse handlers are expressions made of the client script object's name followed
			// by the handler suffix.
			string sScriptObject = gbBar.ClientScriptManager.ScriptObjectName;
			HtmlGenericControlEx.SetOnMouseOver(hbeButton, sScriptObject + ScrollDefaults.EventHandler_OnMouseOverScrollEl);
			HtmlGenericControlEx.SetOnMouseOut(hbeButton, sScriptObject + ScrollDefaults.EventHandler_OnMouseOutScrollEl);

			HtmlImage hiImage = new HtmlImageEx();
			hbeButton.Controls.Add(hiImage);
			string sImage = GetImageURL(iPanel, bFirstImg);
			// When the image name equals the built-in default for this button, it is served as a
			// web resource; any other name goes through the panel's GetScrollImagePath. For
			// example, if GetImageURL and GetDefaultImageURL both return the same name for the
			// first button, the src is the resource URL for that name.
			string sSrc = (sImage == GetDefaultImageURL(bFirstImg))
				? gbBar.ResourceManager.GetWebResourceUrl(EResourceFileType.Images, EResourceScope.GlobalGloss, sImage)
				: GetPanelImagePath(iPanel, bFirstImg, false);
			hiImage.Src = sSrc;
			// The default src is also kept as client data, so it can be restored after a hover.
			cdwWriter.SetSrcClientDataAttributeValue(hiImage, ScrollDefaults.AttributePart_Image + "Default", sSrc, gbBar);
			// The hover source is written only when the derived class reports a hover image;
			// otherwise only the default source is kept.
			if (!Utilities.IsStringEmpty(GetHoverImageURL(iPanel, bFirstImg)))
			{
				cdwWriter.SetSrcClientDataAttributeValue(hiImage, ScrollDefaults.AttributePart_Image + "Hover", GetPanelImagePath(iPanel, bFirstImg, true), gbBar);
			}
		}

		private string GetPanelImagePath(IScrollPanel iPanel, bool bFirstImg, bool bHover)
		{
			return iPanel.GetScrollImagePath(bFirstImg, bHover);
		}

		/// <summary>
		/// In each of these, bFirstImg true selects the first (up or left) button and false the
		/// second.
		/// </summary>
		protected abstract string GetHoverImageURL(IScrollPanel iPanel, bool bFirstImg);
		protected abstract string GetImageURL(IScrollPanel iPanel, bool bFirstImg);
		protected abstract string GetDefaultImageURL(bool bFirstImg);
		protected abstract string GetSuffixID(bool bFirstImg);
		protected abstract bool IsHorizontalScroll { get; }
	}
}
