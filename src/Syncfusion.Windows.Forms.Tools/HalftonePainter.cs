using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Syncfusion.Runtime.InteropServices;

namespace Syncfusion.Windows.Forms.Tools
{
	//Specifies Halftone painter.
	public sealed class HalftonePainter
	{
		public HalftonePainter()
		{
		}

		
		private enum DeviceCaps
		{
			LOGPIXELSX    = 88,   /* Logical pixels/inch in X                 */
			HORZRES       = 8,
			DESKTOPHORZRES = 118,			
		}
		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hdc, // handle to DC
     DeviceCaps nIndex // index of capability
   );
		private static IntPtr CreateHalftoneHBRUSH()
		{
			short[] grayPattern = new short[8];
			for(int i = 0; i < 8; i++)
				grayPattern[i] = (short)(0x5555 << (i & 0x1));
			// This is a monochrome 8x8 bitmap, and each row takes one 16-bit word of the array.
			IntPtr BlackBitmap = NativeMethods.CreateBitmap(8, 8, 1, 1, grayPattern);

			NativeMethods.LOGBRUSH logBrush = new NativeMethods.LOGBRUSH();
			logBrush.lbColor = ColorTranslator.ToWin32(Color.Black);
			// Style 3 is BS_PATTERN, so lbHatch is read as the pattern bitmap.
			logBrush.lbStyle = NativeMethods.BrushStyles.BS_PATTERN;
			logBrush.lbHatch = BlackBitmap;
			IntPtr patternBrush = NativeMethods.CreateBrushIndirect(ref logBrush);
			NativeMethods.DeleteObject( BlackBitmap);   // always delete;
			
			return patternBrush;
		}

		/// <summary>
		/// Draws a 'fake' rubber band 
		/// </summary>
		/// <param name="ctrl">Split container to draw band for</param>
		/// <param name="rectangle">Rectangle which represents splitter when dragging is 
		/// taking place</param>
		public static void DrawRectangle( Control ctrl, Rectangle rectangle)
		{
			int factor = GetScaleFactor();
			Graphics gs = ctrl.CreateGraphics();
			// PATINVERT XORs the gray brush onto the window, so drawing the same rectangle a
			// second time erases it. In the horizontal case the bar spans the full control height.
			if((ctrl as SplitContainerAdv).Orientation==Orientation.Horizontal)
			{
				IntPtr hdc = NativeMethods.GetWindowDC(ctrl.Handle);
				//Create a gray brush by calling function to make halftone bitmap and brush,and select into the DC
				IntPtr GraybrushHandle = CreateHalftoneHBRUSH();
				IntPtr PreviousbrushHandle = NativeMethods.SelectObject(hdc, GraybrushHandle);
			
				//Convert Given Rectangle location 
				Point ptTopLeft = ctrl.PointToClient( new Point( rectangle.X, rectangle.Location.Y ) );
				ctrl.RectangleToScreen(rectangle);

				//Draw a rectangle
				NativeMethods.PatBlt(hdc, ptTopLeft.X,
				ptTopLeft.Y,
				rectangle.Width,
				ctrl.Height,
				NativeMethods.PATINVERT);
               

				//Drawing Completed, So select the old object back, and free up GDI resources
				NativeMethods.SelectObject(hdc, PreviousbrushHandle);
				// The brush is deleted only after the old brush is selected back in, so the DC
				// never holds a deleted object.
				NativeMethods.DeleteObject(GraybrushHandle);
				NativeMethods.ReleaseDC(IntPtr.Zero, hdc);
			}
			else
			{
				IntPtr hdc = NativeMethods.GetWindowDC(ctrl.Handle);
				//Create a gray brush by calling function to make halftone bitmap and brush,and select into the DC
				IntPtr GraybrushHandle = CreateHalftoneHBRUSH();
				IntPtr PreviousbrushHandle = NativeMethods.SelectObject(hdc, GraybrushHandle);
			
				//Convert Given Rectangle location 
				Point ptTopLeft= ctrl.PointToClient( new Point( rectangle.X, rectangle.Y ) );
				ctrl.RectangleToScreen(rectangle);

				//Draw a rectangle
				NativeMethods.PatBlt(hdc, ptTopLeft.X,
				ptTopLeft.Y,
				rectangle.Width,
				rectangle.Height,
				NativeMethods.PATINVERT);
               
				//Drawing Completed, So select the old object back, and free up GDI resources
				NativeMethods.SelectObject(hdc, PreviousbrushHandle);
				NativeMethods.DeleteObject(GraybrushHandle);
				NativeMethods.ReleaseDC(IntPtr.Zero, hdc);
			}
			}
		
		public static int GetScaleFactor()
		{
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
			{
				IntPtr desktop = g.GetHdc();
				int logicalScreenHeight = GetDeviceCaps(desktop,DeviceCaps.HORZRES);
				int physicalScreenHeight = GetDeviceCaps(desktop,
					DeviceCaps.DESKTOPHORZRES);				
				g.ReleaseHdc(desktop);
				// The ratio of device to logical width is scaled to the 96 baseline. For example,
				// 2880 over 1920 gives 96 * 2880 / 1920 = 144.
				return (int)(96f * physicalScreenHeight / logicalScreenHeight);
			}
		}
	}
}
