/*
 * Renders an HTML table whose contents begin with an optional COLGROUP element, so column widths
 * are declared before any rows. TableWithColGroups writes its TableColGroup ahead of the base
 * contents. That group writes one COL for each entry in its Cols list, in list order. Each
 * TableColGroupCol writes either a pixel width or a bare COL when its width is -1.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools  
{
	[ToolboxItem(false)]
    internal class TableWithColGroups: Table 
	{
		private TableColGroup colGroup = null;
        private SchedulerControl SchedulerControl;
        public TableWithColGroups(SchedulerControl SchedulerControl) : base()
        {
            this.SchedulerControl = SchedulerControl;
            this.Style.Add("overflow", "hidden");
            // With fixed table layout, the browser takes column widths from the COL elements
            // rather than from cell content.
            this.Style.Add("table-layout", "fixed");
        }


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

		protected override void RenderContents(HtmlTextWriter writer)
		{
			//render the colgroup before the content, otherwise the section will published bye the browser
			if(colGroup != null)
			{
				colGroup.Render(writer);
			}
			base.RenderContents(writer);
		}



	}


	//TableColGroup
	internal class TableColGroup
	{
		private ArrayList cols = new ArrayList();

		public TableColGroup()
		{
		}

		public ArrayList Cols
		{
			get
			{ 
				return cols;
			}
		}

		public void Render(HtmlTextWriter writer)
		{
			//render the colgroup
			// example: <COLGROUP><COL style="width:100px"><COL undefined><COL style="width:100px"></COLGROUP>
			writer.Write("<COLGROUP>");
			// The foreach casts each entry, so Cols must hold only TableColGroupCol objects or
			// rendering throws.
			foreach(TableColGroupCol col in this.Cols)
			{
				col.Render(writer);
			}
			writer.Write("</COLGROUP>");
		}

	}

	internal class TableColGroupCol
	{
		private int width = -1;

		public TableColGroupCol(int width)
		{
			this.width = width;
		}

		public void Render(HtmlTextWriter writer)
		{
			// -1 is the unset marker, so new TableColGroupCol(100) writes <COL
			// style="width:100px">, while a width of -1 writes <COL>.
			if(width != -1)
			{
				writer.Write("<COL style=\"width:{0}px\">", width.ToString());
			}
			else
			{
				writer.Write("<COL>");
			}
		}
	}


}
