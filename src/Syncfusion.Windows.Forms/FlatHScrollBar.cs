using System.Drawing;
using System.Windows.Forms;

using Graphics = System.Drawing.Graphics;

using System.ComponentModel;
using System.Security.Permissions;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Horizontal <see cref="FlatScrollBar"/> whose height is kept at the system scroll bar height.
	/// </summary>
	[ToolboxItem(false)]
	public class FlatHScrollBar : FlatScrollBar
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="FlatHScrollBar"/> class.
		/// </summary>
	    public FlatHScrollBar()
		{
			// Starts one pixel taller than the system scroll bar, the same height SetBoundsCore
			// enforces.
			this.Size = new Size(75, System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight + 1);
		}

		protected override CreateParams CreateParams
		{
			[SecurityPermission (SecurityAction.LinkDemand, UnmanagedCode=true)]
			get
			{
				CreateParams p = base.CreateParams;
				p.ClassName = null;
				p.Style|= 0x100000; // WS_HSCROLL: horizontal scroll bar
	
			return p;
			}
		}

		protected override void SetBoundsCore(int x,int y, int width, int height, System.Windows.Forms.BoundsSpecified specified)

		{
			int cx = System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
			// Heights up to the system height become one pixel taller and the top moves up one:
			// system 17 gives height 18 at y-1. Taller heights pass through unchanged.
			if (height <= cx)
				base.SetBoundsCore(x, y-1, width, cx +1, specified);
			else
				base.SetBoundsCore(x, y, width, height, specified);
		}
	}
}
