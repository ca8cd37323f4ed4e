using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Builds the menu's elements: the root panel in place (a table of its items in a row or a
	/// column), each static sub panel in place below its item (indented), each dynamic sub panel
	/// as a hidden popup in the container of floating panels (with an up and a down scroll button
	/// around its items when it scrolls). An item is a cell holding a table of its parts (the
	/// kind of renderer builds them); the classes of its elements in each state of its look, and
	/// the data the client needs, go to the menu's script data writer.
	/// </summary>
	internal abstract class MenuHTMLRendererBase : MenuRendererBase
	{
		/// <summary>
		/// The scroll buttons of a panel.
		/// </summary>
		public enum EScrollerDirection
		{
			Up,
			Down,
			Left,
			Right
		}

		private const string c_sScrollContentSuffix = "_Content";
		private static readonly string[] c_asStates = { "Default", "Hover", "Active", "Expanded" };
		private static readonly ItemState[] c_aeStates = { ItemState.Default, ItemState.Hover, ItemState.Active, ItemState.Expanded };

		private readonly Menu m_mMenu;
		private readonly MenuCore m_mcCore;
		private readonly ClientIDManager m_cimIDs;
		private readonly ClientScriptDataWriter m_cdwWriter;
		private readonly string m_sScriptObject;
		private readonly MenuAutoFormatSettingBase m_afFormat;
		private HtmlBlockElement m_hbeFloatContainer;

		protected MenuHTMLRendererBase(Menu mMenu) : base(mMenu)
		{
			m_mMenu = mMenu;
			m_mcCore = mMenu.MenuCore;
			m_cimIDs = new ClientIDManager(mMenu.ID, mMenu.ClientID, mMenu.UniqueID);
			m_cdwWriter = mMenu.ScriptDataWriter;
			m_sScriptObject = mMenu.ClientScriptManager.ScriptObjectName;
			m_afFormat = mMenu.CurrentAutoFormat;
		}

		protected Menu Menu
		{
			get { return m_mMenu; }
		}

		protected MenuCore MenuCore
		{
			get { return m_mcCore; }
		}

		protected ClientIDManager IDs
		{
			get { return m_cimIDs; }
		}

		protected ClientScriptDataWriter Writer
		{
			get { return m_cdwWriter; }
		}

		private MenuRenderingContext Context
		{
			get { return (MenuRenderingContext)RenderingContext; }
		}

		/// <summary>
		/// Builds the parts of an item (in the row of its table) in its look.
		/// </summary>
		protected abstract void RenderItemParts(HtmlTableRow htrRow, PanelItemBase pibItem, PanelBase pbPanel, MenuItemLookBase milbLook);

		/// <summary>
		/// Builds the menu's elements in ctrlRoot (the menu) and sets the menu's client data.
		/// </summary>
		public void Render(Control ctrlRoot)
		{
			PanelBase pbRoot = m_mcCore.RootPanel;
			m_hbeFloatContainer = new HtmlBlockElement();
			m_hbeFloatContainer.ID = m_cimIDs.GetFloatingPanelsContainerID(false);
			Context.CurrentStaticLevel = 0;
			if (ContextMenuType.None == m_mcCore.GetContextMenu())
			{
				RenderStaticPanel(ctrlRoot, pbRoot);
			}
			else
			{
				RenderDynamicPanel(pbRoot);
			}
			ctrlRoot.Controls.Add(m_hbeFloatContainer);
			SetMenuData(ctrlRoot);
		}

		#region Panels

		/// <summary>
		/// A panel shown in place: a table of its items; the sub panels of its items that are
		/// static too are shown below them, indented.
		/// </summary>
		private void RenderStaticPanel(Control ctrlParent, PanelBase pbPanel)
		{
			HtmlTableEx htPanel = NewPanelTable(pbPanel, m_mcCore.GetStaticPanelCSSClass());
			ctrlParent.Controls.Add(htPanel);
			SetPanelData(htPanel, pbPanel, false);
			RenderItems(htPanel, pbPanel);
		}

		/// <summary>
		/// A popup panel: hidden in the container of floating panels, its items' table in a box
		/// between two scroll buttons when it scrolls.
		/// </summary>
		private void RenderDynamicPanel(PanelBase pbPanel)
		{
			HtmlBlockElement hbePanel = new HtmlBlockElement();
			m_hbeFloatContainer.Controls.Add(hbePanel);
			hbePanel.ID = m_cimIDs.GetPanelID(pbPanel.Index, false);
			bool bRTL = RightToLeft.Yes == m_mcCore.GetRightToLeft();
			string sClass = m_mcCore.GetDynamicPanelCSSClass();
			HtmlGenericControlEx.SetClassName(hbePanel, bRTL ? sClass + " " + MenuCSSManagerBase.DefaultDynamicPanelElementClass_RTL : sClass);
			HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Display, "none");
			HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Position, "absolute");
			Unit uWidth = pbPanel.GetWidthOwn().IsEmpty ? pbPanel.GetWidth() : pbPanel.GetWidthOwn();
			if (uWidth.IsEmpty)
			{
				uWidth = m_mcCore.GetWidth();
			}
			if (!uWidth.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(hbePanel, CSSStyle.Width, uWidth.ToString());
			}
			SetShadow(hbePanel);
			SetPanelData(hbePanel, pbPanel, true);

			Control ctrlItems = hbePanel;
			Unit uHeight = pbPanel.GetHeightOwn().IsEmpty ? pbPanel.GetHeight() : pbPanel.GetHeightOwn();
			if (m_mcCore.GetScrollingEnabled() && !uHeight.IsEmpty && MenuPanelLayout.Vertical == pbPanel.Layout)
			{
				ctrlItems = RenderScrollBox(hbePanel, pbPanel, uHeight);
			}
			HtmlTableEx htPanel = NewPanelTable(pbPanel, null);
			ctrlItems.Controls.Add(htPanel);
			RenderItems(htPanel, pbPanel);
		}

		private HtmlTableEx NewPanelTable(PanelBase pbPanel, string sClass)
		{
			HtmlTableEx htPanel = new HtmlTableEx();
			if (null != sClass)
			{
				htPanel.ID = m_cimIDs.GetPanelID(pbPanel.Index, false);
				HtmlGenericControlEx.SetClassName(htPanel, sClass);
			}
			else
			{
				HtmlGenericControlEx.SetStyle(htPanel, CSSStyle.Width, "100%");
			}
			return htPanel;
		}

		/// <summary>
		/// The panel's items: a cell each, in one row (horizontal) or a row each (vertical).
		/// </summary>
		private void RenderItems(HtmlTableEx htPanel, PanelBase pbPanel)
		{
			bool bHorizontal = MenuPanelLayout.Horizontal == pbPanel.Layout;
			HtmlTableRow htrRow = null;
			foreach (PanelItemBase pibItem in pbPanel)
			{
				if (!pibItem.Visible)
				{
					continue;
				}
				if (null == htrRow || !bHorizontal)
				{
					htrRow = new HtmlTableRow();
					htPanel.Rows.Add(htrRow);
				}
				HtmlTableCell htcItem = new HtmlTableCell();
				htrRow.Cells.Add(htcItem);
				if (MenuItemClass.Separator == pibItem.ItemClass)
				{
					HtmlGenericControlEx.SetClassName(htcItem, m_mcCore.GetSeparatorCSSClass());
					htcItem.Controls.Add(new HtmlBlockElement());
					continue;
				}
				RenderItem(htcItem, pibItem, pbPanel);
				if (!pibItem.HasSubmenu)
				{
					continue;
				}
				PanelBase pbSub = (PanelBase)pibItem.SubMenu;
				if (pbSub.IsStatic)
				{
					HtmlBlockElement hbeIndent = new HtmlBlockElement();
					HtmlGenericControlEx.SetStyle(hbeIndent, CSSStyle.PaddingLeft, m_mcCore.GetStaticSubMenuIndent().ToString());
					if (bHorizontal)
					{
						htcItem.Controls.Add(hbeIndent);
					}
					else
					{
						HtmlTableRow htrSub = new HtmlTableRow();
						htPanel.Rows.Add(htrSub);
						HtmlTableCell htcSub = new HtmlTableCell();
						htrSub.Cells.Add(htcSub);
						htcSub.Controls.Add(hbeIndent);
					}
					int nLevel = Context.CurrentStaticLevel;
					Context.CurrentStaticLevel = nLevel + 1;
					RenderStaticPanel(hbeIndent, pbSub);
					Context.CurrentStaticLevel = nLevel;
				}
				else
				{
					RenderDynamicPanel(pbSub);
				}
			}
		}

		/// <summary>
		/// The box of a scrolled popup: the up button, the box of the items (its height), the
		/// down button; the client shows the buttons when the items are taller than the box.
		/// </summary>
		private Control RenderScrollBox(HtmlBlockElement hbePanel, PanelBase pbPanel, Unit uHeight)
		{
			int nIndex = pbPanel.Index;
			RenderScroller(hbePanel, pbPanel, EScrollerDirection.Up);
			HtmlBlockElement hbeBox = new HtmlBlockElement();
			hbePanel.Controls.Add(hbeBox);
			hbeBox.ID = m_cimIDs.GetPanelID(nIndex, false) + c_sScrollContentSuffix;
			HtmlGenericControlEx.SetStyle(hbeBox, CSSStyle.Height, uHeight.ToString());
			HtmlGenericControlEx.SetStyle(hbeBox, CSSStyle.Overflow, "hidden");
			RenderScroller(hbePanel, pbPanel, EScrollerDirection.Down);
			m_cdwWriter.SetCustomAttribute(hbePanel, "ScrollUpID", m_cimIDs.GetPanelScrollElID(nIndex, true, EScrollerDirection.Up));
			m_cdwWriter.SetCustomAttribute(hbePanel, "ScrollDownID", m_cimIDs.GetPanelScrollElID(nIndex, true, EScrollerDirection.Down));
			m_cdwWriter.SetCustomAttribute(hbePanel, "ScrollBoxID", m_cimIDs.GetPanelID(nIndex, true) + c_sScrollContentSuffix);
			return hbeBox;
		}

		private void RenderScroller(HtmlBlockElement hbePanel, PanelBase pbPanel, EScrollerDirection eDirection)
		{
			int nIndex = pbPanel.Index;
			bool bUp = EScrollerDirection.Up == eDirection;
			HtmlBlockElement hbeScroller = new HtmlBlockElement();
			hbePanel.Controls.Add(hbeScroller);
			hbeScroller.ID = m_cimIDs.GetPanelScrollElID(nIndex, false, eDirection);
			string sLook = bUp ? m_mcCore.GetScrollUpLook() : m_mcCore.GetScrollDownLook();
			MenuItemLookBase milbLook = Utilities.IsStringEmpty(sLook) ? null : m_mcCore.ItemLookCollection.Find(sLook) as MenuItemLookBase;
			string sClass = m_mcCore.GetScrollItemCSSClass();
			string sHoverClass = m_mcCore.GetScrollItemHoverCSSClass();
			if (null != milbLook)
			{
				sClass = milbLook.StateDataDefault.ItemCSSClass;
				sHoverClass = milbLook.GetItemStateData(ItemState.Hover).ItemCSSClass;
			}
			HtmlGenericControlEx.SetClassName(hbeScroller, sClass);
			HtmlGenericControlEx.SetStyle(hbeScroller, CSSStyle.Display, "none");
			m_cdwWriter.SetCustomAttribute(hbeScroller, "ClassDefault", sClass);
			m_cdwWriter.SetCustomAttribute(hbeScroller, "ClassHover", sHoverClass);
			m_cdwWriter.SetCustomAttribute(hbeScroller, "ScrollUp", bUp);
			HtmlGenericControlEx.SetOnMouseOver(hbeScroller, m_sScriptObject + ".OnScrollerMouseOver(this, event)");
			HtmlGenericControlEx.SetOnMouseOut(hbeScroller, m_sScriptObject + ".OnScrollerMouseOut(this, event)");

			HtmlBlockElement hbeContainer = new HtmlBlockElement();
			hbeScroller.Controls.Add(hbeContainer);
			hbeContainer.ID = m_cimIDs.GetPanelScrollElPartID_ImageContainer(nIndex, false, eDirection);
			HtmlImage hiImage = new HtmlImageEx();
			hbeContainer.Controls.Add(hiImage);
			hiImage.ID = m_cimIDs.GetPanelScrollElPartID_Image(nIndex, false, eDirection);
			hiImage.Src = pbPanel.GetScrollImagePath(bUp, false);
			hiImage.Alt = string.Empty;
			string sHoverImage = pbPanel.GetScrollImagePath(bUp, true);
			m_cdwWriter.SetSrcClientDataAttributeValue(hiImage, "ImgDefault", hiImage.Src, m_mMenu);
			if (!Utilities.IsStringEmpty(sHoverImage))
			{
				m_cdwWriter.SetSrcClientDataAttributeValue(hiImage, "ImgHover", sHoverImage, m_mMenu);
			}
		}

		/// <summary>
		/// The shadow of a popup (ShadowStrength pixels in ShadowDirection, in degrees
		/// clockwise from up).
		/// </summary>
		private void SetShadow(HtmlControl hcPanel)
		{
			int nStrength = m_mcCore.GetShadowStrength();
			if (0 < nStrength)
			{
				double dAngle = m_mcCore.GetShadowDirection() * Math.PI / 180;
				int nX = (int)Math.Round(Math.Sin(dAngle) * nStrength);
				int nY = (int)Math.Round(-Math.Cos(dAngle) * nStrength);
				hcPanel.Style["box-shadow"] = nX + "px " + nY + "px " + nStrength + "px " + ColorTranslator.ToHtml(m_mcCore.GetShadowColor());
			}
		}

		private void SetPanelData(HtmlControl hcPanel, PanelBase pbPanel, bool bDynamic)
		{
			m_cdwWriter.SetCustomAttribute(hcPanel, "IsPanel", "true");
			m_cdwWriter.SetCustomAttribute(hcPanel, "Level", pbPanel.Level);
			m_cdwWriter.SetCustomAttribute(hcPanel, "Dynamic", bDynamic);
			m_cdwWriter.SetCustomAttribute(hcPanel, "Layout", pbPanel.Layout.ToString());
			PanelItemBase pibParent = pbPanel.ParentItem;
			if (null != pibParent)
			{
				m_cdwWriter.SetCustomAttribute(hcPanel, "ParentItemID", m_cimIDs.GetPanelItemID(pibParent.Index, true));
				PanelBase pbHost = pibParent.ParentNode as PanelBase;
				m_cdwWriter.SetCustomAttribute(hcPanel, "OffsetX", (null == pbHost) ? 0 : pbHost.SubPanelOffsetX);
				m_cdwWriter.SetCustomAttribute(hcPanel, "OffsetY", (null == pbHost) ? 0 : pbHost.SubPanelOffsetY);
			}
			TransitionFilter eExpand = pbPanel.GetExpandTransition();
			TransitionFilter eCollapse = pbPanel.GetCollapseTransition();
			m_cdwWriter.SetCustomAttribute(hcPanel, "ExpandTransition", (TransitionFilter.Inherit == eExpand ? m_mcCore.GetExpandTransition() : eExpand).ToString());
			m_cdwWriter.SetCustomAttribute(hcPanel, "CollapseTransition", (TransitionFilter.Inherit == eCollapse ? m_mcCore.GetCollapseTransition() : eCollapse).ToString());
		}

		#endregion

		#region Items

		/// <summary>
		/// An item: its cell (in its look's classes), its client data and handlers, and the table
		/// of its parts; a template filling the whole item takes the place of the table.
		/// </summary>
		private void RenderItem(HtmlTableCell htcItem, PanelItemBase pibItem, PanelBase pbPanel)
		{
			htcItem.ID = m_cimIDs.GetPanelItemID(pibItem.Index, false);
			bool bDisabled = pibItem.Disabled;
			MenuItemLookBase milbLook = GetItemLook(pibItem, pbPanel, bDisabled);
			SetPartClasses(htcItem, EMenuItemPart.Item, milbLook);
			if (pibItem.Selected)
			{
				string sClass = HtmlGenericControlEx.GetClassName(htcItem);
				HtmlGenericControlEx.SetClassName(htcItem, sClass + " " + MenuItemLookDefaults.ItemCSSClass_Selected);
			}
			SetItemData(htcItem, pibItem, bDisabled);

			CommonItemTemplateContainer citcTemplate = (pibItem is ICommonItem) ? m_mMenu.FindItemTemplateContainer((ICommonItem)pibItem) : null;
			if (null != citcTemplate && MenuItemTemplateAreaFill.WholeItemArea == pibItem.TemplateAreaFill)
			{
				htcItem.Controls.Add(citcTemplate);
				return;
			}
			HtmlTableEx htParts = new HtmlTableEx();
			htcItem.Controls.Add(htParts);
			HtmlGenericControlEx.SetClassName(htParts, MenuCSSManagerBase.PanelItemTableClassName);
			HtmlGenericControlEx.SetStyle(htParts, CSSStyle.Width, "100%");
			HtmlTableRow htrRow = new HtmlTableRow();
			htParts.Rows.Add(htrRow);
			RenderItemParts(htrRow, pibItem, pbPanel, milbLook);
		}

		private void SetItemData(HtmlTableCell htcItem, PanelItemBase pibItem, bool bDisabled)
		{
			m_cdwWriter.SetCustomAttribute(htcItem, "IsItem", "true");
			m_cdwWriter.SetCustomAttribute(htcItem, "ItemIdx", pibItem.Index);
			m_cdwWriter.SetCustomAttribute(htcItem, "Disabled", bDisabled);
			m_cdwWriter.SetCustomAttribute(htcItem, "Selectable", pibItem.Selectable);
			m_cdwWriter.SetCustomAttribute(htcItem, "Checked", pibItem.Checked);
			if (pibItem.HasSubmenu && ((PanelBase)pibItem.SubMenu).IsDynamic)
			{
				m_cdwWriter.SetCustomAttribute(htcItem, "PanelID", m_cimIDs.GetPanelID(pibItem.SubMenu.Index, true));
			}
			if (!Utilities.IsStringEmpty(pibItem.NavigateUrl))
			{
				m_cdwWriter.SetSrcClientDataAttributeValue(htcItem, "NavigateUrl", pibItem.NavigateUrl, m_mMenu);
			}
			if (!Utilities.IsStringEmpty(pibItem.ClientOnItemSelect))
			{
				m_cdwWriter.SetCustomAttribute(htcItem, "ClientOnItemSelect", pibItem.ClientOnItemSelect);
			}
			if (!Utilities.IsStringEmpty(pibItem.KeyboardShortcut))
			{
				m_cdwWriter.SetCustomAttribute(htcItem, "Shortcut", pibItem.KeyboardShortcut);
			}
			if (!Utilities.IsStringEmpty(pibItem.ToolTip))
			{
				HtmlGenericControlEx.SetTitle(htcItem, pibItem.ToolTip);
			}
			if (!Utilities.IsDesignTime())
			{
				HtmlGenericControlEx.SetOnMouseOver(htcItem, m_sScriptObject + ".OnItemMouseOver(this, event)");
				HtmlGenericControlEx.SetOnMouseOut(htcItem, m_sScriptObject + ".OnItemMouseOut(this, event)");
				if (!bDisabled)
				{
					HtmlGenericControlEx.SetOnClick(htcItem, m_sScriptObject + ".OnItemClick(this, event)");
				}
			}
		}

		/// <summary>
		/// The look an item is drawn in: its combined look (its disabled one while disabled); an
		/// item of the root panel with no look of its own takes the root look when the auto
		/// format asks for one.
		/// </summary>
		private MenuItemLookBase GetItemLook(PanelItemBase pibItem, PanelBase pbPanel, bool bDisabled)
		{
			MenuItem miItem = pibItem as MenuItem;
			MenuItemLookBase milbLook = (null == miItem) ? null : (bDisabled ? miItem.CombinedLookDisabled : miItem.CombinedLook);
			if (null == milbLook)
			{
				milbLook = (MenuItemLookBase)m_mcCore.CreateItemLook(bDisabled ? DefaultLookItemState.Disabled : DefaultLookItemState.Default);
			}
			bool bOwnLook = null != miItem && !Utilities.IsStringEmpty(bDisabled ? miItem.LookDisabled : miItem.Look);
			if (pbPanel.IsRootPanel && !bOwnLook && m_afFormat.UseAutoFormat && m_afFormat.NeedToCreateRootLook())
			{
				milbLook.MergeIn(m_afFormat.CreateRootLook(bDisabled));
			}
			return milbLook;
		}

		/// <summary>
		/// The class of an element of an item in its default state, and its classes in each state
		/// for the client.
		/// </summary>
		protected void SetPartClasses(Control ctrlPart, EMenuItemPart ePart, MenuItemLookBase milbLook)
		{
			for (int i = 0; i < c_aeStates.Length; i++)
			{
				MenuItemLookStateData milsdData = milbLook.GetItemStateData(c_aeStates[i]);
				string sClass = (null == milsdData) ? null : milsdData.GetCSSClass(ePart);
				if (Utilities.IsStringEmpty(sClass))
				{
					continue;
				}
				if (0 == i)
				{
					HtmlGenericControlEx.SetClassName(ctrlPart, sClass);
				}
				m_cdwWriter.SetCustomAttribute(ctrlPart, "Class" + c_asStates[i], sClass);
			}
		}

		/// <summary>
		/// An item's text as HTML: the letter after the first single '&amp;' underlined (its
		/// mnemonic), "&amp;&amp;" an '&amp;'.
		/// </summary>
		protected static string GetItemTextHtml(string sText)
		{
			System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
			bool bMarked = false;
			for (int i = 0; i < sText.Length; i++)
			{
				char ch = sText[i];
				if ('&' == ch && i + 1 < sText.Length)
				{
					i++;
					string sNext = System.Web.HttpUtility.HtmlEncode(sText[i].ToString());
					if ('&' != sText[i] && !bMarked)
					{
						sbHtml.Append("<u>").Append(sNext).Append("</u>");
						bMarked = true;
					}
					else
					{
						sbHtml.Append(sNext);
					}
					continue;
				}
				sbHtml.Append(System.Web.HttpUtility.HtmlEncode(ch.ToString()));
			}
			return sbHtml.ToString();
		}

		#endregion

		/// <summary>
		/// The menu's settings for its client object.
		/// </summary>
		private void SetMenuData(Control ctrlRoot)
		{
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "IsRoot", "true");
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "Name", m_mMenu.UniqueID);
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "FloatContainerID", m_cimIDs.GetFloatingPanelsContainerID(true));
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "RootPanelID", m_cimIDs.GetPanelID(m_mcCore.RootPanel.Index, true));
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "AutoPostBack", m_mMenu.AutoPostBack);
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "Target", m_mcCore.GetTarget());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "ExpandOnClick", m_mcCore.GetExpandOnClick());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "ExpandDelay", m_mcCore.GetExpandDelay());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "CollapseDelay", m_mcCore.GetCollapseDelay());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "ExpandDuration", m_mcCore.GetExpandDuration());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "CollapseDuration", m_mcCore.GetCollapseDuration());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "ExpandType", m_mcCore.GetExpandType().ToString());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "CollapseType", m_mcCore.GetCollapseType().ToString());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "CollapseCascaded", m_mcCore.GetCollapseCascaded());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "RightToLeft", RightToLeft.Yes == m_mcCore.GetRightToLeft());
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "ContextMenu", m_mcCore.GetContextMenu().ToString());
			if (!Utilities.IsStringEmpty(m_mcCore.GetContextControlID()))
			{
				Control ctrlContext = m_mMenu.NamingContainer.FindControl(m_mcCore.GetContextControlID());
				m_cdwWriter.SetCustomAttribute(ctrlRoot, "ContextControlID", (null == ctrlContext) ? m_mcCore.GetContextControlID() : ctrlContext.ClientID);
			}
			m_cdwWriter.SetCustomAttribute(ctrlRoot, "KeyboardNavigation", m_mcCore.GetEnableKeyboardNavigation());
			SetEvent(ctrlRoot, "ClientSideOnItemSelect", m_mcCore.GetClientSideOnItemSelect());
			SetEvent(ctrlRoot, "ClientSideOnItemMouseOver", m_mcCore.GetClientSideOnItemMouseOver());
			SetEvent(ctrlRoot, "ClientSideOnItemMouseOut", m_mcCore.GetClientSideOnItemMouseOut());
		}

		private void SetEvent(Control ctrlRoot, string sName, string sFunction)
		{
			if (!Utilities.IsStringEmpty(sFunction))
			{
				m_cdwWriter.SetCustomAttribute(ctrlRoot, sName, sFunction);
			}
		}
	}
}
