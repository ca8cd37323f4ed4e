/*
 * Builds the table cells of one standard menu item row, left to right: an image cell, a text cell
 * (followed by a shortcut cell when the item has a keyboard shortcut) and an arrow cell.
 * RenderItemParts calls the three helpers in that order, and because each appends to the same row,
 * that order fixes the column order. In a non-vertical panel the image and arrow cells are left
 * out when they would be empty, while a vertical panel always gets them, with a hidden image.
 * Every part gets an ID built from the item's index and CSS classes from the item's look.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The parts of a standard item: its image (or the check mark of a checked item, or its
	/// look's left image), its text (its mnemonic underlined, its keyboard shortcut after it,
	/// or its template) and the arrow of its sub menu (or its look's right image).
	/// </summary>
	internal class MenuHTMLRenderer : MenuHTMLRendererBase
	{
		public MenuHTMLRenderer(Menu mMenu) : base(mMenu)
		{
		}

		protected override void RenderItemParts(HtmlTableRow htrRow, PanelItemBase pibItem, PanelBase pbPanel, MenuItemLookBase milbLook)
		{
			// Null when the item is not a MenuItem; RenderImage checks for that before touching
			// it.
			MenuItem miItem = pibItem as MenuItem;
			bool bVertical = MenuPanelLayout.Vertical == pbPanel.Layout;
			RenderImage(htrRow, pibItem, miItem, milbLook, bVertical);
			RenderText(htrRow, pibItem, milbLook);
			RenderArrow(htrRow, pibItem, milbLook, bVertical);
		}

		private void RenderImage(HtmlTableRow htrRow, PanelItemBase pibItem, MenuItem miItem, MenuItemLookBase milbLook, bool bVertical)
		{
			int nIndex = pibItem.Index;
			// Precedence is the MenuItem's own image, then the check mark if checked, then the
			// look's left image; a checked MenuItem that has its own image shows that image, not
			// the check mark.
			string sImage = (null != miItem && miItem.HasImage) ? miItem.ImageFullPath
				: pibItem.Checked ? pibItem.ImageCheckPath : milbLook.StateDataDefault.LeftImageURL;
			// Horizontal layout with no image: no cell at all, so the text cell comes first.
			if (Utilities.IsStringEmpty(sImage) && !bVertical)
			{
				return;
			}
			HtmlTableCell htcCell = NewCell(htrRow, IDs.GetPanelItemPartID_ImageCell(nIndex, false), EMenuItemPart.ImageCell, milbLook);
			HtmlBlockElement hbeContainer = new HtmlBlockElement();
			htcCell.Controls.Add(hbeContainer);
			hbeContainer.ID = IDs.GetPanelItemPartID_ImageContainer(nIndex, false);
			SetPartClasses(hbeContainer, EMenuItemPart.ImageContainer, milbLook);
			HtmlImage hiImage = new HtmlImageEx();
			hbeContainer.Controls.Add(hiImage);
			hiImage.ID = IDs.GetPanelItemPartID_Image(nIndex, false);
			hiImage.Alt = string.Empty;
			SetPartClasses(hiImage, EMenuItemPart.Image, milbLook);
			SetSize(hiImage, milbLook.LeftImageWidth, milbLook.LeftImageHeight);
			// Vertical layout with no image still keeps the cell and container, but gives the
			// image a fixed src and hides it.
			if (Utilities.IsStringEmpty(sImage))
			{
				hiImage.Src = "//:0";
				HtmlGenericControlEx.SetStyleVisibilityOn(hiImage, false);
				return;
			}
			hiImage.Src = sImage;
			// The default src is stored as client data, and a hover src is added only for a
			// MenuItem's own image that has a hover path, never for check or look images.
			Writer.SetSrcClientDataAttributeValue(hiImage, "ImgDefault", sImage, Menu);
			if (null != miItem && miItem.HasImage && !Utilities.IsStringEmpty(miItem.ImageHoverFullPath))
			{
				Writer.SetSrcClientDataAttributeValue(hiImage, "ImgHover", miItem.ImageHoverFullPath, Menu);
			}
		}

		private void RenderText(HtmlTableRow htrRow, PanelItemBase pibItem, MenuItemLookBase milbLook)
		{
			int nIndex = pibItem.Index;
			HtmlTableCell htcCell = NewCell(htrRow, IDs.GetPanelItemPartID_TextCell(nIndex, false), EMenuItemPart.TextCell, milbLook);
			htcCell.NoWrap = true;
			// Width 100% lets the text cell take the row's remaining width beside the image and
			// arrow cells.
			HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.Width, "100%");
			SetPadding(htcCell, milbLook);
			HtmlBlockElement hbeText = new HtmlBlockElement();
			htcCell.Controls.Add(hbeText);
			hbeText.ID = IDs.GetPanelItemPartID_TextContainer(nIndex, false);
			SetPartClasses(hbeText, EMenuItemPart.TextContainer, milbLook);
			// Only items that implement ICommonItem are looked up for a template.
			CommonItemTemplateContainer citcTemplate = (pibItem is ICommonItem) ? Menu.FindItemTemplateContainer((ICommonItem)pibItem) : null;
			if (null != citcTemplate)
			{
				// A template replaces the text, and the early return also skips the shortcut cell.
				hbeText.Controls.Add(citcTemplate);
				return;
			}
			hbeText.Controls.Add(new LiteralControl(GetItemTextHtml(pibItem.Text)));
			if (!Utilities.IsStringEmpty(pibItem.KeyboardShortcut))
			{
				// Added straight after the text cell and before the arrow cell, since RenderArrow
				// runs later; the shortcut text is HTML-encoded.
				HtmlTableCell htcShortcut = new HtmlTableCell();
				htrRow.Cells.Add(htcShortcut);
				htcShortcut.NoWrap = true;
				HtmlGenericControlEx.SetClassName(htcShortcut, "menuShortcut");
				HtmlGenericControlEx.SetStyle(htcShortcut, CSSStyle.PaddingLeft, MenuCore.GetShortcutIndent().ToString());
				htcShortcut.Controls.Add(new LiteralControl(System.Web.HttpUtility.HtmlEncode(pibItem.KeyboardShortcut)));
			}
		}

		private void RenderArrow(HtmlTableRow htrRow, PanelItemBase pibItem, MenuItemLookBase milbLook, bool bVertical)
		{
			// Only a dynamic sub menu counts as a popup; the cast assumes SubMenu is a PanelBase.
			bool bPopup = pibItem.HasSubmenu && ((PanelBase)pibItem.SubMenu).IsDynamic;
			string sArrow = milbLook.StateDataDefault.RightImageURL;
			// The look's right image wins; the item's arrow path is the fallback only for popups.
			if (Utilities.IsStringEmpty(sArrow) && bPopup)
			{
				sArrow = pibItem.ImageArrowPath;
			}
			// Horizontal item without a popup: no arrow cell.
			if (!bPopup && !bVertical)
			{
				return;
			}
			int nIndex = pibItem.Index;
			HtmlTableCell htcCell = NewCell(htrRow, IDs.GetPanelItemPartID_ArrowCell(nIndex, false), EMenuItemPart.ArrowCell, milbLook);
			HtmlBlockElement hbeContainer = new HtmlBlockElement();
			htcCell.Controls.Add(hbeContainer);
			hbeContainer.ID = IDs.GetPanelItemPartID_ArrowContainer(nIndex, false);
			SetPartClasses(hbeContainer, EMenuItemPart.ArrowContainer, milbLook);
			HtmlImage hiArrow = new HtmlImageEx();
			hbeContainer.Controls.Add(hiArrow);
			hiArrow.ID = IDs.GetPanelItemPartID_Arrow(nIndex, false);
			hiArrow.Alt = string.Empty;
			SetPartClasses(hiArrow, EMenuItemPart.Arrow, milbLook);
			SetSize(hiArrow, milbLook.RightImageWidth, milbLook.RightImageHeight);
			// A vertical item without a popup, or a popup with no arrow URL, keeps the cell but
			// hides the image.
			if (!bPopup || Utilities.IsStringEmpty(sArrow))
			{
				hiArrow.Src = "//:0";
				HtmlGenericControlEx.SetStyleVisibilityOn(hiArrow, false);
				return;
			}
			hiArrow.Src = sArrow;
		}

		private HtmlTableCell NewCell(HtmlTableRow htrRow, string sID, EMenuItemPart ePart, MenuItemLookBase milbLook)
		{
			HtmlTableCell htcCell = new HtmlTableCell();
			htrRow.Cells.Add(htcCell);
			htcCell.ID = sID;
			SetPartClasses(htcCell, ePart, milbLook);
			return htcCell;
		}

		/// <summary>
		/// An empty Unit leaves that dimension unset, so the part's CSS classes decide it.
		/// </summary>
		private static void SetSize(HtmlImage hiImage, Unit uWidth, Unit uHeight)
		{
			if (!uWidth.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Width, uWidth.ToString());
			}
			if (!uHeight.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Height, uHeight.ToString());
			}
		}

		/// <summary>
		/// Each side is set only when the look gives a non-empty value; the others stay with the
		/// CSS classes.
		/// </summary>
		private static void SetPadding(HtmlTableCell htcCell, MenuItemLookBase milbLook)
		{
			if (!milbLook.TextPaddingLeft.IsEmpty) HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.PaddingLeft, milbLook.TextPaddingLeft.ToString());
			if (!milbLook.TextPaddingRight.IsEmpty) HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.PaddingRight, milbLook.TextPaddingRight.ToString());
			if (!milbLook.TextPaddingTop.IsEmpty) HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.PaddingTop, milbLook.TextPaddingTop.ToString());
			if (!milbLook.TextPaddingBottom.IsEmpty) HtmlGenericControlEx.SetStyle(htcCell, CSSStyle.PaddingBottom, milbLook.TextPaddingBottom.ToString());
		}
	}
}
