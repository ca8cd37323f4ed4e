using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Represents a flat vertical scroll bar.
	/// </summary>
	[ToolboxItem(false)]
	public class FlatVScrollBar : FlatScrollBar
	{
		#region Constructor and Destructor

		/// <summary>
		/// Initializes a new instanse of the <see cref="FlatVScrollBar"/> class.
		/// </summary>
		public FlatVScrollBar() 
		{
            //Set the flat vertical scrollbar's width equals to the system vertical scrollbar's width
            this.Size = new Size(SystemInformation.VerticalScrollBarWidth + 1, 80);
            // The base class reads this field to treat the control as vertical.
            scrollBarType = FlatScrollBarType.Vertical;
		}

		#endregion

		#region Overrided Methods
		
		/// <summary>
		/// Gets the creation params.
		/// </summary>
		/// <returns>A <see cref="T:System.Windows.Forms.CreateParams"></see> that contains the required creation parameters when the handle to the control is created.</returns>
		protected override CreateParams CreateParams
		{
            [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)]
			get
			{
				CreateParams cp = base.CreateParams;
				// Clearing the class name keeps the base parameters from creating a predefined
				// window class for this control.
				cp.ClassName = null;
				// WS_VSCROLL asks the native window for a vertical scroll bar style on top of
				// whatever the base class sets.
				cp.Style |= (int)WindowStyle.WS_VSCROLL;
				return cp;
			}
		}

		/// <summary>
		/// This portion of control's bounds is left out because of Microsoft known issue which always draws
		/// the standard scrollbar control of the specified width as the system width, while you specify 
		/// other width values.
		/// So we fix this issue by skipping the width specified and draw as the te system width.
		/// </summary>
		/// <param name="x">The new <see cref="P:System.Windows.Forms.Control.Left"></see> property value of the control.</param>
		/// <param name="y">The new <see cref="P:System.Windows.Forms.Control.Top"></see> property value of the control.</param>
		/// <param name="width">The new <see cref="P:System.Windows.Forms.Control.Width"></see> property value of the control.</param>
		/// <param name="height">The new <see cref="P:System.Windows.Forms.Control.Height"></see> property value of the control.</param>
		/// <param name="specified">A bitwise combination of the <see cref="T:System.Windows.Forms.BoundsSpecified"></see> values.</param>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
            int w = SystemInformation.VerticalScrollBarWidth;
            // Snapping applies when any one of the three theme checks is false. With themes fully
            // active, the requested bounds are always kept.
            if(!XPThemes.IsThemedOS || !XPThemes.IsThemeActive || !XPThemes.IsAppThemed)
            {
                // Widths wider than the system width are passed through unchanged even without
                // themes, so only narrower or equal requests are snapped.
                if (width <= w)
                {
                    // Without themes, any requested width up to the system width becomes system
                    // width plus one, with the left edge moved one pixel left. For example, with a
                    // system width of 17 and a request at x = 10, width 12, the bounds become x =
                    // 9, width 18.
                    base.SetBoundsCore(x - 1, y, w + 1, height, specified);
                    return;
                }
            }
			base.SetBoundsCore(x, y, width, height, specified);
		}
		#endregion
		#region RightToLeft
		/// <summary>
		/// Gets or sets a value indicating whether control's elements are 
		/// aligned to support locales using right-to-left fonts.
		/// </summary>
		/// <value>
		/// <see cref="P:System.Windows.Forms.Control.RightToLeft"></see> of the control is 
		/// always returns <see cref="P:System.Windows.Forms.RightToLeft.No"></see>.
		/// </value>
		[
		Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)        
		]
		public override RightToLeft RightToLeft
		{
			get
			{
				return RightToLeft.No;
			}
			// Assignments are ignored, so the getter always reports RightToLeft.No.
			set
			{
			}
		}
		#endregion //RightToLeft 
	}
}
