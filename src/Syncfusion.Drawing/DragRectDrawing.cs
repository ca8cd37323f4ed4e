using System;
using System.Drawing;
using Syncfusion.Runtime.InteropServices;

namespace Syncfusion.Drawing
{
	/// <summary>
	/// Draws drag rectangles on the screen using a halftone pattern.
	/// </summary>
	public class DragRectDrawing
	{
		/// <summary>
		/// Drawing drag rect.
		/// </summary>
		/// <param name="rcdrag">Drag rectangle.</param>
		public static void DrawDragFBRectangle(Rectangle rcdrag) 
		{
			NativeMethods.GetDCExFlags dcFlags = (NativeMethods.GetDCExFlags.DCX_CACHE|
				NativeMethods.GetDCExFlags.DCX_CLIPSIBLINGS);
			// A null window handle gives a device context for the whole screen, so the rectangle
			// is drawn over all windows.
			IntPtr dc = NativeMethods.GetDCEx( IntPtr.Zero, IntPtr.Zero, dcFlags );
			IntPtr pOldBrush = IntPtr.Zero;
			IntPtr pBrush = IntPtr.Zero;
			pBrush = DragRectDrawing.CreateHalftoneHbrush();
			pOldBrush = NativeMethods.SelectObject( dc, pBrush );

			// PATINVERT XORs the pattern with the screen, so drawing the same rectangle twice
			// restores the pixels; call it once to show and once to erase.
			NativeMethods.PatBlt( dc, rcdrag.X, rcdrag.Y, rcdrag.Width, rcdrag.Height, 
				NativeMethods.TernaryRasterOperations.PATINVERT );

			// restore the dc to its initial state
			NativeMethods.SelectObject (dc, pOldBrush);
			// The brush is deleted only after the old one is selected back, since a brush still
			// selected in a device context should not be deleted.
			NativeMethods.DeleteObject(pBrush);
			NativeMethods.ReleaseDC(IntPtr.Zero, dc);

		}

		/// <summary>
		/// Gets halftone handler ot the brush.
		/// </summary>
		/// <returns>Halftone handler to the bushes.</returns>
		public static IntPtr CreateHalftoneHbrush()
		{


			// Now create the brush to use for pattern fill..
			// straight in bitmap format first.
			int i;
			short[] byteGray = new short[8];
		
			for (i = 0; i < 8; i++)
			{
				// Alternating rows are shifted by one bit, giving a checkerboard of every other
				// pixel.
				byteGray[i] = (short)(unchecked(0x5555) << (i & 0x01));
			}
			
			

			//create monochrom halftone pattern bitmap
			IntPtr hbm = NativeMethods.CreateBitmap(8,8,1,1,byteGray);


			NativeMethods.LOGBRUSH brush = new NativeMethods.LOGBRUSH();
			brush.lbColor = System.Drawing.ColorTranslator.ToWin32( Color.Black );
			//brush creation info
			brush.lbStyle = NativeMethods.BrushStyles.BS_PATTERN;
			brush.lbHatch = hbm;


			//create a brush using the halftone pattern bitmap
			IntPtr hbr= NativeMethods.CreateBrushIndirect( ref brush );
			// The pattern brush keeps its own copy of the bitmap, so the bitmap can be freed here.
			NativeMethods.DeleteObject( hbm );

			// The caller owns the returned brush and must delete it.
			return hbr;

		}


	}

}
