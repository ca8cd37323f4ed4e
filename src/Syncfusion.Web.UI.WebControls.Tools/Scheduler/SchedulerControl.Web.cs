using System;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security;
using System.Security.Permissions;

using System.Web.UI;
using WebControl = System.Web.UI.WebControls.WebControl;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI;



namespace Syncfusion.Web.UI.WebControls.Tools.Scheduler
{
	#region Private Classes

	/// <summary>
	/// Represents custom <b>Table</b> control for rendering scheduler calendar.
	/// </summary>
	[ToolboxItem(false)]
	internal class TableWithColGroups : System.Web.UI.WebControls.Table
	{
		private TableColGroup colGroup = null;
		private SchedulerControl SchedulerControl;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="SchedulerControl">Owning scheduler control.</param>
		public TableWithColGroups(SchedulerControl SchedulerControl) : base()
		{
			this.SchedulerControl = SchedulerControl;
			this.Style.Add("overflow","hidden");
			// With a fixed layout the browser takes column widths from the first row or the col
			// elements instead of the cell contents, and overflow hidden clips content that does
			// not fit.
			this.Style.Add("table-layout","fixed");
		}

		/// <summary>
		/// Gets custom col group object for rendering col elements.
		/// </summary>
		public TableColGroup ColGroup
		{ 
			get 
			{
				return colGroup;
			}
			set
			{
				colGroup = value;
			}
		}


		/// <summary>
		/// Renders contents of the table.
		/// </summary>
		/// <param name="writer">HTMLWriter object.</param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Render col elements,
			// if col group provided.
			if(colGroup != null)
			{
				// The column group is written inside the table tag and before the rows, since col
				// elements must come ahead of the table body.
				colGroup.Render(writer);
			} 

			// Render table body.
			base.RenderContents(writer);
		}
	}

	/// <summary>
	/// Class to render col elements.
	/// </summary>
	internal class TableColGroup
	{		
		/// <summary>
		/// Array list of col elements.
		/// </summary>
		public ArrayList Cols
		{
			get
			{
				return cols;
			}
		}

		/// <summary>
		/// Renders contents of col group.
		/// </summary>
		/// <param name="writer">HTMLWriter object.</param>
		public void Render(HtmlTextWriter writer)
		{						
			// An empty list still writes an empty column group.
			writer.Write("<COLGROUP>");			
			
			// Every entry must be a TableColGroupCol; any other object in the list makes the loop
			// cast throw.
			foreach(TableColGroupCol col in Cols)
			{
				col.Render(writer);
			}

			writer.Write("</COLGROUP>");			
		}
		
		// Array list of col elements.
		private ArrayList cols = new ArrayList();
	}

	/// <summary>
	/// Represents a single col element.
	/// </summary>
	internal class TableColGroupCol
	{		
		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="width">Width of the col in pixels, or -1 for none.</param>
		public TableColGroupCol(int width)
		{
			this.width = width;			
		}

		/// <summary>
		/// Renders contents of col.
		/// </summary>
		/// <param name="writer">HTMLWriter object</param>
		public void Render(HtmlTextWriter writer)
		{						
			if(width != -1)
			{
				// Only -1 means no width, so any other value, even zero or negative, is written as
				// a pixel width; a width of 120 renders as <COL style="width:120px">.
				writer.Write("<COL style=\"width:{0}px\">", width.ToString());
			}
			else
			{
				writer.Write("<COL>");
			}
		}
		
		// Width of the col.
		private int width = -1;		
	}

	#endregion
}
