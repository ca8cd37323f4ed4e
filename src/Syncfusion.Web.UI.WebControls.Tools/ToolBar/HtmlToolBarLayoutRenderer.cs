/*
 * Builds the toolbar's root table and places each item in a cell. For each item it picks a
 * button-type renderer from the toolbar's renderer factory. Render first copies the toolbar-level
 * client callbacks onto the parent and then builds the table. Subclasses decide how items map to
 * rows and cells.
 */
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;
using ECSSStyle = Syncfusion.Web.UI.CSSManager.CSSStyle;
using Syncfusion.Web.UI.HTML;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar 
{
	public abstract class HtmlLayoutRendererBase:ToolBarRendererBase
	{
		public virtual void Render(HtmlControl ctrlParent,IToolBarRendering iToolbar)
		{
			SetClientSideEvents(ctrlParent,iToolbar);
			RenderTableElement(ctrlParent,iToolbar);
		}

		/// <summary>
		/// Each callback attribute is written only when its value differs from the empty string, so
		/// unset callbacks leave no attribute on the parent.
		/// </summary>
		protected void SetClientSideEvents(HtmlControl ctrlParent,IToolBarRendering iToolbar)
		{
			string strClientSideOnItemSelect			= iToolbar.ClientSideOnItemSelect;
			if("" != strClientSideOnItemSelect)
				ctrlParent.SetCustomAttribute(						"ClientOnItemSelect",strClientSideOnItemSelect);	

			string strClientSideOnItemMouseOver			= iToolbar.ClientSideOnItemMouseOver;
			if("" != strClientSideOnItemMouseOver)
				ctrlParent.SetCustomAttribute(						"ClientOnItemMouseOver",strClientSideOnItemMouseOver);	

			string strClientSideOnItemMouseOut			= iToolbar.ClientSideOnItemMouseOut;
			if("" != strClientSideOnItemMouseOut)
				ctrlParent.SetCustomAttribute(						"ClientOnItemMouseOut",strClientSideOnItemMouseOut);	
		}

		protected void RenderTableElement(HtmlControl ctrlParent,IToolBarRendering iToolbar)
		{
			HtmlTableEx htTable							= new HtmlTableEx();
			// The root table takes its class from the toolbar's ControlRootTableCSSClass, while
			// its width is fixed at one pixel.
			htTable.SetClassName(											iToolbar.ControlRootTableCSSClass);
			htTable.SetStyle(												ECSSStyle.Width,System.Web.UI.WebControls.Unit.Pixel(1).ToString());
			RenderTableRowElement(											htTable,iToolbar);
			ctrlParent.Controls.Add(										htTable);
		}

		/// <summary>
		/// The default layout gives every item its own row with a single cell. The foreach casts
		/// each entry to ToolBarItem, so every element of Items must be one.
		/// </summary>
		protected virtual void RenderTableRowElement(HtmlTable htTable,IToolBarRendering iToolbar)
		{
			foreach(ToolBarItem iItem in iToolbar.Items)
			{
				HtmlTableRow htRow						= new HtmlTableRow();
				RenderTableCellElement(									htRow,iItem);
				htTable.Rows.Add(										htRow);
			}
		}

		protected void RenderTableCellElement(HtmlTableRow htrTableRow,IToolBarItemRendering iItem)
		{
			HtmlTableCell htcCell					= new HtmlTableCell();
			RenderItem(												htcCell,iItem);
			htrTableRow.Cells.Add(									htcCell);		
		}

		/// <summary>
		/// The factory receives both the button type and whether TemplateID is non-empty, and
		/// returns the item renderer that draws into this cell.
		/// </summary>
		protected void RenderItem(HtmlControl ctrlParent,IToolBarItemRendering iItem)
		{
			EButtonType btButtonType				= iItem.ButtonType;
			bool hasTemplate						= !Utilities.IsStringEmpty(iItem.TemplateID);

			HtmlRendererFactory rfRendererFactory	= GetHtmlRendererFactory(iItem.ToolBar);
			HtmlButtonTypeRendererBase renderer		= rfRendererFactory.GetItemType(btButtonType,hasTemplate);

			renderer.Render(						ctrlParent,iItem);
		}
	}

	/// <summary>
	/// Stacks items one per row; with no items the table gets no rows.
	/// </summary>
	public class HtmlVerticalRenderer:HtmlLayoutRendererBase
	{
		protected override void RenderTableRowElement(HtmlTable htTable, IToolBarRendering iToolbar)
		{
			foreach(ToolBarItem iItem in iToolbar.Items)
			{
				HtmlTableRow htRow						= new HtmlTableRow();
				RenderTableCellElement(									htRow,iItem);
				htTable.Rows.Add(										htRow);
			}		
		}
	}

	public class HtmlHorizontalRenderer:HtmlLayoutRendererBase
	{
		/// <summary>
		/// Lays items out side by side: one shared row gets a cell per item and is added after the
		/// loop, so an empty Items collection still yields one empty row.
		/// </summary>
		protected override void RenderTableRowElement(HtmlTable htTable,IToolBarRendering iToolbar)
		{
			HtmlTableRow htRow						= new HtmlTableRow();

			foreach(ToolBarItem iItem in iToolbar.Items)
			{
				RenderTableCellElement(								htRow,iItem);
			}	

			htTable.Rows.Add(										htRow);
		}
	}
}
