/*
 * Builds the HTML for a single toolbar item as a div appended to a parent control.
 * HtmlButtonTypeRendererBase.RenderItem first asks CanRender whether the item has anything to
 * show. Outside design time it then writes the client event handlers and item attributes; in every
 * case it applies client CSS attributes and size styles, and finally builds the inner content.
 * That content comes from an appearance-mode renderer, picked from the toolbar's renderer factory
 * by the item's effective mode. The template subclass inserts the item's template container
 * instead, and the drop-down subclass wraps the appearance content in a two-cell table with an
 * arrow image.
 */
using System;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;
using ECSSStyle = Syncfusion.Web.UI.CSSManager.CSSStyle;
using Syncfusion.Web.UI.HTML;
using System.Web.UI.HtmlControls;
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	public abstract class HtmlButtonTypeRendererBase:ToolBarRendererBase
	{
		/// <summary>
		/// Public entry point called by the layout renderers; it forwards straight to RenderItem.
		/// </summary>
		public void Render(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			RenderItem(										ctrlParent,iItem);
		}

		protected void RenderItem(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			// Items that CanRender rejects produce no element at all, so the parent cell stays
			// empty.
			if(CanRender(									iItem)) 
			{
				HtmlBlockElement divItem					= new HtmlBlockElement();
				
				// In the designer no ID, Clnt* attributes or script handlers are written; only
				// client CSS and sizing are applied.
				if(!Utilities.IsDesignTime())
				{
					RenderEventHandlersDefaults(			divItem,iItem);
					SetItemAttributes(						divItem,iItem);
				}

				SetClientAttributes(						divItem,ItemLookCSSSet.EHtmlChildElements.Min,iItem);
				SetItemStyles(								divItem,iItem);

				// Contents are built into the div before the div is attached, so the whole item
				// subtree is added to the parent in one step.
				RenderContents(							    divItem,iItem);
		
				ctrlParent.Controls.Add(					divItem);	
			}
		}

		protected virtual void RenderContents(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			RenderApperanceMode(							ctrlParent,iItem);
		}

		/// <summary>
		/// Returns true only for visible items whose effective appearance mode has something to
		/// show. ImageAndText needs text or an image URL, TextOnly needs text, and every other mode
		/// only needs the item to be visible. Example: a TextOnly item with empty Text and an image
		/// URL is skipped, while an ImageAndText item with only an image URL renders.
		/// </summary>
		protected bool CanRender(IToolBarItemRendering iItem)
		{
			bool canRender								= false;

			ToolBarItem	item							= (iItem as ToolBarItem);			

			if(item.Visible)
			{
				EAppearanceMode appearanceModel				= GetInheritAppearanceMode(iItem);

				if(EAppearanceMode.ImageAndText != appearanceModel || !Utilities.IsStringEmpty(iItem.Text) || !Utilities.IsStringEmpty(iItem.ImageURL))
				{
					if(EAppearanceMode.TextOnly != appearanceModel || !Utilities.IsStringEmpty(iItem.Text))
					{	
						canRender						= true;
					}

				}
			}

			return canRender;
		}

		/// <summary>
		/// Each entry of EventHandlerDefaults pairs an event attribute name with a method suffix.
		/// The attribute value is the client script object name with that suffix appended.
		/// </summary>
		protected void RenderEventHandlersDefaults(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			ToolBarClientScriptManager csmToolbarClientScriptManager = GetToolBarClientScriptManager(iItem.ToolBar);
            string strClientObjectName					= csmToolbarClientScriptManager.ScripObjectName;

			foreach(string[] strEventHandler in ToolBarConstants.ItemConstants.EventHandlerDefaults)
			{
				string strEventName						= strEventHandler[0];
				
				// Disabled items get every default handler except the click one, so clicking them
				// calls no client click method.
				if((ToolBarConstants.ItemConstants.EventName_OnClick == strEventName) && (iItem.Disabled))
					continue;

				string strMethodName					= strClientObjectName + strEventHandler[1]; 
				ctrlParent.Attributes.Add(													strEventName,strMethodName);		
			}			
		}

		/// <summary>
		/// Writes the Clnt* custom attributes for the client side. ClntPushed appears only for a
		/// toggle button that is pushed, so its absence means not pushed.
		/// </summary>
		protected void SetItemAttributes(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			ItemLook il													= iItem.GetItemLook();

			ctrlParent.ID												= iItem.ID;
			ctrlParent.SetCustomAttribute(												"ClntID",					iItem.ID);			
			ctrlParent.SetCustomAttribute(												"ClntButtonType",			iItem.ButtonType.ToString());			
			ctrlParent.SetCustomAttribute(												"ClntTemplateID",			iItem.TemplateID.ToString());			
			ctrlParent.SetCustomAttribute(												"ClntText",					iItem.Text);						
			ctrlParent.SetCustomAttribute(												"ClntIsDisabled",			Utilities.ToString(iItem.Disabled));						

			if(EButtonType.Toggle == iItem.ButtonType && iItem.Pushed)
			{
				ctrlParent.SetCustomAttribute(											"ClntPushed",				Utilities.ToString(iItem.Pushed));								
			}

			SetClientEvents(															ctrlParent,iItem);				
						
			// The tooltip falls back to the keyboard shortcut text; when both are empty neither
			// the title nor ClntTooltip is written.
			string strToolTip															= iItem.ToolTip;
			
			if(Utilities.IsStringEmpty(strToolTip))
				strToolTip																= iItem.KeyboardShortcut;	
		
			if(!Utilities.IsStringEmpty(strToolTip)) 
			{
				ctrlParent.SetTitle														(strToolTip);
				ctrlParent.SetCustomAttribute											("ClntTooltip",strToolTip);
			}

			// Image URLs are written only when the toolbar's own mode is ImageAndText or Inherit;
			// the item's own mode plays no part in this check.
			if(EAppearanceMode.ImageAndText == iItem.ToolBar.AppearanceMode || EAppearanceMode.Inherit == iItem.ToolBar.AppearanceMode)
			{
				string strImageHoverURL													= iItem.ImageHoverURL;

				if(!Utilities.IsStringEmpty(strImageHoverURL))
				{
					ctrlParent.SetCustomAttribute										("ImageHoverURL",strImageHoverURL);							
				}

				string strImageURL														= iItem.ImageURL;

				if(!Utilities.IsStringEmpty(strImageURL))
				{
					ctrlParent.SetCustomAttribute										("ImageURL",strImageURL);						
				}
			}
		}

		/// <summary>
		/// Virtual so subclasses can add further client callback attributes; the base emits
		/// ClientOnItemSelect only when it is non-empty.
		/// </summary>
		protected virtual void SetClientEvents(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			string strClientOnItemSelect												= iItem.ClientOnItemSelect;
			
			if(!Utilities.IsStringEmpty(strClientOnItemSelect))
			{
				ctrlParent.SetCustomAttribute											("ClientOnItemSelect",strClientOnItemSelect);								
			}

		}

		/// <summary>
		/// Height and width come from the item's ItemLook and are set only when their string form
		/// is non-empty.
		/// </summary>
		protected void SetItemStyles(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			ItemLook il																	= iItem.GetItemLook();

			string strItemHeight														= il.ItemHeight.ToString();			
			string strItemWidth															= il.ItemWidth.ToString();
			
			if(!Utilities.IsStringEmpty(strItemHeight))
				ctrlParent.SetStyle														(ECSSStyle.Height,			strItemHeight);				

			if(!Utilities.IsStringEmpty(strItemWidth)) 
                ctrlParent.SetStyle														(ECSSStyle.Width,			strItemWidth);
		}

		/// <summary>
		/// Asks the toolbar's renderer factory for the renderer that matches the effective
		/// appearance mode, and lets it build the inner content inside the item div.
		/// </summary>
		protected virtual void RenderApperanceMode(HtmlControl ctrlParent,IToolBarItemRendering iItem) 
		{			
			EAppearanceMode appearanceModel												= GetInheritAppearanceMode(iItem);
			HtmlRendererFactory rfRendererFactory										= GetHtmlRendererFactory(iItem.ToolBar);
			HtmlAppearanceModeRendererBase renderer										= rfRendererFactory.GetAppearanceMode(appearanceModel);

			renderer.Render(															ctrlParent,iItem);
		}

		/// <summary>
		/// The item's own mode wins unless it is Inherit, in which case the toolbar's mode is used.
		/// For example, an item set to TextOnly on an ImageAndText toolbar renders as TextOnly.
		/// </summary>
		protected EAppearanceMode GetInheritAppearanceMode(IToolBarItemRendering iItem)
		{
			EAppearanceMode appearanceModel												= iItem.ToolBar.AppearanceMode;
			
			if(EAppearanceMode.Inherit != iItem.AppearanceMode)
			{
				appearanceModel															= iItem.AppearanceMode;
			}

			return appearanceModel;
		}
	}

	public class HtmlRegularButtonRenderer:HtmlButtonTypeRendererBase
	{
	}

	public class HtmlToggleButtonRenderer:HtmlButtonTypeRendererBase
	{
		
	}
	
	/// <summary>
	/// Replaces the appearance-mode content with the item's template container.
	/// </summary>
	public class HtmlTemplateButtonRenderer:HtmlButtonTypeRendererBase
	{
		protected override void RenderContents(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			System.IServiceProvider	sp									= (iItem as System.IServiceProvider);
			
			// The container is requested from the item as a service; when no
			// ToolBarTemplateContainer comes back, the item div is left empty.
			object objContainer											= sp.GetService(typeof(ToolBarTemplateContainer));
			
			ToolBarTemplateContainer templateContainer					= (objContainer as ToolBarTemplateContainer);

			if(null != templateContainer) 
			{
				templateContainer.ID									= templateContainer.UniqueID;
				ctrlParent.Controls.Add(								templateContainer);
			}

		}
	}

	/// <summary>
	/// Draws the item's normal appearance content next to a drop-down arrow and also publishes the
	/// ClientOnItemDropDown callback.
	/// </summary>
	public class HtmlItemDropDownButtonRenderer:HtmlButtonTypeRendererBase
	{
		protected override void RenderApperanceMode(HtmlControl ctrlParent,IToolBarItemRendering iItem) 
		{
			RenderTableElement(												ctrlParent,iItem);
		}

		protected override void SetClientEvents(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			// The base runs first so ClientOnItemSelect is still written before the drop-down
			// callback is added.
			base.SetClientEvents(											ctrlParent,iItem);

			string strClientOnItemDropDown									= iItem.ClientOnItemDropDown;			
			
			if(!Utilities.IsStringEmpty(strClientOnItemDropDown))
			{
				ctrlParent.SetCustomAttribute(								"ClientOnItemDropDown",strClientOnItemDropDown);								
			}
		}

		/// <summary>
		/// Wraps the content in a single-row table sized to fill the item div.
		/// </summary>
		protected void RenderTableElement(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			HtmlTableEx htTable											= new HtmlTableEx();
			htTable.SetStyle(													ECSSStyle.Height,"100%");
			htTable.SetStyle(													ECSSStyle.Width,"100%");
			RenderTableRowElement(												htTable,iItem);
			ctrlParent.Controls.Add(											htTable);
		}

		protected void RenderTableRowElement(HtmlTable htTable,IToolBarItemRendering iItem)
		{
			HtmlTableRow htRow											= new HtmlTableRow();
			RenderTableCellElement(												htRow,iItem);
			htTable.Rows.Add(													htRow);
		}

		/// <summary>
		/// The left cell holds the appearance-mode content and the right cell holds the arrow
		/// image, in that order.
		/// </summary>
		protected void RenderTableCellElement(HtmlTableRow htRow,IToolBarItemRendering iItem)
		{
			HtmlTableCell htCell										= new HtmlTableCell();
			RenderAppearanceModeInternal(										htCell,iItem);
			htRow.Cells.Add(													htCell);
			
			HtmlTableCell htCellImg										= new HtmlTableCell();		
			RenderDropDownImageElement(											htCellImg,iItem);
			htRow.Cells.Add(													htCellImg);
		}

		protected void RenderDropDownImageElement(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			HtmlImage htImage											= new HtmlImage();

			string src													= string.Empty;

	        ToolBarResourceManager	rmResourceManager							= GetToolBarResourceManager(iItem.ToolBar);    

            // The arrow image URL is the toolbar resource manager's web resource URL for down.gif.
            src                                                         = rmResourceManager.GetWebResourceUrl(EResourceFileType.Gif, EResourceScope.ToolBar, "down.gif");		

			htImage.Src													= src;			
			ctrlParent.Controls.Add(											htImage);
		}

		/// <summary>
		/// Calls the base implementation explicitly, because calling RenderApperanceMode here would
		/// reach the override above and rebuild the table without end.
		/// </summary>
		protected void RenderAppearanceModeInternal(HtmlControl ctrlParent,IToolBarItemRendering iItem) 
		{
			base.RenderApperanceMode(											ctrlParent,iItem);
		}
		
	}	
}
