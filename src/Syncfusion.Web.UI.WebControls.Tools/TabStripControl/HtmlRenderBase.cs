/*
 * Builds the tab strip's HTML as a tree of server HtmlControls. A panel renderer creates a table
 * for a panel, wrapped in a scroll box when scrolling is on, and hands each visible tab to an
 * item-type renderer. That renderer writes the tab's client data and mouse handlers, then
 * delegates to an image-and-text position renderer and a text layout renderer. Renderers are
 * fetched from an HtmlRenderingFactory found as a service of the item's host, so one instance
 * serves every panel and tab. Settings marked Inherit are resolved by walking up through parent
 * tabs to the strip. SetElementAttributes writes each look state's class through the strip's
 * shared look attribute manager, and image renderers add each state's image.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;
using IAutoFormat = Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat;
using BrowserCapabilities = Syncfusion.Web.UI.WebControls.Shared.Common.BrowserCapabilities;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	#region HtmlRenderBase
	/// <summary>
	/// The base of the tab strip's renderers. A renderer holds no state of its own (the factory
	/// hands out one of each): what it renders comes from the strip and its items, and the
	/// services from the strip's core.
	/// </summary>
	public abstract class HtmlRenderBase
	{
		/// <summary>
		/// The class is abstract and holds no fields, so the constructor has nothing to set up.
		/// </summary>
		protected HtmlRenderBase()
		{
		}

		protected HtmlRenderingFactory GetRenderingFactory(IItemHost iHost)
		{
			// The "as" cast yields null when the host has no such service or returns another type.
			// The callers in this file use the result without a null check, so the host must
			// supply every service these helpers ask for.
			return iHost.GetService(typeof(HtmlRenderingFactory)) as HtmlRenderingFactory;
		}

		internal TabStripWebResourceManager GetResourceManager(IItemHost iHost)
		{
			return iHost.GetService(typeof(TabStripWebResourceManager)) as TabStripWebResourceManager;
		}

		internal TabClientScriptManager GetClientScriptManager(IItemHost iHost)
		{
			return iHost.GetService(typeof(TabClientScriptManager)) as TabClientScriptManager;
		}

		internal ClientIDManager GetClientIDManager(IItemHost iHost)
		{
			return iHost.GetService(typeof(ClientIDManager)) as ClientIDManager;
		}

		protected BrowserCapabilities GetBrowserCapabilities(IItemHost iHost)
		{
			return iHost.GetService(typeof(BrowserCapabilities)) as BrowserCapabilities;
		}

		/// <summary>
		/// Whether the strip renders with an auto format (one other than None).
		/// </summary>
		protected bool UseAutoFormat(ITabStripRenderingData iTab)
		{
			IAutoFormat iAutoFormat = iTab as IAutoFormat;
			// A strip that does not implement IAutoFormat counts as having no auto format.
			// Otherwise any value other than "None" counts as one.
			return null != iAutoFormat && "None" != iAutoFormat.AutoFormat;
		}

		/// <summary>
		/// The item's own setting, or the one its panel's item or the strip gives when it inherits.
		/// </summary>
		protected TabImageAndTextPosition GetInheritImageAndTextPosition(ITabStripItemRenderingData iStripItem)
		{
			TabImageAndTextPosition ePosition = iStripItem.ImageAndTextPosition;
			// The walk starts at the item's own panel and moves up one level per pass, through the
			// panel's parent tab to that tab's panel. It stops at the first value that is not
			// Inherit, or at the root panel, which has no parent tab. For example, with a
			// third-level tab set to Inherit, its parent set to Inherit and the top-level tab set
			// to a fixed value, the second pass picks up that fixed value.
			for (TabPanel tpPanel = iStripItem.ParentNode; TabImageAndTextPosition.Inherit == ePosition && null != tpPanel && !tpPanel.IsRoot; tpPanel = tpPanel.ParentItem.ParentNode)
			{
				ePosition = tpPanel.ParentItem.ImageAndTextPosition;
			}
			// The strip's own setting is the last fallback, used when every tab up to the top
			// level inherits.
			return (TabImageAndTextPosition.Inherit == ePosition) ? iStripItem.TabStrip.ImageAndTextPosition : ePosition;
		}

		protected TabTextLayout GetInheritTextLayout(ITabStripItemRenderingData iStripItem)
		{
			TabTextLayout eLayout = iStripItem.TextLayout;
			// This walks the same chain as the image-and-text position above, one parent tab per
			// pass.
			for (TabPanel tpPanel = iStripItem.ParentNode; TabTextLayout.Inherit == eLayout && null != tpPanel && !tpPanel.IsRoot; tpPanel = tpPanel.ParentItem.ParentNode)
			{
				eLayout = tpPanel.ParentItem.TextLayout;
			}
			return (TabTextLayout.Inherit == eLayout) ? iStripItem.TabStrip.TextLayout : eLayout;
		}

		protected TabTextAlign GetInheritTextAlign(ITabStripItemRenderingData iStripItem)
		{
			TabTextAlign eAlign = iStripItem.TextAlign;
			for (TabPanel tpPanel = iStripItem.ParentNode; TabTextAlign.Inherit == eAlign && null != tpPanel && !tpPanel.IsRoot; tpPanel = tpPanel.ParentItem.ParentNode)
			{
				eAlign = tpPanel.ParentItem.TextAlign;
			}
			// Unlike the two methods above, the fallback here is a fixed Center rather than a
			// strip property.
			return (TabTextAlign.Inherit == eAlign) ? TabTextAlign.Center : eAlign;
		}

		/// <summary>
		/// Gives an element of an item its ID, and the classes and images of its look states: the
		/// class of the state the item is in becomes its class, the others become client data.
		/// </summary>
		protected virtual void SetElementAttributes(HtmlControl ctrlParent, EHtmlChildElements eElement, ITabStripItemRenderingData iStripItem)
		{
			TabStripItem tsiItem = (TabStripItem)iStripItem;
			TabStrip tsStrip = iStripItem.TabStrip;
			ClientIDManager cidManager = GetClientIDManager(tsiItem.Host);
			// The tab's main element takes the item ID. Every other part takes an element ID built
			// from the item and the part kind, so each part of each tab gets its own ID.
			ctrlParent.ID = (EHtmlChildElements.ItemCSS == eElement) ? cidManager.GetItemID(tsiItem, false) : cidManager.GetItemElementID(tsiItem, eElement, false);

			TabStripItemLookBase tilLook = iStripItem.GetCombinedItemLook();
			TabStripItemLookStateData tsdDefault = tilLook.GetStateData(ETabLookState.Default);
			CommonItemLookAttributeManager lamManager = tsStrip.LookAttributeManager;
			// Every state from Min up to, but not including, Max is visited. A state with no look
			// data is skipped, so it writes neither a class nor client data.
			for (ETabLookState eState = ETabLookState.Min; eState < ETabLookState.Max; eState++)
			{
				TabStripItemLookStateData tsdState = tilLook.GetStateData(eState);
				if (null != tsdState)
				{
					CommonItemLookAttributeManager.EItemState eItemState = ToAttributeState(eState, iStripItem.Disabled);
					// Only the Default state is passed true for bPatchHtml. The other states are
					// passed false, which is how the description above separates the shown class
					// from client data.
					SetupLookDataAttributtes(ctrlParent, eElement, iStripItem, tsdState, tsdDefault, ETabLookState.Default == eState, eItemState);
				}
			}
			// The class shown first is that of the state the item is in.
			ETabLookState eCurrent = (iStripItem.Selected && !iStripItem.Disabled) ? ETabLookState.Pushed : ETabLookState.Default;
			// A selected tab that is not disabled shows its Pushed class. If the look has no
			// Pushed data, the Default data is used instead.
			TabStripItemLookStateData tsdCurrent = tilLook.GetStateData(eCurrent) ?? tsdDefault;
			string sClass = tsdCurrent.GetItemCSS(eElement);
			if (!Utilities.IsStringEmpty(sClass))
			{
				HtmlGenericControlEx.SetClassName(ctrlParent, sClass);
			}
		}

		/// <summary>
		/// Writes the class (and image, for an image element) one look state gives an element.
		/// </summary>
		internal virtual void SetupLookDataAttributtes(
			HtmlControl ctrlParent,
			EHtmlChildElements eElement,
			ITabStripItemRenderingData iStripItem,
			TabStripItemLookStateData ilState,
			TabStripItemLookStateData ilsdDefaultStateData,
			bool bPatchHtml,
			CommonItemLookAttributeManager.EItemState eItemState)
		{
			CommonItemLookAttributeManager lamManager = iStripItem.TabStrip.LookAttributeManager;
			// The manager belongs to the strip and is shared by every element. Its ItemState must
			// therefore be set right before each write, because the previous call left the state
			// of another element or look state in it.
			lamManager.ItemState = eItemState;
			lamManager.SetItemPartClassAttribute(ctrlParent, ilState.GetItemCSS(eElement), bPatchHtml);
		}

		internal static CommonItemLookAttributeManager.EItemState ToAttributeState(ETabLookState eState, bool bDisabled)
		{
			CommonItemLookAttributeManager.EItemState eItemState;
			switch (eState)
			{
				case ETabLookState.Hover: eItemState = CommonItemLookAttributeManager.EItemState.Hover; break;
				case ETabLookState.Active: eItemState = CommonItemLookAttributeManager.EItemState.Active; break;
				case ETabLookState.Pushed: eItemState = CommonItemLookAttributeManager.EItemState.Pushed; break;
				default: eItemState = CommonItemLookAttributeManager.EItemState.Default; break;
			}
			// Disabled is combined into the state with a bitwise OR, so a disabled tab's Hover
			// data becomes Hover plus Disabled. Min and any state without its own case map to
			// Default.
			return bDisabled ? (eItemState | CommonItemLookAttributeManager.EItemState.Disabled) : eItemState;
		}
	}
	#endregion

	#region HtmlRenderingFactory
	/// <summary>
	/// Hands out the tab strip's renderers, one of each kind.
	/// </summary>
	public class HtmlRenderingFactory
	{
		/// <summary>
		/// Each array is built once per factory. Each renderer sits at the index equal to the
		/// numeric value of the enum member it serves, so reordering an array or an enum changes
		/// which renderer is returned.
		/// </summary>
		private readonly HtmlChildPositionRenderBase[] m_arChildPositions =
		{
			new HtmlChildTopPositionRenderer(), new HtmlChildLeftPositionRenderer(),
			new HtmlChildBottomPositionRenderer(), new HtmlChildRigthPositionRenderer()
		};
		private readonly HtmlTabPanelRenderBase[] m_arItemLayouts =
		{
			new HtmlHorizontalTabPanelRenderer(), new HtmlVerticalTabPanelRenderer()
		};
		private readonly HtmlItemTypeRenderBase[] m_arItemTypes =
		{
			new HtmlItemTypeRenderer(), new HtmlTemplateItemTypeRenderer()
		};
		private readonly HtmlImageAndTextPositionRenderBase[] m_arImageAndTextPositions =
		{
			new HtmlImageOverTextRenderer(), new HtmlTextOverImageRenderer(),
			new HtmlTextLeftImageRigthRenderer(), new HtmlImageLeftTextRightRenderer()
		};
		private readonly HtmlImageRenderBase[] m_arImagePositions =
		{
			new HtmlLeftImageRenderer(), new HtmlImageRenderer(), new HtmlCloseImageRenderer(), new HtmlRightImageRenderer()
		};
		private readonly HtmlTextLayoutRenderBase[] m_arTextLayouts =
		{
			new HtmlHorizontalTextLayoutRenderer(), new HtmlVercitalTextLayoutRenderer(),
			new HtmlLeftToRightTextLayoutRenderer(), new HtmlRigthToLeftTextLayoutRenderer()
		};

		/// <summary>
		/// The renderer placing the levels of sub tabs beside the top level (Inherit: bottom).
		/// </summary>
		public HtmlChildPositionRenderBase GetChildPositions(TabChildItemsPosition ePosition)
		{
			// Inherit is mapped to Bottom before the cast, so Inherit's own number is never used
			// as an index.
			return m_arChildPositions[(int)(TabChildItemsPosition.Inherit == ePosition ? TabChildItemsPosition.Bottom : ePosition)];
		}

		/// <summary>
		/// The renderer of a panel's tabs in a row or a column (Inherit: a row).
		/// </summary>
		private readonly HtmlScrollRenderBase[] m_arScrolls =
		{
			new HtmlHorizontalScrollRenderer(), new HtmlVerticalScrollRenderer()
		};

		/// <summary>
		/// The renderer of the scroll buttons of a scrolled panel of the layout.
		/// </summary>
		public HtmlScrollRenderBase GetScroll(TabLayout eLayout)
		{
			// Any layout other than Vertical, Inherit included, selects the horizontal scroll
			// renderer.
			return m_arScrolls[(int)(TabLayout.Vertical == eLayout ? TabLayout.Vertical : TabLayout.Horizontal)];
		}

		public HtmlTabPanelRenderBase GetItemLayout(TabLayout eLayout)
		{
			return m_arItemLayouts[(int)(TabLayout.Vertical == eLayout ? TabLayout.Vertical : TabLayout.Horizontal)];
		}

		public HtmlItemTypeRenderBase GetItemType(ETabItemType eType)
		{
			// The enum value is cast straight to an index without mapping. A value outside the
			// array's range throws IndexOutOfRangeException.
			return m_arItemTypes[(int)eType];
		}

		public HtmlImageAndTextPositionRenderBase GetImageAndTextPositions(TabImageAndTextPosition ePosition)
		{
			// An inherited position that is still unresolved is drawn as image over text.
			return m_arImageAndTextPositions[(int)(TabImageAndTextPosition.Inherit == ePosition ? TabImageAndTextPosition.ImageOverText : ePosition)];
		}

		public HtmlImageRenderBase GetImagePositions(EImagePosition ePosition)
		{
			return m_arImagePositions[(int)ePosition];
		}

		public HtmlTextLayoutRenderBase GetTextLayout(TabTextLayout eLayout)
		{
			// An unresolved text layout is drawn horizontally.
			return m_arTextLayouts[(int)(TabTextLayout.Inherit == eLayout ? TabTextLayout.Horizontal : eLayout)];
		}
	}
	#endregion

	#region HtmlTabPanelRenderBase
	/// <summary>
	/// Renders a panel of tabs: a table whose cells hold the tabs. A panel of sub tabs shows only
	/// while its tab is selected.
	/// </summary>
	public abstract class HtmlTabPanelRenderBase : HtmlRenderBase
	{
		public void Render(Control ctrlParent, TabPanel tpPanel)
		{
			TabStrip tsStrip = tpPanel.TabStrip;
			HtmlTableEx htTable = new HtmlTableEx();
			HtmlControl hcShown = htTable;
			// Scroll boxes are left out at design time, so the designer shows the bare table.
			if (tsStrip.ScrollingEnabled && !Utilities.IsDesignTime())
			{
				// A scrolled panel: its tabs move inside a box between its scroll buttons.
				HtmlBlockElement hbeScroll = new HtmlBlockElement();
				ctrlParent.Controls.Add(hbeScroll);
				ClientIDManager cidManager = GetClientIDManager(tpPanel.Host);
				// The box's element ID uses false as the GetPanelID argument, while the copy
				// written as client data for the table uses true. The same split between element
				// IDs and client-data values appears throughout this file.
				hbeScroll.ID = CoreUtilities.CombineIDParts(cidManager.GetPanelID(tpPanel, false), "_Box");
				tsStrip.ScriptDataWriter.SetCustomAttribute(htTable, "ScrollBoxID", CoreUtilities.CombineIDParts(cidManager.GetPanelID(tpPanel, true), "_Box"));
				HtmlGenericControlEx.SetStyle(hbeScroll, CSSStyle.Position, "relative");
				HtmlGenericControlEx.SetStyle(hbeScroll, CSSStyle.Overflow, "hidden");
				HtmlScrollRenderBase hsrScroll = GetRenderingFactory(tpPanel.Host).GetScroll(tsStrip.TabLayout);
				hsrScroll.Render(hbeScroll, tpPanel);
				// The factory returns the same scroll renderer for every panel, so HtmlContainer
				// is read straight after this panel's Render call. The table then goes inside that
				// container instead of directly into ctrlParent.
				ctrlParent = hsrScroll.HtmlContainer;
				// When a scroll box exists, it is the element hidden for an unselected sub panel,
				// so its scroll buttons hide along with the tabs.
				hcShown = hbeScroll;
			}
			ctrlParent.Controls.Add(htTable);
			htTable.ID = GetClientIDManager(tpPanel.Host).GetPanelID(tpPanel, false);
			// The top panel takes the strip's root panel class, and every sub panel takes its own
			// PanelCSSClass.
			string sPanelClass = tpPanel.IsRoot ? tsStrip.ControlRootPanelCSSClass : tpPanel.PanelCSSClass;
			HtmlGenericControlEx.SetClassName(htTable, sPanelClass);
			if (!tpPanel.IsRoot)
			{
				tsStrip.ScriptDataWriter.SetCustomAttribute(htTable, "ParentItemID", GetClientIDManager(tpPanel.Host).GetItemID(tpPanel.ParentItem, true));
				// A sub panel starts hidden unless its parent tab is selected.
				if (!tpPanel.ParentItem.Selected)
				{
					HtmlGenericControlEx.SetStyle(hcShown, CSSStyle.Display, "none");
				}
			}
			RenderItems(htTable, tpPanel);
		}

		protected abstract void RenderItems(HtmlTable htTable, TabPanel tpPanel);

		protected void RenderItem(HtmlControl ctrlParent, TabStripItem tsiItem)
		{
			HtmlRenderingFactory rfFactory = GetRenderingFactory(tsiItem.Host);
			// A tab with any TemplateID is drawn by the template renderer. An empty TemplateID
			// selects the simple renderer.
			ETabItemType eType = Utilities.IsStringEmpty(tsiItem.TemplateID) ? ETabItemType.Simple : ETabItemType.Template;
			rfFactory.GetItemType(eType).Render(ctrlParent, tsiItem);
		}
	}

	public class HtmlHorizontalTabPanelRenderer : HtmlTabPanelRenderBase
	{
		protected override void RenderItems(HtmlTable htTable, TabPanel tpPanel)
		{
			HtmlTableRow htrRow = new HtmlTableRow();
			htTable.Rows.Add(htrRow);
			// All tabs share one row, and each visible tab gets its own cell. Hidden tabs get no
			// cell, so the cell count equals the number of visible tabs.
			foreach (TabStripItem tsiItem in tpPanel.Items)
			{
				if (tsiItem.Visible)
				{
					HtmlTableCell htcCell = new HtmlTableCell();
					htrRow.Cells.Add(htcCell);
					RenderItem(htcCell, tsiItem);
				}
			}
		}
	}

	public class HtmlVerticalTabPanelRenderer : HtmlTabPanelRenderBase
	{
		protected override void RenderItems(HtmlTable htTable, TabPanel tpPanel)
		{
			// Each visible tab gets its own row with a single cell, which stacks the tabs in a
			// column.
			foreach (TabStripItem tsiItem in tpPanel.Items)
			{
				if (tsiItem.Visible)
				{
					HtmlTableRow htrRow = new HtmlTableRow();
					htTable.Rows.Add(htrRow);
					HtmlTableCell htcCell = new HtmlTableCell();
					htrRow.Cells.Add(htcCell);
					RenderItem(htcCell, tsiItem);
				}
			}
		}
	}
	#endregion

	#region HtmlItemTypeRenderBase
	/// <summary>
	/// Renders a tab: its element, with its look, client data and mouse handlers, holding its image
	/// and text (or, for a template tab, its template).
	/// </summary>
	public abstract class HtmlItemTypeRenderBase : HtmlRenderBase
	{
		public void Render(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
			TabStripItem tsiItem = (TabStripItem)iStripItem;
			TabStrip tsStrip = iStripItem.TabStrip;
			HtmlBlockElement hbeItem = new HtmlBlockElement();
			// The element is added to its parent before its attributes are set, so it is already
			// in the control tree when its IDs are assigned.
			ctrlParent.Controls.Add(hbeItem);
			SetElementAttributes(hbeItem, EHtmlChildElements.ItemCSS, iStripItem);

			ClientScriptDataWriter cdwWriter = tsStrip.ScriptDataWriter;
			ClientIDManager cidManager = GetClientIDManager(tsiItem.Host);
			cdwWriter.SetCustomAttribute(hbeItem, "IsItem", "true");
			cdwWriter.SetCustomAttribute(hbeItem, "PanelID", cidManager.GetPanelID(iStripItem.ParentNode, true));
			cdwWriter.SetCustomAttribute(hbeItem, "Selected", iStripItem.Selected);
			cdwWriter.SetCustomAttribute(hbeItem, "Disabled", iStripItem.Disabled);
			// SubPanelID is written only for a tab that has sub tabs, which lets the client side
			// find the panel to show when the tab is selected.
			if (iStripItem.HasSubNodes)
			{
				cdwWriter.SetCustomAttribute(hbeItem, "SubPanelID", cidManager.GetPanelID(iStripItem.SubPanel, true));
			}
			// A handler set on the tab overrides the strip-wide one, and no attribute is written
			// when both are empty.
			SetClientEvent(cdwWriter, hbeItem, "ClientOnItemSelect", iStripItem.ClientOnItemSelect, tsStrip.ClientSideOnItemSelect);
			SetClientEvent(cdwWriter, hbeItem, "ClientOnItemMouseOver", iStripItem.ClientOnItemMouseOver, tsStrip.ClientSideOnItemMouseOver);
			SetClientEvent(cdwWriter, hbeItem, "ClientOnItemMouseOut", iStripItem.ClientOnItemMouseOut, tsStrip.ClientSideOnItemMouseOut);
			if (!Utilities.IsStringEmpty(iStripItem.ToolTip))
			{
				hbeItem.SetTitle(iStripItem.ToolTip);
			}
			// Mouse handlers are added only at run time, so design-time HTML carries no script
			// calls.
			if (!Utilities.IsDesignTime())
			{
				string sScriptObject = GetClientScriptManager(tsiItem.Host).ScriptObjectName;
				hbeItem.SetOnClick(sScriptObject + ".OnItemClick(this, event)");
				hbeItem.SetOnMouseOver(sScriptObject + ".OnItemMouseOver(this, event)");
				hbeItem.SetOnMouseOut(sScriptObject + ".OnItemMouseOut(this, event)");
				hbeItem.SetOnMouseDown(sScriptObject + ".OnItemMouseDown(this, event)");
			}
			RenderContents(hbeItem, iStripItem);
		}

		/// <summary>
		/// The tab's image and text, placed as its image-and-text position says.
		/// </summary>
		protected virtual void RenderContents(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
			TabStripItem tsiItem = (TabStripItem)iStripItem;
			HtmlRenderingFactory rfFactory = GetRenderingFactory(tsiItem.Host);
			HtmlImageAndTextPositionRenderBase iatRenderer = rfFactory.GetImageAndTextPositions(GetInheritImageAndTextPosition(iStripItem));
			iatRenderer.Render(ctrlParent, iStripItem);
			// The position renderer is a shared instance, so the text container is read straight
			// after this tab's Render call and before any other tab is drawn.
			HtmlControl hcTextParent = iatRenderer.ItemsContainer;
			SetElementAttributes(hcTextParent, EHtmlChildElements.TextCell, iStripItem);
			rfFactory.GetTextLayout(GetInheritTextLayout(iStripItem)).Render(hcTextParent, iStripItem);
		}

		private static void SetClientEvent(ClientScriptDataWriter cdwWriter, HtmlControl ctrlItem, string sName, string sItemHandler, string sStripHandler)
		{
			// For example, an empty item handler with a strip handler named "onSel" writes
			// "onSel".
			string sHandler = Utilities.IsStringEmpty(sItemHandler) ? sStripHandler : sItemHandler;
			if (!Utilities.IsStringEmpty(sHandler))
			{
				cdwWriter.SetCustomAttribute(ctrlItem, sName, sHandler);
			}
		}
	}
	#endregion

	#region HtmlImageRenderBase
	/// <summary>
	/// Renders an image of a tab (side, center or close image) in a cell of its own: the image of
	/// each look state is client data, and an image with no source is hidden.
	/// </summary>
	public abstract class HtmlImageRenderBase : HtmlRenderBase
	{
		protected abstract EHtmlChildElements HtmlCellElement { get; }
		protected abstract EHtmlChildElements HtmlContElement { get; }
		protected abstract EHtmlChildElements HtmlCSSElement { get; }

		protected abstract string GetLookStateImagePath(TabStripItemLookStateData iState);
		protected abstract string GetImageWidth(TabStripItemLookBase ilLook);
		protected abstract string GetImageHeight(TabStripItemLookBase ilLook);

		public void Render(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
			// The parent must be a table row, as the image-and-text position renderers supply. Any
			// other control makes this cast throw InvalidCastException.
			HtmlTableRow htrRow = (HtmlTableRow)ctrlParent;
			HtmlTableCell htcCell = new HtmlTableCell();
			htrRow.Cells.Add(htcCell);
			SetImageTableCellStyles(htcCell);
			SetElementAttributes(htcCell, HtmlCellElement, iStripItem);

			HtmlBlockElement hbeContainer = new HtmlBlockElement();
			htcCell.Controls.Add(hbeContainer);
			SetElementAttributes(hbeContainer, HtmlContElement, iStripItem);

			HtmlImage hiImage = new HtmlImageEx();
			hbeContainer.Controls.Add(hiImage);
			TabStripItemLookBase tilLook = iStripItem.GetCombinedItemLook();
			string sWidth = GetImageWidth(tilLook);
			string sHeight = GetImageHeight(tilLook);
			// Width and height come from the combined look and are written as styles only when
			// they are set.
			if (!Utilities.IsStringEmpty(sWidth))
			{
				HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Width, sWidth);
			}
			if (!Utilities.IsStringEmpty(sHeight))
			{
				HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Height, sHeight);
			}
			// The override below sets Src here for each state that has an image.
			SetElementAttributes(hiImage, HtmlCSSElement, iStripItem);
			// If no look state supplied an image, the whole cell is hidden so that it takes no
			// space.
			if (Utilities.IsStringEmpty(hiImage.Src))
			{
				HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.Display, "none");
			}
		}

		/// <summary>
		/// This hook does nothing by default. Subclasses can add styles to the image cell before
		/// its attributes are written.
		/// </summary>
		protected virtual void SetImageTableCellStyles(HtmlTableCell htcTableCell)
		{
		}

		/// <summary>
		/// Besides the class, an image element takes the image of the look state.
		/// </summary>
		internal override void SetupLookDataAttributtes(
			HtmlControl ctrlParent,
			EHtmlChildElements eElement,
			ITabStripItemRenderingData iStripItem,
			TabStripItemLookStateData ilState,
			TabStripItemLookStateData ilsdDefaultStateData,
			bool bPatchHtml,
			CommonItemLookAttributeManager.EItemState eItemState)
		{
			base.SetupLookDataAttributtes(ctrlParent, eElement, iStripItem, ilState, ilsdDefaultStateData, bPatchHtml, eItemState);
			HtmlImage hiImage = ctrlParent as HtmlImage;
			// Only the image element itself takes an image. The cell and the container around it
			// get classes only.
			if (eElement == HtmlCSSElement && null != hiImage)
			{
				string sImage = GetLookStateImagePath(ilState);
				if (!Utilities.IsStringEmpty(sImage))
				{
					TabStrip tsStrip = iStripItem.TabStrip;
					// The state's image name is joined to the strip's image base URL before it is
					// written through the shared manager with the state's ItemState.
					string sPath = Utilities.MakeImageURL(tsStrip.ImageBaseURL, sImage);
					tsStrip.LookAttributeManager.SetItemImageSrcAttribute(hiImage, sPath, bPatchHtml, false, null, eItemState);
				}
			}
		}
	}
	#endregion

	#region HtmlTextLayoutRenderBase
	/// <summary>
	/// Renders a tab's text in its text container: across (the default), or one letter under the
	/// other, or turned, as its text layout says.
	/// </summary>
	public abstract class HtmlTextLayoutRenderBase : HtmlRenderBase
	{
		public void Render(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
			HtmlBlockElement hbeText = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbeText);
			SetElementAttributes(hbeText, EHtmlChildElements.TextContainer, iStripItem);
			TabTextAlign eAlign = GetInheritTextAlign(iStripItem);
			// The enum name becomes the CSS text-align value, so Center writes "center". This
			// relies on each member name matching a CSS keyword.
			HtmlGenericControlEx.SetStyle(hbeText, CSSStyle.TextAlign, eAlign.ToString().ToLowerInvariant());
			// Layout styles are applied before the text is added, and subclasses override either
			// step separately.
			RenderTextLayout(hbeText, iStripItem);
			RenderText(hbeText, iStripItem);
		}

		/// <summary>
		/// The styles that turn the text; none for text across.
		/// </summary>
		protected virtual void RenderTextLayout(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
		}

		/// <summary>
		/// The text, with the letter of its keyboard shortcut underlined.
		/// </summary>
		protected virtual void RenderText(HtmlControl ctrlContainer, ITabStripItemRenderingData iStripItem)
		{
			string sText = iStripItem.Text;
			string sKey = KeyboardShortcutParser.GetKeyFromShortcut(iStripItem.KeyboardShortcut);
			// The key is searched for in the upper-cased text, while the underlined letter is
			// taken from the original text, so its case is kept. For example, "Open" with key "P"
			// gives index 1 and renders "O<u>p</u>en". When no key is found, or the shortcut has
			// no key, the index stays below zero and the whole text is encoded unchanged.
			int nKey = Utilities.IsStringEmpty(sKey) ? -1 : sText.ToUpperInvariant().IndexOf(sKey);
			// Each piece is HTML-encoded on its own, so only the added u tags reach the page as
			// markup.
			string sHtml = (0 > nKey) ? HttpUtility.HtmlEncode(sText)
				: HttpUtility.HtmlEncode(sText.Substring(0, nKey)) + "<u>" + HttpUtility.HtmlEncode(sText.Substring(nKey, 1)) + "</u>" + HttpUtility.HtmlEncode(sText.Substring(nKey + 1));
			ctrlContainer.Controls.Add(new LiteralControl(sHtml));
		}

		/// <summary>
		/// The text one letter under the other.
		/// </summary>
		protected void RenderVerticalText(HtmlControl ctrlContainer, ITabStripItemRenderingData iStripItem)
		{
			string sText = iStripItem.Text;
			System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
			// For example, "Tab" becomes "T<br />a<br />b": a break goes before every letter but
			// the first. Empty text produces an empty literal.
			for (int i = 0; i < sText.Length; i++)
			{
				if (0 < i)
				{
					sbHtml.Append("<br />");
				}
				sbHtml.Append(HttpUtility.HtmlEncode(sText.Substring(i, 1)));
			}
			ctrlContainer.Controls.Add(new LiteralControl(sbHtml.ToString()));
		}
	}

	/// <summary>
	/// This renderer overrides nothing, so it writes the text across with no turning styles.
	/// </summary>
	public class HtmlHorizontalTextLayoutRenderer : HtmlTextLayoutRenderBase
	{
	}
	#endregion
}
