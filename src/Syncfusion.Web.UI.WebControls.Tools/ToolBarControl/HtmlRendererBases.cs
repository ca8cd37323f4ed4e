/*
 * Turns toolbar items into server HTML controls in three layers. A layout renderer builds the root
 * table, places the caption and gives each item a cell. It then asks the host's
 * HtmlRendererFactory for the renderer of the item's button type (or template). That renderer adds
 * the item element with its IDs, state classes, client data and mouse handlers, then asks the
 * factory again for the renderer of the item's resolved appearance mode, which fills in the text
 * and image. Every renderer reaches the toolbar's services through the item's host, and all state
 * classes pass through the toolbar's shared LookAttributeManager, whose ItemState is set before
 * each class is written.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;
using EItemState = Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemLookAttributeManager.EItemState;
using ToolBarResourceManager = Syncfusion.Web.UI.WebControls.Tools.ToolBar.ToolBarResourceManager;
using ClientScriptDataWriter = Syncfusion.Web.UI.WebControls.Shared.Common.ClientScriptDataWriter;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	#region ToolBarRendererBase

	/// <summary>
	/// The base of the toolbar's renderers: the services of the toolbar, and the IDs, classes and
	/// images of an item's elements (the class of the state the item is in, and those of its other
	/// states as client data).
	/// </summary>
	public abstract class ToolBarRendererBase
	{
		/// <summary>
		/// Element ID suffixes indexed by the EHtmlChildElements value passed to
		/// SetClientAttributes, so the array's order must follow the enum's: value 0 adds no
		/// suffix, and a value past the last entry throws IndexOutOfRangeException.
		/// </summary>
		private static readonly string[] c_asElementIDParts = { "", "_IC", "_TC", "_ICnt", "_I", "_T" };

		/// <summary>
		/// The factory, script manager and resource manager come from the item's host as services;
		/// the as cast yields null when the host gives no service of that type.
		/// </summary>
		protected HtmlRendererFactory GetHtmlRendererFactory(IToolBarItemRendering iItem)
		{
			return iItem.Host.GetService(typeof(HtmlRendererFactory)) as HtmlRendererFactory;
		}

		internal ToolBarClientScriptManager GetClientScriptManager(IToolBarItemRendering iItem)
		{
			return iItem.Host.GetService(typeof(ToolBarClientScriptManager)) as ToolBarClientScriptManager;
		}

		internal ToolBarResourceManager GetResourceManager(IToolBarItemRendering iItem)
		{
			return iItem.Host.GetService(typeof(ToolBarResourceManager)) as ToolBarResourceManager;
		}

		/// <summary>
		/// The element's ID (the item's ID in the toolbar, with the element's part) and its class
		/// in each state of the item's look.
		/// </summary>
		protected void SetClientAttributes(HtmlControl ctrlControl, ToolBarItemLookCSSSet.EHtmlChildElements eChildElement, IToolBarItemRendering iItem)
		{
			// The cast needs the item to be a ToolBarItem for its ClientID; any other
			// IToolBarItemRendering throws InvalidCastException here. The element's suffix, such
			// as "_T" for index 5, is appended to that ClientID before it is combined with the
			// toolbar's ID.
			ctrlControl.ID = CoreUtilities.CombineIDParts(iItem.ToolBar.ID, ((ToolBarItem)iItem).ClientID + c_asElementIDParts[(int)eChildElement]);
			ToolBarItemLookBase tilLook = iItem.GetItemLook();
			CommonItemLookAttributeManager lamManager = iItem.ToolBar.LookAttributeManager;
			ItemLookState eCurrent = GetCurrentState(iItem);
			// Every state from Min up to, but not including, Max is written as client data.
			// ItemState is set on the toolbar's shared manager before each call, with Disabled
			// added for a disabled item, so each class is paired with its own state; the manager
			// is left holding the last state afterwards.
			for (ItemLookState eState = ItemLookState.Min; eState < ItemLookState.Max; eState++)
			{
				lamManager.ItemState = ToAttributeState(eState, iItem.Disabled);
				lamManager.SetItemPartClassAttribute(ctrlControl, tilLook.GetStateData(eState).GetCSSClassName(eChildElement), false);
			}
			// The visible class is the current state's, falling back to the default state's when
			// the current one has none. For example, a pushed toggle whose Pushed state gives no
			// class for this element shows the default class; when both are empty no class is set.
			string sClass = tilLook.GetStateData(eCurrent).GetCSSClassName(eChildElement);
			if (Utilities.IsStringEmpty(sClass))
			{
				sClass = tilLook.StateDefault.GetCSSClassName(eChildElement);
			}
			if (!Utilities.IsStringEmpty(sClass))
			{
				HtmlGenericControlEx.SetClassName(ctrlControl, sClass);
			}
		}

		/// <summary>
		/// The state an item is shown in: pushed for a pushed toggle button, else the default.
		/// </summary>
		protected static ItemLookState GetCurrentState(IToolBarItemRendering iItem)
		{
			return (ToolBarButtonType.Toggle == iItem.ButtonType && iItem.Pushed) ? ItemLookState.Pushed : ItemLookState.Default;
		}

		/// <summary>
		/// Maps a look state to the manager's flag states, adding Disabled for a disabled item. For
		/// example, Hover on a disabled item gives Hover | Disabled, and any state other than
		/// Hover, Active or Pushed maps to Default.
		/// </summary>
		internal static EItemState ToAttributeState(ItemLookState eState, bool bDisabled)
		{
			EItemState eItemState;
			switch (eState)
			{
				case ItemLookState.Hover: eItemState = EItemState.Hover; break;
				case ItemLookState.Active: eItemState = EItemState.Active; break;
				case ItemLookState.Pushed: eItemState = EItemState.Pushed; break;
				default: eItemState = EItemState.Default; break;
			}
			return bDisabled ? (eItemState | EItemState.Disabled) : eItemState;
		}
	}

	#endregion

	#region HtmlButtonTypeRendererBase

	/// <summary>
	/// Renders an item as its button type: an element with the item's client data and events,
	/// holding what the appearance mode shows (or the template, or a drop-down arrow).
	/// </summary>
	public abstract class HtmlButtonTypeRendererBase : ToolBarRendererBase
	{
		public void Render(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// Nothing is added when CanRender fails. The item element is attached to the parent
			// before its attributes are set. At design time the mouse handlers and client data are
			// left out, while the classes, size and contents still render.
			if (CanRender(iItem))
			{
				HtmlBlockElement hbeItem = new HtmlBlockElement();
				ctrlParent.Controls.Add(hbeItem);
				SetClientAttributes(hbeItem, ToolBarItemLookCSSSet.EHtmlChildElements.Item, iItem);
				if (!Utilities.IsDesignTime())
				{
					RenderEventHandlers(hbeItem, iItem);
					SetItemAttributes(hbeItem, iItem);
				}
				SetItemStyles(hbeItem, iItem);
				RenderContents(hbeItem, iItem);
			}
		}

		protected virtual void RenderContents(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			RenderApperanceMode(ctrlParent, iItem);
		}

		/// <summary>
		/// A visible item renders, unless its mode shows text and it has none (in image and text
		/// mode, nor an image).
		/// </summary>
		protected bool CanRender(IToolBarItemRendering iItem)
		{
			// The mode is the resolved one, so Inherit follows the toolbar. ImageOnly renders
			// whenever the item is Visible; ImageAndText with empty Text but an ImagePath renders;
			// any other mode with empty Text renders nothing.
			AppearanceMode eMode = GetInheritAppearanceMode(iItem);
			return iItem.Visible && (AppearanceMode.ImageOnly == eMode || !Utilities.IsStringEmpty(iItem.Text)
				|| (AppearanceMode.ImageAndText == eMode && !Utilities.IsStringEmpty(iItem.ImagePath)));
		}

		private void RenderEventHandlers(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// All handlers call the toolbar's client script object by name. Mouse over, out, down
			// and up are wired even for a disabled item, but OnClick is attached only to an
			// enabled one.
			string sScriptObject = GetClientScriptManager(iItem).ScriptObjectName;
			HtmlGenericControlEx.SetOnMouseOver(ctrlParent, sScriptObject + ".OnMouseOver(this, event)");
			HtmlGenericControlEx.SetOnMouseOut(ctrlParent, sScriptObject + ".OnMouseOut(this, event)");
			HtmlGenericControlEx.SetOnMouseDown(ctrlParent, sScriptObject + ".OnMouseDown(this, event)");
			HtmlGenericControlEx.SetOnMouseUp(ctrlParent, sScriptObject + ".OnMouseUp(this, event)");
			if (!iItem.Disabled)
			{
				HtmlGenericControlEx.SetOnClick(ctrlParent, sScriptObject + ".OnClick(this, event)");
			}
		}

		private void SetItemAttributes(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// Client data read from the item element: the item marker, its ID, button type and
			// flags. Pushed is true only for a pushed toggle button, as GetCurrentState decides.
			ClientScriptDataWriter cdwWriter = iItem.ToolBar.ScriptDataWriter;
			cdwWriter.SetCustomAttribute(ctrlParent, "IsItem", "true");
			cdwWriter.SetCustomAttribute(ctrlParent, "ItemID", ((ToolBarItem)iItem).ClientID);
			cdwWriter.SetCustomAttribute(ctrlParent, "ButtonType", iItem.ButtonType.ToString());
			cdwWriter.SetCustomAttribute(ctrlParent, "Disabled", iItem.Disabled);
			cdwWriter.SetCustomAttribute(ctrlParent, "Pushed", ItemLookState.Pushed == GetCurrentState(iItem));
			if (!Utilities.IsStringEmpty(iItem.NavigateUrl))
			{
				cdwWriter.SetSrcClientDataAttributeValue(ctrlParent, "NavigateUrl", iItem.NavigateUrl, iItem.ToolBar);
			}
			SetClientEvents(ctrlParent, iItem);
			// The tooltip falls back to the keyboard shortcut text when ToolTip is empty; with
			// both empty no title is set.
			string sToolTip = Utilities.IsStringEmpty(iItem.ToolTip) ? iItem.KeyboardShortcut : iItem.ToolTip;
			if (!Utilities.IsStringEmpty(sToolTip))
			{
				HtmlGenericControlEx.SetTitle(ctrlParent, sToolTip);
			}
		}

		/// <summary>
		/// Overrides call this first and then add their own handlers; the select handler is written
		/// only when it is set.
		/// </summary>
		protected virtual void SetClientEvents(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			if (!Utilities.IsStringEmpty(iItem.ClientOnItemSelect))
			{
				iItem.ToolBar.ScriptDataWriter.SetCustomAttribute(ctrlParent, "ClientOnItemSelect", iItem.ClientOnItemSelect);
			}
		}

		private void SetItemStyles(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			ToolBarItemLookBase tilLook = iItem.GetItemLook();
			// Only a non-empty Unit is written, so an unset height or width adds no inline style.
			if (!tilLook.ItemHeight.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.Height, tilLook.ItemHeight.ToString());
			}
			if (!tilLook.ItemWidth.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.Width, tilLook.ItemWidth.ToString());
			}
		}

		protected virtual void RenderApperanceMode(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// The factory is handed the resolved mode, never Inherit, and returns the renderer
			// that fills the item element.
			GetHtmlRendererFactory(iItem).GetAppearanceMode(GetInheritAppearanceMode(iItem)).Render(ctrlParent, iItem);
		}

		/// <summary>
		/// The item's appearance mode, or the toolbar's for Inherit.
		/// </summary>
		protected AppearanceMode GetInheritAppearanceMode(IToolBarItemRendering iItem)
		{
			// Two-step fallback: the item's mode, then the toolbar's, then ImageAndText. For
			// example, Inherit on both gives ImageAndText, while item Inherit with toolbar
			// ImageOnly gives ImageOnly.
			AppearanceMode eMode = (AppearanceMode.Inherit == iItem.AppearanceMode) ? iItem.ToolBar.AppearanceMode : iItem.AppearanceMode;
			return (AppearanceMode.Inherit == eMode) ? AppearanceMode.ImageAndText : eMode;
		}
	}

	/// <summary>
	/// A drop-down button: what its mode shows beside an arrow image; a click on it calls the
	/// item's ClientOnItemDropDown handler.
	/// </summary>
	public class HtmlItemDropDownButtonRenderer : HtmlButtonTypeRendererBase
	{
		private const string c_sArrowImage = "down.gif";

		protected override void RenderApperanceMode(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// A one-row table: the first cell holds what the base mode renderer draws, and the
			// second holds the arrow GIF from the toolbar's resources.
			HtmlTableEx htTable = new HtmlTableEx();
			ctrlParent.Controls.Add(htTable);
			HtmlTableRow htrRow = new HtmlTableRow();
			htTable.Rows.Add(htrRow);
			HtmlTableCell htcContents = new HtmlTableCell();
			htrRow.Cells.Add(htcContents);
			base.RenderApperanceMode(htcContents, iItem);
			HtmlTableCell htcArrow = new HtmlTableCell();
			htrRow.Cells.Add(htcArrow);
			HtmlImage hiArrow = new HtmlImageEx();
			htcArrow.Controls.Add(hiArrow);
			hiArrow.Src = GetResourceManager(iItem).GetWebResourceUrl(EResourceFileType.Gif, EResourceScope.ToolBar, c_sArrowImage);
			// The arrow's own OnDropDown click is wired only for an enabled item outside design
			// time, separate from the item element's OnClick.
			if (!iItem.Disabled && !Utilities.IsDesignTime())
			{
				HtmlGenericControlEx.SetOnClick(hiArrow, GetClientScriptManager(iItem).ScriptObjectName + ".OnDropDown(this, event)");
			}
		}

		protected override void SetClientEvents(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// The base runs first, so the select handler is written before the drop-down handler.
			base.SetClientEvents(ctrlParent, iItem);
			if (!Utilities.IsStringEmpty(iItem.ClientOnItemDropDown))
			{
				iItem.ToolBar.ScriptDataWriter.SetCustomAttribute(ctrlParent, "ClientOnItemDropDown", iItem.ClientOnItemDropDown);
			}
		}
	}

	#endregion

	#region HtmlAppearanceModeRendererBase

	/// <summary>
	/// Renders what an item shows (its mode): a table of a text cell (image only and image and
	/// text modes change its cells), aligned as the item (or the toolbar) says.
	/// </summary>
	public abstract class HtmlAppearanceModeRendererBase : ToolBarRendererBase
	{
		public virtual void Render(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// The mode's table fills the item element in both directions before its row and cell
			// are added.
			HtmlTableEx htTable = new HtmlTableEx();
			ctrlParent.Controls.Add(htTable);
			HtmlGenericControlEx.SetStyle(htTable, CSSStyle.Height, "100%");
			HtmlGenericControlEx.SetStyle(htTable, CSSStyle.Width, "100%");
			RenderRowElement(htTable, iItem);
		}

		/// <summary>
		/// Subclasses replace this to change the cells; the base gives a single aligned cell that
		/// holds the text.
		/// </summary>
		protected virtual void RenderRowElement(HtmlTable htTable, IToolBarItemRendering iItem)
		{
			HtmlTableRow htrRow = new HtmlTableRow();
			htTable.Rows.Add(htrRow);
			HtmlTableCell htcCell = new HtmlTableCell();
			htrRow.Cells.Add(htcCell);
			SetTableCellStyles(htcCell, iItem);
			RenderContents(htcCell, iItem);
		}

		protected virtual void RenderContents(HtmlTableCell htcTableCell, IToolBarItemRendering iItem)
		{
			SetClientAttributes(htcTableCell, ToolBarItemLookCSSSet.EHtmlChildElements.TextCell, iItem);
			RenderText(htcTableCell, iItem);
		}

		protected void SetTableCellStyles(HtmlTableCell htcTableCell, IToolBarItemRendering iItem)
		{
			// Enum names are written lowercased as CSS values, so HorizontalAlign.Center gives
			// "center" and VerticalAlign.Middle gives "middle". NoWrap is only ever turned on
			// here, never off.
			HtmlGenericControlEx.SetStyle(htcTableCell, CSSStyle.TextAlign, GetInheritTextAlign(iItem).ToString().ToLowerInvariant());
			HtmlGenericControlEx.SetStyle(htcTableCell, CSSStyle.VerticalAlign, GetInheritVerticalAlign(iItem).ToString().ToLowerInvariant());
			if (!iItem.TextWrap)
			{
				htcTableCell.NoWrap = true;
			}
		}

		/// <summary>
		/// The item's text (its shortcut key underlined), cut with an ellipsis when it asks.
		/// </summary>
		protected void RenderText(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			string sText = iItem.Text;
			// An empty Text adds no element, so the item then has no TextCSS element.
			if (Utilities.IsStringEmpty(sText))
			{
				return;
			}
			HtmlBlockElement hbeText = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbeText);
			SetClientAttributes(hbeText, ToolBarItemLookCSSSet.EHtmlChildElements.TextCSS, iItem);
			// In CSS, text-overflow shows the ellipsis only with hidden overflow and no wrapping,
			// so the three are set together.
			if (iItem.ShowEllipsis)
			{
				HtmlGenericControlEx.SetStyle(hbeText, CSSStyle.TextOverflow, "ellipsis");
				HtmlGenericControlEx.SetStyle(hbeText, CSSStyle.Overflow, "hidden");
				HtmlGenericControlEx.SetStyle(hbeText, CSSStyle.WhiteSpace, "nowrap");
			}
			// The key is looked up in the uppercased text, and its first match is underlined. If
			// the key is "S" and Text is "Save", the index is 0 and the HTML is <u>S</u>ave. Each
			// piece is HTML-encoded on its own, so only the <u> tags are markup. With no key, or
			// no match (-1), the whole text is simply encoded.
			string sKey = KeyboardShortcutParser.GetKeyFromShortcut(iItem.KeyboardShortcut);
			int nKey = Utilities.IsStringEmpty(sKey) ? -1 : sText.ToUpperInvariant().IndexOf(sKey);
			string sHtml = (0 > nKey) ? HttpUtility.HtmlEncode(sText)
				: HttpUtility.HtmlEncode(sText.Substring(0, nKey)) + "<u>" + HttpUtility.HtmlEncode(sText.Substring(nKey, 1)) + "</u>" + HttpUtility.HtmlEncode(sText.Substring(nKey + 1));
			hbeText.Controls.Add(new LiteralControl(sHtml));
		}

		protected void RenderImageContainer(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			HtmlBlockElement hbeContainer = new HtmlBlockElement();
			ctrlParent.Controls.Add(hbeContainer);
			SetClientAttributes(hbeContainer, ToolBarItemLookCSSSet.EHtmlChildElements.ImageContainerCSS, iItem);
			RenderImage(hbeContainer, iItem);
		}

		/// <summary>
		/// The item's image (its hover image as client data); hidden when it has none.
		/// </summary>
		protected void RenderImage(HtmlControl ctrlParent, IToolBarItemRendering iItem)
		{
			// The image element is always added. Without ImageFullPath it is hidden rather than
			// left out, so the element and its ID stay in the page and still take up space.
			HtmlImage hiImage = new HtmlImageEx();
			ctrlParent.Controls.Add(hiImage);
			SetClientAttributes(hiImage, ToolBarItemLookCSSSet.EHtmlChildElements.ImageCSS, iItem);
			ToolBarItemLookBase tilLook = iItem.GetItemLook();
			if (!tilLook.ImageHeight.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Height, tilLook.ImageHeight.ToString());
			}
			if (!tilLook.ImageWidth.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Width, tilLook.ImageWidth.ToString());
			}
			CommonItemLookAttributeManager lamManager = iItem.ToolBar.LookAttributeManager;
			string sImage = iItem.ImageFullPath;
			if (Utilities.IsStringEmpty(sImage))
			{
				HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Visibility, "hidden");
				return;
			}
			// The default image is written for the Default state; the hover image is written for
			// Hover only when it is given.
			lamManager.SetItemImageSrcAttribute(hiImage, sImage, true, false, null, EItemState.Default);
			if (!Utilities.IsStringEmpty(iItem.ImageHoverFullPath))
			{
				lamManager.SetItemImageSrcAttribute(hiImage, iItem.ImageHoverFullPath, false, false, null, EItemState.Hover);
			}
		}

		protected HorizontalAlign GetInheritTextAlign(IToolBarItemRendering iItem)
		{
			// The same two-step fallback as the mode: the item's value, then the toolbar's, then
			// Center. Vertical alignment ends at Middle, and text position ends at ImageOverText.
			HorizontalAlign eAlign = (HorizontalAlign.Inherit == iItem.HorizontalAlign) ? iItem.ToolBar.HorizontalAlign : iItem.HorizontalAlign;
			return (HorizontalAlign.Inherit == eAlign) ? HorizontalAlign.Center : eAlign;
		}

		protected VerticalAlign GetInheritVerticalAlign(IToolBarItemRendering iItem)
		{
			VerticalAlign eAlign = (VerticalAlign.Inherit == iItem.VerticalAlign) ? iItem.ToolBar.VerticalAlign : iItem.VerticalAlign;
			return (VerticalAlign.Inherit == eAlign) ? VerticalAlign.Middle : eAlign;
		}

		protected TextPosition GetInheritTextPosition(IToolBarItemRendering iItem)
		{
			TextPosition ePosition = (TextPosition.Inherit == iItem.TextPosition) ? iItem.ToolBar.TextPosition : iItem.TextPosition;
			return (TextPosition.Inherit == ePosition) ? TextPosition.ImageOverText : ePosition;
		}
	}

	#endregion

	#region HtmlLayoutRendererBase

	/// <summary>
	/// Renders the toolbar's items in a table: in a row (horizontal) or one a row (vertical),
	/// after the toolbar's caption when it has one.
	/// </summary>
	public abstract class HtmlLayoutRendererBase
	{
		public void Render(HtmlControl ctrlParent, IToolBarRendering iToolBar)
		{
			HtmlTableEx htTable = new HtmlTableEx();
			ctrlParent.Controls.Add(htTable);
			// The root table carries the toolbar's root class and spans the parent's width only
			// when width restriction is on.
			HtmlGenericControlEx.SetClassName(htTable, iToolBar.ControlRootTableCSSClass);
			if (iToolBar.WidthRestrictionEnabled)
			{
				HtmlGenericControlEx.SetStyle(htTable, CSSStyle.Width, "100%");
			}
			RenderItems(htTable, iToolBar);
		}

		protected abstract void RenderItems(HtmlTable htTable, IToolBarRendering iToolBar);

		/// <summary>
		/// A cell with the toolbar's caption; null when it has none.
		/// </summary>
		protected HtmlTableCell CreateCaptionCell(IToolBarRendering iToolBar)
		{
			HtmlTableCell htcCaption = null;
			if (!Utilities.IsStringEmpty(iToolBar.Caption))
			{
				htcCaption = new HtmlTableCell();
				HtmlGenericControlEx.SetClassName(htcCaption, iToolBar.ControlCaptionCSSClass);
				// The caption is HTML-encoded so it shows literally.
				htcCaption.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(iToolBar.Caption)));
			}
			return htcCaption;
		}

		protected void RenderItem(HtmlTableCell htcCell, IToolBarItemRendering iItem)
		{
			HtmlRendererFactory rfFactory = iItem.Host.GetService(typeof(HtmlRendererFactory)) as HtmlRendererFactory;
			// The factory picks the renderer from ButtonType and from whether a TemplateID is set.
			// An item that fails CanRender leaves its cell empty, but the cell is still there.
			rfFactory.GetItemType(iItem.ButtonType, !Utilities.IsStringEmpty(iItem.TemplateID)).Render(htcCell, iItem);
		}
	}

	public class HtmlHorizontalRenderer : HtmlLayoutRendererBase
	{
		protected override void RenderItems(HtmlTable htTable, IToolBarRendering iToolBar)
		{
			// Everything goes in one row: the caption, when present, is the first cell, and each
			// item follows in its own cell, in Items order.
			HtmlTableRow htrRow = new HtmlTableRow();
			htTable.Rows.Add(htrRow);
			HtmlTableCell htcCaption = CreateCaptionCell(iToolBar);
			if (null != htcCaption)
			{
				htrRow.Cells.Add(htcCaption);
			}
			foreach (IToolBarItemRendering iItem in iToolBar.Items)
			{
				HtmlTableCell htcCell = new HtmlTableCell();
				htrRow.Cells.Add(htcCell);
				RenderItem(htcCell, iItem);
			}
		}
	}

	public class HtmlVerticalRenderer : HtmlLayoutRendererBase
	{
		protected override void RenderItems(HtmlTable htTable, IToolBarRendering iToolBar)
		{
			// The caption gets a row of its own above the items, and each item then takes one row
			// with a single cell.
			HtmlTableCell htcCaption = CreateCaptionCell(iToolBar);
			if (null != htcCaption)
			{
				HtmlTableRow htrCaption = new HtmlTableRow();
				htTable.Rows.Add(htrCaption);
				htrCaption.Cells.Add(htcCaption);
			}
			foreach (IToolBarItemRendering iItem in iToolBar.Items)
			{
				HtmlTableRow htrRow = new HtmlTableRow();
				htTable.Rows.Add(htrRow);
				HtmlTableCell htcCell = new HtmlTableCell();
				htrRow.Cells.Add(htcCell);
				RenderItem(htcCell, iItem);
			}
		}
	}

	#endregion
}
