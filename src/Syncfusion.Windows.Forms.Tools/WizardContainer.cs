using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.Drawing;
using Syncfusion.Windows.Forms.Tools.WizardControlHelpers;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// This is the class to contain buttons along the right wizard.
	/// </summary>
	[ToolboxItem(false),Designer(typeof(WizardContainerDesigner))]
	public class WizardContainer : Panel
	{
		/// <summary>
		/// Initializes a new instance of the WizardContainer class.
		/// </summary>
		public WizardContainer()
		{
			// ResizeRedraw repaints the whole panel on resize, so the right and bottom border
			// lines move with the new size instead of leaving stale lines behind.
			this.SetStyle(ControlStyles.ResizeRedraw,true);
		}

		/// <summary>
		/// Raises the paint event
		/// </summary>
		/// <param name="e">paint event args.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// Borders are drawn only when the parent is a WizardControl with visual styles on; any
			// other parent, or styles off, leaves the plain panel.
			if(this.Parent is WizardControl && (((WizardControl)this.Parent)).IsVisualStyleEnabled)
			{
				if(this.Enabled)
				{
					// Width-1 and Height-1 keep the lines on the last visible pixel row and
					// column; a line at Width or Height would fall outside the client area.
					e.Graphics.DrawLine(new Pen(((WizardControl)this.Parent).ThemeStyle.BorderColor),new Point(this.ClientRectangle.Left,this.ClientRectangle.Height-1),new Point(this.ClientRectangle.Width-1,this.ClientRectangle.Height-1));
					// No top edge is drawn, only left, right and bottom.
					e.Graphics.DrawLine(new Pen(((WizardControl)this.Parent).ThemeStyle.BorderColor),new Point(this.ClientRectangle.Left,0),new Point(this.ClientRectangle.Left,this.ClientRectangle.Height-1));
					e.Graphics.DrawLine(new Pen(((WizardControl)this.Parent).ThemeStyle.BorderColor),new Point(this.ClientRectangle.Width-1,0),new Point(this.ClientRectangle.Width-1,this.ClientRectangle.Height-1));
				}
				else
				{
					// Same three edges as the enabled case, using the theme's disabled border
					// colour.
					e.Graphics.DrawLine(new Pen(((WizardControl)this.Parent).ThemeStyle.DisabledBorderColor),new Point(this.ClientRectangle.Left,this.ClientRectangle.Height-1),new Point(this.ClientRectangle.Width-1,this.ClientRectangle.Height-1));
					e.Graphics.DrawLine(new Pen(((WizardControl)this.Parent).ThemeStyle.DisabledBorderColor),new Point(this.ClientRectangle.Left,0),new Point(this.ClientRectangle.Left,this.ClientRectangle.Height-1));
					e.Graphics.DrawLine(new Pen(((WizardControl)this.Parent).ThemeStyle.DisabledBorderColor),new Point(this.ClientRectangle.Width-1,0),new Point(this.ClientRectangle.Width-1,this.ClientRectangle.Height-1));
				}
			}
		}
	}

	/// <summary>
	/// Provides data for the Wizard's PageSelected events.
	/// </summary>
	public class WizardPageSelectEventArgs : EventArgs 
	{
		private WizardPage page;

		/// <summary>
		/// Gets the wizard page that the SelectedPage will be set to
		/// </summary>
		public WizardPage Page
		{
			get
			{
				return page;
			}
			set
			{
				// The setter lets a handler replace the page that will be selected.
				page = value;
			}
		}

		/// <summary>
		/// Initializes the WizardpageSelectEventArgs with the specified WizardPage
		/// </summary>
		/// <param name="page">the wizard page associated with the event</param>
		public WizardPageSelectEventArgs(WizardPage page)
		{
			this.page = page;
		}
	}
}
