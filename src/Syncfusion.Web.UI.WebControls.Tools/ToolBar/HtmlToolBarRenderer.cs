/*
 * Builds the inner content of a toolbar item for one appearance mode: a full-size table whose
 * cells carry text alignment, client CSS attributes and the caption, the image or both. The base
 * class walks table, row, cell and contents through virtual steps, so each mode overrides only the
 * step it changes. Image-only and text-only replace the cell contents, while image-and-text
 * rebuilds the rows to order the text and image cells by the effective text position. Alignment
 * and text position follow the item's value unless it is Inherit, and otherwise take the toolbar's
 * value.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;
using ECSSStyle = Syncfusion.Web.UI.CSSManager.CSSStyle;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	public abstract class HtmlAppearanceModeRendererBase:ToolBarRendererBase
	{
		public virtual void Render(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{	
			RenderTableElement(ctrlParent,iItem);
		}

		protected virtual void RenderTableElement(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			HtmlTableEx htTable					= new HtmlTableEx();
			htTable.SetStyle(															ECSSStyle.Height,			"100%");
			htTable.SetStyle(															ECSSStyle.Width,			"100%");
			RenderRowElement(htTable,iItem);
			ctrlParent.Controls.Add(htTable);
		}

		protected virtual void RenderRowElement(HtmlTable htTable,IToolBarItemRendering iItem)
		{
			HtmlTableRow htrRow						= new HtmlTableRow();
			RenderCellElement(htrRow,iItem);
			htTable.Rows.Add(htrRow);
		}

		/// <summary>
		/// Alignment and TextCell client attributes are applied before RenderContents, so any
		/// attributes a subclass adds there come after these.
		/// </summary>
		protected virtual void RenderCellElement(HtmlTableRow htrTableRow,IToolBarItemRendering iItem)
		{
			HtmlTableCell htcCell					= new HtmlTableCell();
			SetTableCellStyles(htcCell,iItem);
			SetClientAttributes(htcCell,ItemLookCSSSet.EHtmlChildElements.TextCell,iItem);
			RenderContents(htcCell,iItem);
			htrTableRow.Cells.Add(htcCell);		
		}

		protected virtual void RenderContents(HtmlTableCell htcTableCell,IToolBarItemRendering iItem)
		{		
			RenderText(htcTableCell,iItem);
		}

		/// <summary>
		/// The enum values are used directly as indexes into HorizontalAligns and VerticalAligns,
		/// so those arrays must list their CSS values in the same order as the enum members.
		/// </summary>
		protected void SetTableCellStyles(HtmlTableCell htcTableCell,IToolBarItemRendering iItem)
		{
			EHorizontalAlign haHorzAlign			= GetInheritTextAlign(iItem);
			string strHorizontalAlign				= ToolBarConstants.ItemConstants.HorizontalAligns[(int)haHorzAlign];
			htcTableCell.SetStyle(													ECSSStyle.TextAlign,		strHorizontalAlign);

			EVerticalAlign vaVertAlign				= GetInheritVerticalAlign(iItem);
			string strVerticalAlign					= ToolBarConstants.ItemConstants.VerticalAligns[(int)vaVertAlign];
			htcTableCell.SetStyle(													ECSSStyle.VerticalAlign,	strVerticalAlign);
		}
		
		/// <summary>
		/// Writes nothing when Text is empty, leaving the cell without a text div.
		/// </summary>
		protected void RenderText(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			if(!Utilities.IsStringEmpty(iItem.Text))
			{		
				HtmlBlockElement divText			= new HtmlBlockElement();
				SetClientAttributes(												divText,ItemLookCSSSet.EHtmlChildElements.TextCSS,iItem);
				SetTextStyle(														divText,iItem);

				string strText						= iItem.Text;

				if(!Utilities.IsStringEmpty(strText)) 
				{												
					// With a keyboard shortcut, the first occurrence of its key in the upper-cased
					// text is underlined. Example: Text "Save" with key "S" gives index 0, left
					// "", underlined "S" and right "ave", producing <u>S</u>ave.
					if(!Utilities.IsStringEmpty(iItem.KeyboardShortcut)) 				
					{
						string strShortcutKey		= KeyboardShortcutParser.GetKeyFromShortcut(iItem.KeyboardShortcut); 													
						// The search runs on an upper-cased copy, but the substrings are cut from
						// the original text, so the underlined character keeps its original case.
						int intShortcutIndex		= strText.ToUpper().IndexOf(strShortcutKey);

						if(-1 != intShortcutIndex) 
						{
							string strLeft			= strText.Substring(0,intShortcutIndex);
							string strShortcutChar	= strText.Substring(intShortcutIndex,1);
							string strRight			= strText.Substring(intShortcutIndex+1);
							
							// The surrounding text is HTML-encoded because this branch assigns
							// InnerHtml rather than InnerText.
							strLeft					= HttpUtility.HtmlEncode(strLeft);
							strRight				= HttpUtility.HtmlEncode(strRight);

							strText					= string.Format(@"{0}<u>{1}</u>{2}",strLeft,strShortcutChar,strRight);
																			
							divText.InnerHtml		= strText;
							
						}
						else 
						{
							// When the key does not occur in the text, the caption goes in as
							// plain InnerText with no underline.
							divText.InnerText		= strText;
						}
					}
					else 
					{
						divText.InnerText			= strText;
					}
				}	
		
				ctrlParent.Controls.Add(											divText);	
			}
		}

		protected void RenderImageContainer(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{			
			HtmlBlockElement divImageContainer		= new HtmlBlockElement();
			SetClientAttributes(													divImageContainer,ItemLookCSSSet.EHtmlChildElements.ImageContainerCSS,iItem);

			RenderImage(															divImageContainer,iItem);
			
			ctrlParent.Controls.Add(												divImageContainer);	
		}

		/// <summary>
		/// The image size from ItemLook is always set. The src, the normal-state Img attribute and
		/// the client script image registration are written only when ImageFullPath is non-empty.
		/// </summary>
		protected void RenderImage(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			HtmlImage imgImage						= new HtmlImage();
			SetClientAttributes(													imgImage,ItemLookCSSSet.EHtmlChildElements.ImageCSS,iItem);
									
			ItemLook il								= iItem.GetItemLook();
			string strImageHeight					= il.ImageHeight.ToString();
			string strImageWidth					= il.ImageWidth.ToString();

			imgImage.SetStyle(														ECSSStyle.Height,			strImageHeight);
			imgImage.SetStyle(														ECSSStyle.Width,			strImageWidth);

			string strImageURL						= iItem.ImageFullPath;

			if(!Utilities.IsStringEmpty(strImageURL))
			{
				string strImageAttributeName		= "Img" + ToolBarConstants.GetToolBarItemLookStateString(EToolBarLookState.Min);
				imgImage.SetCustomAttribute(										strImageAttributeName,	strImageURL);
				imgImage.Src					=	strImageURL;	
				ToolBarClientScriptManager csmClientScriptManager = GetToolBarClientScriptManager(iItem.ToolBar);
				csmClientScriptManager.SetupImageRegistration(							strImageURL);
			}
			else 
			{
				// Without a URL the img element stays in the markup but is hidden with visibility
				// hidden, which keeps its box in the layout.
				imgImage.SetStyle(													ECSSStyle.Visibility,		"hidden");				
			}

			string strImageHoverURL					= iItem.ImageHoverFullPath;

			if(!Utilities.IsStringEmpty(strImageHoverURL))
			{
				// The hover URL goes into a second Img attribute whose name is built from the
				// hover look state, beside the normal-state one.
				string strImageHoverAttributeName	= "Img" + ToolBarConstants.GetToolBarItemLookStateString(EToolBarLookState.Hover);
				imgImage.SetCustomAttribute(										strImageHoverAttributeName,	strImageHoverURL);
			}

			ctrlParent.Controls.Add(												imgImage);	
		}


		/// <summary>
		/// Ellipsis styling applies only when ShowEllipsis is set. The text div is clipped to half
		/// the item height and the full item width; for example, an ItemHeight value of 40 gives a
		/// height of "20".
		/// </summary>
		protected void SetTextStyle(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			if(iItem.ShowEllipsis)
			{
				ItemLook il							=	iItem.GetItemLook();
				ctrlParent.SetStyle(												ECSSStyle.TextOverflow,		"ellipsis");				
				ctrlParent.SetStyle(												ECSSStyle.Overflow,			"hidden");
				ctrlParent.SetStyle(												ECSSStyle.Height,			(il.ItemHeight.Value/2).ToString());
				ctrlParent.SetStyle(												ECSSStyle.Width,			(il.ItemWidth).ToString());
			}
		}

		protected EHorizontalAlign GetInheritTextAlign(IToolBarItemRendering iItem)
		{
			EHorizontalAlign haTextAlign			= iItem.ToolBar.HorizontalAlign;

			if(EHorizontalAlign.Inherit!= iItem.HorizontalAlign)
			{
				haTextAlign							= iItem.HorizontalAlign;
			}
			
			return haTextAlign;
		}

		protected EVerticalAlign GetInheritVerticalAlign(IToolBarItemRendering iItem)
		{
			EVerticalAlign vaVertAlign				= iItem.ToolBar.VerticalAlign;

			if(EVerticalAlign.Inherit != iItem.VerticalAlign)
			{
				vaVertAlign							= iItem.VerticalAlign;
			}
			
			return vaVertAlign;
		}

		protected ETextPosition GetInheritTextPosition(IToolBarItemRendering iItem)
		{
			ETextPosition textPosition				= iItem.ToolBar.TextPosition;

			if(ETextPosition.Inherit != iItem.TextPosition)
			{
				textPosition						= iItem.TextPosition;
			}

			return textPosition;
		}		
	}

	public class HtmlImageOnlyRenderer:HtmlAppearanceModeRendererBase
	{
		/// <summary>
		/// The cell receives ImageCell attributes on top of the TextCell ones already set by
		/// RenderCellElement, then holds only the image container.
		/// </summary>
		protected override void RenderContents(HtmlTableCell htcTableCell,IToolBarItemRendering iItem)
		{
			SetClientAttributes(													htcTableCell,ItemLookCSSSet.EHtmlChildElements.ImageCell,iItem);
			RenderImageContainer(													htcTableCell,iItem);
		}		
	}

	public class HtmlTextOnlyRenderer:HtmlAppearanceModeRendererBase
	{
		/// <summary>
		/// Renders just the caption in the aligned cell that RenderCellElement created.
		/// </summary>
		protected override void RenderContents(HtmlTableCell htcTableCell,IToolBarItemRendering iItem)
		{
			SetClientAttributes(													htcTableCell,ItemLookCSSSet.EHtmlChildElements.TextCell,iItem);
			RenderText(																htcTableCell,iItem);
		}		
	}

	public class HtmlImageAndTextRenderer:HtmlAppearanceModeRendererBase
	{			
		/// <summary>
		/// The left/right positions put both cells into one row in the chosen order. The over
		/// positions build a text row and an image row and stack them, image first for
		/// ImageOverText and text first for TextOverImage.
		/// </summary>
		protected override void RenderRowElement(HtmlTable htTable,IToolBarItemRendering iItem)
		{
			HtmlTableRow htRowOne						= new HtmlTableRow();
			
			ETextPosition textPosition					= GetInheritTextPosition(iItem);

			if(ETextPosition.TextLeftImageRight == textPosition)
			{
				RenderCellTextElement(													htRowOne,iItem);
				RenderCellImageElement(													htRowOne,iItem);
				htTable.Rows.Add(														htRowOne);
			}
			else if(ETextPosition.ImageLeftTextRight == textPosition)
			{
				RenderCellImageElement(													htRowOne,iItem);
				RenderCellTextElement(													htRowOne,iItem);
				htTable.Rows.Add(														htRowOne);
			}
			else 
			{
				HtmlTableRow htRowTwo					= new HtmlTableRow();
				RenderCellTextElement(													htRowTwo,iItem);

				HtmlTableRow htRowThree					= new HtmlTableRow();
				RenderCellImageElement(													htRowThree,iItem);
			
				if(ETextPosition.ImageOverText== textPosition)
				{
					htTable.Rows.Add(													htRowThree);
					htTable.Rows.Add(													htRowTwo);
				}
				else if(ETextPosition.TextOverImage== textPosition)
				{
					htTable.Rows.Add(													htRowTwo);
					htTable.Rows.Add(													htRowThree);
				}
			}			
		}

		/// <summary>
		/// Each cell here sets its own alignment and client attributes, because this class bypasses
		/// the base RenderCellElement by overriding the row building.
		/// </summary>
		protected void RenderCellImageElement(HtmlTableRow htrTableRow,IToolBarItemRendering iItem)
		{
			HtmlTableCell htcCell						= new HtmlTableCell();
			SetTableCellStyles(														htcCell,iItem);
			SetClientAttributes(													htcCell,ItemLookCSSSet.EHtmlChildElements.ImageCell,iItem);

			RenderImageContainer(													htcCell,iItem);

			htrTableRow.Cells.Add(													htcCell);		
		}

		protected void RenderCellTextElement(HtmlTableRow htrTableRow,IToolBarItemRendering iItem)
		{
			HtmlTableCell htcCell					= new HtmlTableCell();
			SetTableCellStyles(														htcCell,iItem);
			SetClientAttributes(													htcCell,ItemLookCSSSet.EHtmlChildElements.TextCell,iItem);

			RenderText(																htcCell,iItem);

			htrTableRow.Cells.Add(													htcCell);		
		}
	}
}
