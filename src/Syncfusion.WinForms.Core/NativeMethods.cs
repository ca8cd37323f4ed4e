/*
 * Declares the Win32 user32, gdi32, kernel32 and msimg32 calls used for painting and window
 * messages, and the sequential-layout structures passed to them. Colours cross the boundary as
 * COLORREF ints built by RGB. Rectangles cross as RECT values built from left, top, width and
 * height. Gradients are passed as TRIVERTEX arrays indexed by GRADIENT_RECT pairs.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Syncfusion.WinForms.Core
{
	/// <summary>
	/// The GDI and window entry points used by the painters (BrushPainter, TextPainter) and the
	/// rich text and title bar drawing.
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		internal static extern bool GetWindowRect(IntPtr hWnd, ref NativePaint.RECT lpRect);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern int DrawText(IntPtr hDC, string lpString, int nCount, ref NativePaint.RECT lpRect, int uFormat);

		[DllImport("user32.dll")]
		internal static extern int FillRect(IntPtr hDC, ref NativePaint.RECT lprc, IntPtr hbr);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr LoadLibrary(string lpFileName);

		/// <summary>
		/// Releases a brush, pen or region made by the Create calls here. An object still selected
		/// into a DC should first be swapped out with SelectObject, which returns the object
		/// selected before it.
		/// </summary>
		[DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

		[DllImport("gdi32.dll")]
		internal static extern int SetBkMode(IntPtr hdc, int mode);

		[DllImport("gdi32.dll")]
		internal static extern int SetTextColor(IntPtr hdc, int color);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateSolidBrush(int color);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateBrushIndirect(ref NativePaint.LOGBRUSH plbrush);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreatePen(int iStyle, int cWidth, int color);

		[DllImport("gdi32.dll")]
		internal static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr lppt);

		[DllImport("gdi32.dll")]
		internal static extern bool LineTo(IntPtr hdc, int x, int y);

		/// <summary>
		/// Bound to GDI's Rectangle export under another name. It outlines with the DC's current
		/// pen and fills with its current brush, and it takes right and bottom as coordinates
		/// rather than sizes.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint = "Rectangle")]
		internal static extern bool RectangleCE(IntPtr hdc, int left, int top, int right, int bottom);

		[DllImport("gdi32.dll")]
		internal static extern bool FillRgn(IntPtr hdc, IntPtr hrgn, IntPtr hbr);

		[DllImport("msimg32.dll")]
		internal static extern bool GradientFill(IntPtr hdc, NativePaint.TRIVERTEX[] pVertex, uint nVertex, NativePaint.GRADIENT_RECT[] pMesh, uint nMesh, NativePaint.GRADIENT_FILL ulMode);
	}

	/// <summary>
	/// The structures of the GDI calls in <see cref="NativeMethods"/>.
	/// </summary>
	internal static class NativePaint
	{
		/// <summary>
		/// Sequential layout keeps the fields in the order the native RECT expects; reordering them
		/// would corrupt every call that passes one.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;

			public RECT(Rectangle rect)
				: this(rect.X, rect.Y, rect.Width, rect.Height)
			{
			}

			/// <summary>
			/// Turns a size into edges: x 10 with width 30 gives Left 10 and Right 40, so Width
			/// reads back 30.
			/// </summary>
			public RECT(int x, int y, int width, int height)
			{
				Left = x;
				Top = y;
				Right = x + width;
				Bottom = y + height;
			}

			/// <summary>The width of the rectangle (right less left).</summary>
			public int Width
			{
				get { return Right - Left; }
			}

			/// <summary>The height of the rectangle (bottom less top).</summary>
			public int Height
			{
				get { return Bottom - Top; }
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct CHARRANGE
		{
			public int MinRange;
			public int MaxRange;
		}

		/// <summary>
		/// The page and range of an EM_FORMATRANGE request to a rich edit control.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct FORMATRANGE
		{
			public IntPtr Hdc;
			public IntPtr TargetHdc;
			public RECT Rect;
			public RECT WholeRect;
			public CHARRANGE CharRange;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct LOGBRUSH
		{
			public int LogBrushStyle;
			public int LogBrushColor;
			public IntPtr LogBrushHatch;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct TRIVERTEX
		{
			public int X;
			public int Y;
			public ushort Red;
			public ushort Green;
			public ushort Blue;
			public ushort Alpha;

			/// <summary>
			/// GDI colour channels are 16 bits wide, so each byte is moved into the high byte: 255
			/// becomes 0xFF00 and 0 stays 0.
			/// </summary>
			public TRIVERTEX(int x, int y, byte red, byte green, byte blue, byte alpha)
			{
				X = x;
				Y = y;
				Red = (ushort)(red << 8);
				Green = (ushort)(green << 8);
				Blue = (ushort)(blue << 8);
				Alpha = (ushort)(alpha << 8);
			}
		}

		/// <summary>
		/// UpperLeft and LowerRight are indexes into the TRIVERTEX array handed to GradientFill,
		/// not coordinates.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct GRADIENT_RECT
		{
			public uint UpperLeft;
			public uint LowerRight;

			public GRADIENT_RECT(uint upperLeft, uint lowerRight)
			{
				UpperLeft = upperLeft;
				LowerRight = lowerRight;
			}
		}

		/// <summary>
		/// RECT_H blends left to right between the two vertices, and RECT_V blends top to bottom.
		/// </summary>
		internal enum GRADIENT_FILL : uint
		{
			RECT_H = 0,
			RECT_V = 1
		}

		/// <summary>
		/// A colour as a Windows COLORREF (red in the low byte).
		/// </summary>
		internal struct RGB
		{
			private readonly int value;

			public RGB(Color color)
			{
				// Blue takes bits 16 to 23 and alpha is dropped: R 1, G 2, B 3 packs to 0x030201,
				// the form SetTextColor and CreateSolidBrush expect.
				value = color.R | (color.G << 8) | (color.B << 16);
			}

			public int ToInt32()
			{
				return value;
			}
		}
	}
}
