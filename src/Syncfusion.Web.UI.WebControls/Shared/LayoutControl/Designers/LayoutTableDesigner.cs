/*
 * Gives a LayoutTable design-time editing: it renders the control and registers one editable
 * region per cell, each carrying its cell as UserData. When the design surface reads a region, the
 * cell's child controls are persisted to markup. When it writes back, the markup is parsed into
 * controls that replace the cell's children. Exceptions in both directions are swallowed.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Web.UI.Design;


namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl.Designers
{
	/// <summary>
	/// LayoutDesigner
	/// </summary>
	internal class LayoutTableDesigner : ControlDesigner
	{
		/// <summary>
		/// See <see cref="ControlDesigner.GetDesignTimeHtml"/>.
		/// </summary>
		public override string GetDesignTimeHtml(DesignerRegionCollection regions)
		{
            string sDesignerHtml = GetDesignTimeHtml();
			// Regions are added row by row, left to right, so each region's position matches the
			// global index LayoutTableCell writes as its designer-region attribute; e.g. with
			// three cells in row 0, the second cell of row 1 is region 4.
			for (int rowIndex = 0; rowIndex < this.HostControl.Rows.Count; rowIndex ++)
			{
				LayoutTableRow row = this.HostControl.Rows[rowIndex];
				for (int colIndex = 0; colIndex < row.Cells.Count; colIndex ++)
				{
					LayoutTableCell cell = row.Cells[colIndex];
					CreateEditableRegion(regions, cell);
				}
			}
            return sDesignerHtml;
		}

		/// <summary>
		/// See <see cref="ControlDesigner.GetEditableDesignerRegionContent"/>.
		/// </summary>
		/// <param name="region">See <see cref="ControlDesigner.GetEditableDesignerRegionContent"/>.</param>
		/// <returns>See <see cref="ControlDesigner.GetEditableDesignerRegionContent"/>.</returns>
		public override string GetEditableDesignerRegionContent(EditableDesignerRegion region)
		{
			// Stays empty when the region holds no cell, or holds whatever was persisted before an
			// exception.
			string content = "";
			try
			{
				LayoutTableCell cell = region.UserData as LayoutTableCell;
				if (cell != null)
				{
					foreach(Control ctrl in cell.Controls)
					{
						content += ControlPersister.PersistControl(ctrl);
					}
				}
			}
			catch(Exception){}
			return content;
		}

		/// <summary>
		/// See <see cref="ControlDesigner.SetEditableDesignerRegionContent"/>.
		/// </summary>
		/// <param name="region">See <see cref="ControlDesigner.SetEditableDesignerRegionContent"/>.</param>
		/// <param name="content">See <see cref="ControlDesigner.SetEditableDesignerRegionContent"/>.</param>
		public override void SetEditableDesignerRegionContent(EditableDesignerRegion region, string content)
		{
			try
			{
				LayoutTableCell cell = region.UserData as LayoutTableCell;
				if (cell != null)
				{
					IServiceProvider provider = this.Component.Site;
					IDesignerHost host = (IDesignerHost) provider.GetService(typeof(IDesignerHost));
					// Parsing happens before Clear, so a parse exception leaves the cell's
					// existing children in place.
					Control[] controls = ControlParser.ParseControls(host, content);
					cell.Controls.Clear();
					foreach(Control ctrl in controls)
					{
						cell.Controls.Add(ctrl);
					}
				}
			}
			catch(Exception){}
		}
		/// <summary>
		/// Gets the Layout control 
		/// </summary>
		private LayoutTable HostControl
		{
			get
			{
				// Null when the designed component is not a LayoutTable.
				return this.Component as LayoutTable;
			}
		}

		private void CreateEditableRegion(DesignerRegionCollection regions, LayoutTableCell cell)
		{
			EditableDesignerRegion region = new EditableDesignerRegion(this, "Content");
			region.EnsureSize = true;
			// This is how the get and set content overrides find which cell a region edits.
			region.UserData = cell;
			regions.Add(region);
		}
	}



}
