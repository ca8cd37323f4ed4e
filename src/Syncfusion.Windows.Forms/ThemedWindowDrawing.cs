using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Drawing;


namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedWindowDrawing.
	/// </summary>
	#region ThemedWindowDrawing
	public class ThemedWindowDrawing : ThemedControlDrawing, INonClientPaintingSupport
	{
		#region Constructors
		/// <summary>
		/// Initializes the new instance of the ThemedWindowDrawing.
		/// </summary>
		public ThemedWindowDrawing():base("WINDOW")
		{
		}
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="owner"></param>
		public ThemedWindowDrawing(IComponent owner):base("WINDOW",owner)
		{
		}
		#endregion
		#region Methods
		/// <summary>
        /// Disposes the Resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // cachedRgn is a GDI region owned by this instance. It must be deleted here or the
            // handle leaks.
            if (cachedRgn != System.IntPtr.Zero)
            {
                NativeMethods.DeleteObject(cachedRgn);
                cachedRgn = System.IntPtr.Zero;
            }

            base.Dispose(disposing);
        }

        private IntPtr cachedRgn = System.IntPtr.Zero;
		/// <summary>
		/// Draws the Themed border color for a control.
		/// </summary>
		/// <param name="control">The control which should be given themed border.</param>
		/// <param name="msg">Window Message to determine the drawing action.</param>
		public void DrawThemedBorderColor(Control control, ref Message msg)
		{
            // Releases the region from the previous call before replacing it, so at most one
            // region is held at a time.
            if (cachedRgn != System.IntPtr.Zero)
            {
                NativeMethods.DeleteObject(cachedRgn);
                cachedRgn = IntPtr.Zero;
            }

            // Only windows with WS_BORDER are painted, and only while a theme is active. Otherwise
            // cachedRgn stays zero.
            if ((NativeMethods.GetWindowLong(msg.HWnd, NativeConstants.GWL_STYLE) & NativeConstants.WS_BORDER) != 0 && XPThemes.IsThemedOS && XPThemes.IsThemeActive)
            {
                cachedRgn = DrawingUtils.NCPaintHelper(control,this,ref msg);
            }
		}
		#endregion

        #region INonClientPaintingSupport Members
        IntPtr INonClientPaintingSupport.NonClientPaint(PaintEventArgs e, Rectangle displayRect, Rectangle windowRectInScreen)
        {
            Graphics g = e.Graphics;
            Rectangle rect = displayRect;            
            using (Pen p = new Pen(GetThemeSysColor(3801)))
            {
                g.DrawLine(p, rect.Location, new Point(rect.Right, rect.Y));
                g.DrawLine(p, rect.Location, new Point(rect.X, rect.Height));
                g.DrawLine(p, new Point(rect.X, rect.Height - 1), new Point(rect.Right - 1, rect.Height - 1));
                g.DrawLine(p, new Point(rect.Right - 1, rect.Y), new Point(rect.Right - 1, rect.Height - 1));
            }
            // The region is the window rectangle shrunk by one pixel on each side, so
            // (100,50)-(400,300) becomes (101,51)-(399,299). It is a new GDI object that must be
            // deleted after use.
            return NativeMethods.CreateRectRgn(windowRectInScreen.Left + 1, windowRectInScreen.Top + 1, windowRectInScreen.Right - 1, windowRectInScreen.Bottom - 1);
        }

        #endregion

    }
	#endregion
}
