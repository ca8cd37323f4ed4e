/*
 * Designer for a scrollable page that accepts only a TabBarSplitterControlDesigner as parent,
 * removes sizing when the page sits in a TabBarSplitterControl, and draws a dashed outline as an
 * adornment. The outline is lightened from dark back colours and darkened from light ones so it
 * stays visible.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for TabBarPageDesigner.
	/// </summary>
	public class TabBarPageDesigner : ScrollableControlDesigner
	{
		public override bool CanBeParentedTo(IDesigner parentDesigner)
		{
			return (parentDesigner is Syncfusion.Windows.Forms.TabBarSplitterControlDesigner);
		}

		public override SelectionRules SelectionRules
		{
			get
			{
				SelectionRules selectionRules = base.SelectionRules;

				if (this.Control.Parent is TabBarSplitterControl)
				{
					// Removes all sizing grips so the page cannot be resized in the designer.
					selectionRules &= ~SelectionRules.AllSizeable;
				}

				return selectionRules;
			}
		}

		private void DrawBorder(System.Drawing.Graphics graphics)
		{
			Control ctrl = (Control)this.Component;
			Rectangle rc = ctrl.ClientRectangle;

			//color contrast for dotted border
			Color cl = ctrl.BackColor;
			Color color;
			// test parent color, if backcolor close to black we use light color:
			if (cl.GetBrightness() < 0.5)
				color = ControlPaint.Light(ctrl.BackColor);
			else 
				color = ControlPaint.Dark(ctrl.BackColor);

			Pen br = new Pen(color);
			br.DashStyle = DashStyle.Dash;

			// Pulls in the right and bottom edges, since DrawRectangle covers Width+1 by Height+1
			// pixels and would clip them.
			rc.Width = rc.Width - 1;
			rc.Height = rc.Height - 1;
			graphics.DrawRectangle(br, rc);
			br.Dispose();
		}


		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			DrawBorder(pe.Graphics);
			base.OnPaintAdornments (pe);
		}
	}
}
