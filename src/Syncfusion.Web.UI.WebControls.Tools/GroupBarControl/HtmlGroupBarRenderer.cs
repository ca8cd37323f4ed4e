/*
 * Renders a group bar into server controls. Render places each group's header and, when the group
 * has items, its item panel under one root block, spacing headers after the first. RenderItem
 * builds every header and item the same way: a block holding a one- or two-row table of image,
 * text and, for groups, an expand image. The block gets look attributes for each part and client
 * data through the bar's ClientScriptDataWriter. The client finds a group's panel by the item's
 * client ID plus the panel suffix, so RenderPanel and SetItemData must build that ID the same way.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Builds a group bar's elements: in its root panel, for each group a header (its image, text
	/// and expand image) and below it the panel of the group's items (scrolled between an up and
	/// a down button when the bar scrolls), hidden while the group is collapsed. The looks of
	/// the items' states and the data the client needs go to the bar's script data writer.
	/// </summary>
	internal class HtmlGroupBarRenderer : HtmlGroupBarRenderBase
	{
		/// <summary>
		/// Appended to a group's client ID to form its panel's ID, both on the panel element and in
		/// the group's PanelID data.
		/// </summary>
		private const string c_sPanelSuffix = "_Pnl";

		private readonly GroupBar m_gbBar;
		private readonly ClientScriptDataWriter m_cdwWriter;
		private readonly string m_sScriptObject;

		public HtmlGroupBarRenderer(GroupBar gbBar)
		{
			m_gbBar = gbBar;
			m_cdwWriter = gbBar.ScriptDataWriter;
			// Event handler strings call methods on this client script object.
			m_sScriptObject = gbBar.ClientScriptManager.ScriptObjectName;
		}

		public void Render(Control ctrlParent)
		{
			// With auto format on, the root and sub panel classes and the top spacing come from
			// the auto format settings instead of the bar's own.
			GroupBarAutoFormatSettingBase afFormat = GetCurrentAutoFormat(m_gbBar);
			bool bAutoFormat = GetUseAutoFormat(m_gbBar);
			HtmlBlockElement hbeRoot = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbeRoot);
			HtmlGenericControlEx.SetClassName(hbeRoot, bAutoFormat ? afFormat.ControlRootPanelCSSClass : GroupBarDefaults.ControlRootPanelCSSClass);
			int nSpacing = bAutoFormat ? afFormat.DefaultTopItemSpacing : m_gbBar.DefaultTopItemSpacing;
			GroupBarItemCollection gicGroups = m_gbBar.Items;
			for (int i = 0; i < gicGroups.Count; i++)
			{
				GroupBarItem gbiGroup = gicGroups[i];
				HtmlControl hcHeader = RenderItem(hbeRoot, gbiGroup);
				// Spacing goes on every header except the first, and only when positive. With a
				// spacing of 5, the second and later headers get a 5px top margin.
				if (0 < i && 0 < nSpacing)
				{
					HtmlGenericControlEx.SetStyle(hcHeader, CSSStyle.MarginTop, nSpacing + "px");
				}
				// Groups without items get no panel element at all.
				if (gbiGroup.HasSubNodes)
				{
					RenderPanel(hbeRoot, gbiGroup.SubPanel, bAutoFormat ? afFormat.ControlSubPanelCSSClass : gbiGroup.SubPanel.ControlPanelCSSClass);
				}
			}
		}

		/// <summary>
		/// The panel of a group's items, hidden while the group is collapsed.
		/// </summary>
		private void RenderPanel(Control ctrlParent, GroupBarPanel gbpPanel, string sCSSClass)
		{
			HtmlBlockElement hbePanel = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbePanel);
			// Panel IDs follow the pattern that SetItemData writes as PanelID, so the client can
			// find the panel of a group.
			hbePanel.ID = gbpPanel.ParentItem.ClientID + c_sPanelSuffix;
			HtmlGenericControlEx.SetClassName(hbePanel, sCSSClass);
			// A collapsed group's panel is still rendered, only hidden, so the client can expand
			// it without a round trip.
			if (!gbpPanel.Expanded)
			{
				HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Display, "none");
			}
			Control ctrlItems = hbePanel;
			// Scrolling is rendered only at run time. The panel becomes a clipped, positioned box,
			// and items go into the scroll renderer's container instead of the panel itself.
			if (gbpPanel.ScrollingEnabled && !Utilities.IsDesignTime())
			{
				HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Position, "relative");
				HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Overflow, "hidden");
				HtmlVerticalScrollRenderer hvsScroll = new HtmlVerticalScrollRenderer();
				hvsScroll.Render(hbePanel, gbpPanel);
				ctrlItems = hvsScroll.HtmlContainer;
			}
			foreach (GroupBarItem gbiItem in gbpPanel.Items)
			{
				RenderItem(ctrlItems, gbiItem);
			}
		}

		/// <summary>
		/// An item's element: a table of its image, its text (or template) and, for a group, its
		/// expand image, placed as its text position says.
		/// </summary>
		private HtmlControl RenderItem(Control ctrlParent, GroupBarItem gbiItem)
		{
			HtmlBlockElement hbeItem = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbeItem);
			hbeItem.ID = gbiItem.ClientID;
			SetItemLooksAttributes(hbeItem, EGroupBarHtmlChildElements.ItemCSS, gbiItem);
			SetItemData(hbeItem, gbiItem);

			HtmlTableEx htTable = new HtmlTableEx();
			hbeItem.Controls.Add(htTable);
			HtmlGenericControlEx.SetStyle(htTable, CSSStyle.Width, "100%");
			HtmlTableRow htrRow = new HtmlTableRow();
			htTable.Rows.Add(htrRow);
			// An item with text position Inherit takes the bar's text position.
			GroupBarTextPosition ePosition = (GroupBarTextPosition.Inherit == gbiItem.TextPosition) ? m_gbBar.TextPosition : gbiItem.TextPosition;
			// In the two over/under positions image and text get separate rows; in the others they
			// share the row.
			bool bVertical = GroupBarTextPosition.ImageOverText == ePosition || GroupBarTextPosition.TextOverImage == ePosition;
			bool bTextFirst = GroupBarTextPosition.TextOverImage == ePosition || GroupBarTextPosition.TextLeftImageRight == ePosition;
			HtmlTableRow htrImageRow = htrRow;
			// The image row goes above the text row (index 0) unless the text comes first, in
			// which case it goes below (index 1). For ImageOverText the image row is inserted at 0
			// above the text row.
			if (bVertical)
			{
				htrImageRow = new HtmlTableRow();
				htTable.Rows.Insert(bTextFirst ? 1 : 0, htrImageRow);
			}
			// The image is rendered before the text in every case except a text-first side-by-side
			// layout. In a vertical layout it goes to its own row.
			if (!bTextFirst || bVertical)
			{
				RenderLeftImage(htrImageRow, gbiItem);
			}
			RenderText(htrRow, gbiItem);
			// TextLeftImageRight puts the image cell after the text cell in the shared row.
			if (bTextFirst && !bVertical)
			{
				RenderLeftImage(htrRow, gbiItem);
			}
			// Only groups get an expand image. It always goes in the text row, so in a vertical
			// layout it sits beside the text.
			if (gbiItem.IsRoot)
			{
				RenderExpandImage(htrRow, gbiItem);
			}
			// The header block is returned so Render can add spacing to it.
			return hbeItem;
		}

		private void SetItemData(HtmlControl hcItem, GroupBarItem gbiItem)
		{
			// Marks the element as an item for the client and passes the item's ID, group flag and
			// disabled, expanded and selected states.
			m_cdwWriter.SetCustomAttribute(hcItem, GroupBarConstants.ItemConstants.ClientDOMAttribute_IsItem, "true");
			m_cdwWriter.SetCustomAttribute(hcItem, "ItemID", gbiItem.ClientID);
			m_cdwWriter.SetCustomAttribute(hcItem, "IsGroup", gbiItem.IsRoot);
			m_cdwWriter.SetCustomAttribute(hcItem, GroupBarConstants.ItemConstants.ClientDataAttribute_ClientIsDisabled, gbiItem.Disabled);
			m_cdwWriter.SetCustomAttribute(hcItem, GroupBarConstants.ItemConstants.ClientDataAttribute_ClientExpanded, gbiItem.Expanded);
			m_cdwWriter.SetCustomAttribute(hcItem, GroupBarConstants.ItemConstants.ClientDataAttribute_ClientSelected, gbiItem.Selected);
			if (gbiItem.HasSubNodes)
			{
				// Only items with sub nodes get a PanelID, which matches the panel ID built in
				// RenderPanel.
				m_cdwWriter.SetCustomAttribute(hcItem, "PanelID", hcItem.ClientID + c_sPanelSuffix);
			}
			if (!Utilities.IsStringEmpty(gbiItem.NavigateUrl))
			{
				// A navigate URL is written only when non-empty, through the writer's
				// source-attribute call with the bar passed along.
				m_cdwWriter.SetSrcClientDataAttributeValue(hcItem, GroupBarConstants.ItemConstants.ClientDataAttribute_ClientNavigateURL, gbiItem.NavigateUrl, m_gbBar);
			}
			SetClientEvents(hcItem, gbiItem, m_cdwWriter);
			if (!Utilities.IsStringEmpty(gbiItem.ToolTip))
			{
				HtmlGenericControlEx.SetTitle(hcItem, gbiItem.ToolTip);
			}
			// Disabled items, and all items at design time, get no click or mouse handlers.
			if (!gbiItem.Disabled && !Utilities.IsDesignTime())
			{
				HtmlGenericControlEx.SetOnClick(hcItem, m_sScriptObject + ".OnItemClick(this, event)");
				HtmlGenericControlEx.SetOnMouseOver(hcItem, m_sScriptObject + ".OnItemMouseOver(this, event)");
				HtmlGenericControlEx.SetOnMouseOut(hcItem, m_sScriptObject + ".OnItemMouseOut(this, event)");
			}
		}

		/// <summary>
		/// The item's image: its own, or its look's left image; the cell is hidden when there is
		/// none.
		/// </summary>
		private void RenderLeftImage(HtmlTableRow htrRow, GroupBarItem gbiItem)
		{
			// Cells are added to the row in call order, so the order of the render calls decides
			// the column order.
			HtmlTableCell htcCell = NewCell(htrRow, EGroupBarHtmlChildElements.LeftImageCell, gbiItem);
			HtmlBlockElement hbeContainer = new HtmlBlockElement();
			htcCell.Controls.Add(hbeContainer);
			SetItemLooksAttributes(hbeContainer, EGroupBarHtmlChildElements.LeftImageContainer, gbiItem);
			HtmlImage hiImage = new HtmlImageEx();
			hbeContainer.Controls.Add(hiImage);
			SetItemLooksAttributes(hiImage, EGroupBarHtmlChildElements.LeftImageCSS, gbiItem);
			// An item with its own image sets the source and clears the visibility style from the
			// looks, so the image shows. The default and hover sources go to the client for
			// swapping.
			if (gbiItem.HasImage)
			{
				hiImage.Src = gbiItem.ImageFullPath;
				HtmlGenericControlEx.ClearStyle(hiImage, CSSStyle.Visibility);
				m_cdwWriter.SetSrcClientDataAttributeValue(hiImage, "ImgDefault", gbiItem.ImageFullPath, m_gbBar);
				if (!Utilities.IsStringEmpty(gbiItem.ImageHoverFullPath))
				{
					m_cdwWriter.SetSrcClientDataAttributeValue(hiImage, "ImgHover", gbiItem.ImageHoverFullPath, m_gbBar);
				}
			}
			// The check comes after everything that may set a source, so the cell is hidden only
			// when neither the item nor its look gave an image.
			if (Utilities.IsStringEmpty(hiImage.Src))
			{
				HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.Display, "none");
			}
		}

		private void RenderText(HtmlTableRow htrRow, GroupBarItem gbiItem)
		{
			HtmlTableCell htcCell = NewCell(htrRow, EGroupBarHtmlChildElements.TextCell, gbiItem);
			HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.Width, "100%");
			// With TextWrap off, the text cell does not wrap.
			if (!m_gbBar.TextWrap)
			{
				htcCell.NoWrap = true;
			}
			HtmlBlockElement hbeText = new HtmlBlockElement();
			htcCell.Controls.Add(hbeText);
			SetItemLooksAttributes(hbeText, EGroupBarHtmlChildElements.TextContainer, gbiItem);
			CommonItemTemplateContainer citcTemplate = m_gbBar.FindItemTemplateContainer(gbiItem);
			// A template found for the item replaces the text entirely, so no shortcut underlining
			// is done.
			if (null != citcTemplate)
			{
				hbeText.Controls.Add(citcTemplate);
				return;
			}
			string sText = gbiItem.Text;
			string sKey = KeyboardShortcutParser.GetKeyFromShortcut(gbiItem.KeyboardShortcut);
			// The key is searched in the upper-cased text and the first match is underlined. For
			// text "Files" and key "F", nKey is 0 and the result is "<u>F</u>iles". Each part is
			// HTML-encoded, so the text cannot add markup.
			int nKey = Utilities.IsStringEmpty(sKey) ? -1 : sText.ToUpperInvariant().IndexOf(sKey);
			string sHtml = (0 > nKey) ? HttpUtility.HtmlEncode(sText)
				: HttpUtility.HtmlEncode(sText.Substring(0, nKey)) + "<u>" + HttpUtility.HtmlEncode(sText.Substring(nKey, 1)) + "</u>" + HttpUtility.HtmlEncode(sText.Substring(nKey + 1));
			hbeText.Controls.Add(new LiteralControl(sHtml));
		}

		/// <summary>
		/// A group's expand image: its expand or collapse image (as it is expanded), swapped by the
		/// client; else its look's right image.
		/// </summary>
		private void RenderExpandImage(HtmlTableRow htrRow, GroupBarItem gbiItem)
		{
			HtmlTableCell htcCell = NewCell(htrRow, EGroupBarHtmlChildElements.RigthImageCell, gbiItem);
			HtmlBlockElement hbeContainer = new HtmlBlockElement();
			htcCell.Controls.Add(hbeContainer);
			SetItemLooksAttributes(hbeContainer, EGroupBarHtmlChildElements.RightImageContainer, gbiItem);
			HtmlImage hiImage = new HtmlImageEx();
			hbeContainer.Controls.Add(hiImage);
			SetItemLooksAttributes(hiImage, EGroupBarHtmlChildElements.RigthImageCSS, gbiItem);
			// The image shown is the one GetCenterImageURL returns, made absolute against the
			// bar's image base URL.
			string sCenter = GetCenterImageURL(gbiItem);
			if (!Utilities.IsStringEmpty(sCenter))
			{
				hiImage.Src = Utilities.MakeImageURL(m_gbBar.ImageBaseURL, sCenter);
				HtmlGenericControlEx.ClearStyle(hiImage, CSSStyle.Visibility);
				// Each of the expand and collapse images falls back to the other when empty. With
				// only an expand image set, both client attributes get that image.
				string sExpand = Utilities.IsStringEmpty(gbiItem.ExpandImageURL) ? gbiItem.CollapseImageURL : gbiItem.ExpandImageURL;
				string sCollapse = Utilities.IsStringEmpty(gbiItem.CollapseImageURL) ? gbiItem.ExpandImageURL : gbiItem.CollapseImageURL;
				m_cdwWriter.SetSrcClientDataAttributeValue(hiImage, GroupBarConstants.ItemConstants.Attribute_ExpandLineImageSRC, Utilities.MakeImageURL(m_gbBar.ImageBaseURL, sExpand), m_gbBar);
				m_cdwWriter.SetSrcClientDataAttributeValue(hiImage, GroupBarConstants.ItemConstants.Attribute_CollapseLineImageSRC, Utilities.MakeImageURL(m_gbBar.ImageBaseURL, sCollapse), m_gbBar);
			}
			// With no source set by the item or its look, the expand image cell is hidden.
			if (Utilities.IsStringEmpty(hiImage.Src))
			{
				HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.Display, "none");
			}
		}

		private HtmlTableCell NewCell(HtmlTableRow htrRow, EGroupBarHtmlChildElements eElement, GroupBarItem gbiItem)
		{
			HtmlTableCell htcCell = new HtmlTableCell();
			htrRow.Cells.Add(htcCell);
			// Every cell gets the look attributes of its part, so the item's states can restyle
			// it.
			SetItemLooksAttributes(htcCell, eElement, gbiItem);
			return htcCell;
		}
	}
}
