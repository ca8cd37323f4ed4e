/*
 * Holds Win32 message, hit-test, style and flag constants, structures laid out sequentially to
 * match their native forms, helpers that split a message parameter into words, and P/Invoke entry
 * points in user32, gdi32 and dwmapi. It keeps no state. Callers must pair every handle they
 * obtain with its release: GetWindowDC or GetDCEx with ReleaseDC, CreateCompatibleDC with
 * DeleteDC, and created bitmaps, brushes and regions with DeleteObject.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Syncfusion.Runtime.InteropServices
{
	/// <summary>
	/// The Windows API entry points, messages and structures the controls use for non-client
	/// painting, regions, window styles and GDI drawing.
	/// </summary>
	public static partial class NativeMethods
	{
		#region Messages

		/// <summary>
		/// These are the window message numbers seen in a window procedure; the WM_NC messages
		/// concern the frame, caption and borders outside the client area.
		/// </summary>
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_SETTEXT = 0x000C;
		public const int WM_SETCURSOR = 0x0020;
		public const int WM_GETMINMAXINFO = 0x0024;
		public const int WM_WINDOWPOSCHANGING = 0x0046;
		public const int WM_WINDOWPOSCHANGED = 0x0047;
		public const int WM_CONTEXTMENU = 0x007B;
		public const int WM_SETICON = 0x0080;
		public const int WM_NCCALCSIZE = 0x0083;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_NCPAINT = 0x0085;
		public const int WM_NCACTIVATE = 0x0086;
		public const int WM_NCMOUSEMOVE = 0x00A0;
		public const int WM_NCLBUTTONDOWN = 0x00A1;
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_CAPTURECHANGED = 0x0215;
		public const int WM_MDIGETACTIVE = 0x0229;
		public const int WM_NCMOUSELEAVE = 0x02A2;

		#endregion

		#region Hit-test codes, system commands, styles

		/// <summary>
		/// These are the values a WM_NCHITTEST handler returns to name the part of the window under
		/// the cursor; HTLEFT through HTBOTTOMRIGHT are the resize edges and corners.
		/// </summary>
		public const int HTNOWHERE = 0;
		public const int HTCAPTION = 2;
		public const int HTSYSMENU = 3;
		public const int HTMINBUTTON = 8;
		public const int HTMAXBUTTON = 9;
		public const int HTLEFT = 10;
		public const int HTRIGHT = 11;
		public const int HTTOP = 12;
		public const int HTTOPLEFT = 13;
		public const int HTTOPRIGHT = 14;
		public const int HTBOTTOM = 15;
		public const int HTBOTTOMLEFT = 16;
		public const int HTBOTTOMRIGHT = 17;
		public const int HTCLOSE = 20;
		public const int HTHELP = 21;

		/// <summary>
		/// These are system command identifiers carried in the wParam of WM_SYSCOMMAND.
		/// </summary>
		public const int SC_SIZE = 0xF000;
		public const int SC_MOVE = 0xF010;
		public const int SC_CONTEXTHELP = 0xF180;

		/// <summary>
		/// These are style bits read through GetWindowLong with GWL_STYLE. WS_EX_LAYOUTRTL is an
		/// extended style and is read with GWL_EXSTYLE instead.
		/// </summary>
		public const int WS_MAXIMIZE = 0x01000000;
		public const int WS_MINIMIZE = 0x20000000;
		public const int WS_VISIBLE = 0x10000000;
		public const int WS_CAPTION = 0x00C00000;
		public const int WS_SIZEBOX = 0x00040000;
		public const int WS_EX_LAYOUTRTL = 0x00400000;

		/// <summary>
		/// These are TRACKMOUSEEVENT flags; with TME_NONCLIENT added to TME_LEAVE, leaving the
		/// frame is reported as WM_NCMOUSELEAVE.
		/// </summary>
		public const int TME_LEAVE = 0x00000002;
		public const int TME_NONCLIENT = 0x00000010;

		/// <summary>
		/// These are RedrawWindow flags; RDW_FRAME makes the invalidation include the frame, which
		/// then receives WM_NCPAINT.
		/// </summary>
		public const int RDW_INVALIDATE = 0x0001;
		public const int RDW_FRAME = 0x0400;

		/// <summary>
		/// This SystemParametersInfo action fills a NONCLIENTMETRICS structure.
		/// </summary>
		public const int SPI_GETNONCLIENTMETRICS = 0x0029;

		// Visual style parts and states (combo box drop-down button, edit text).
		public const int CP_DROPDOWNBUTTON = 1;
		public const int CBXS_NORMAL = 1;
		public const int CBXS_HOT = 2;
		public const int CBXS_PRESSED = 3;
		public const int CBXS_DISABLED = 4;
		public const int EP_EDITTEXT = 1;
		public const int ETS_NORMAL = 1;
		public const int ETS_DISABLED = 4;

		/// <summary>
		/// These are the indexes for GetWindowLong and SetWindowLong; the negative values select
		/// the window's system data rather than extra bytes.
		/// </summary>
		public enum WindowLongFlags
		{
			GWL_EXSTYLE = -20,
			GWL_HINSTANCE = -6,
			GWL_HWNDPARENT = -8,
			GWL_ID = -12,
			GWL_STYLE = -16,
			GWL_USERDATA = -21,
			GWL_WNDPROC = -4
		}

		/// <summary>
		/// These are GetDCEx flags. DCX_WINDOW returns a DC for the whole window including its
		/// frame, and DCX_INTERSECTRGN and DCX_EXCLUDERGN clip by the region passed as hrgnClip.
		/// </summary>
		[Flags]
		public enum GetDCExFlags
		{
			DCX_WINDOW = 0x00000001,
			DCX_CACHE = 0x00000002,
			DCX_NORESETATTRS = 0x00000004,
			DCX_CLIPCHILDREN = 0x00000008,
			DCX_CLIPSIBLINGS = 0x00000010,
			DCX_PARENTCLIP = 0x00000020,
			DCX_EXCLUDERGN = 0x00000040,
			DCX_INTERSECTRGN = 0x00000080,
			DCX_LOCKWINDOWUPDATE = 0x00000400,
			DCX_VALIDATE = 0x00200000
		}

		/// <summary>
		/// The outer and inner bits combine: EDGE_RAISED is 0x0001 | 0x0004 = 0x0005, the same as
		/// BDR_RAISED.
		/// </summary>
		[Flags]
		public enum DrawEdgeBorder
		{
			BDR_RAISEDOUTER = 0x0001,
			BDR_SUNKENOUTER = 0x0002,
			BDR_RAISEDINNER = 0x0004,
			BDR_SUNKENINNER = 0x0008,
			BDR_OUTER = 0x0003,
			BDR_INNER = 0x000C,
			BDR_RAISED = 0x0005,
			BDR_SUNKEN = 0x000A,
			EDGE_RAISED = BDR_RAISEDOUTER | BDR_RAISEDINNER,
			EDGE_SUNKEN = BDR_SUNKENOUTER | BDR_SUNKENINNER,
			EDGE_ETCHED = BDR_SUNKENOUTER | BDR_RAISEDINNER,
			EDGE_BUMP = BDR_RAISEDOUTER | BDR_SUNKENINNER
		}

		/// <summary>
		/// BF_RECT is 1 | 2 | 4 | 8 = 0x000F, which draws all four sides.
		/// </summary>
		[Flags]
		public enum DrawEdgeFlags
		{
			BF_LEFT = 0x0001,
			BF_TOP = 0x0002,
			BF_RIGHT = 0x0004,
			BF_BOTTOM = 0x0008,
			BF_RECT = BF_LEFT | BF_TOP | BF_RIGHT | BF_BOTTOM,
			BF_ALL = BF_RECT,
			BF_SOFT = 0x1000,
			BF_FLAT = 0x4000,
			BF_MONO = 0x8000
		}

		/// <summary>
		/// The raster operation that inverts the destination under the brush's pattern.
		/// </summary>
		public const TernaryRasterOperations PATINVERT = TernaryRasterOperations.PATINVERT;

		/// <summary>
		/// These are raster operation codes for PatBlt. BitBlt takes its rop as an int, so a value
		/// from this enum must be cast when passed to it.
		/// </summary>
		public enum TernaryRasterOperations
		{
			SRCCOPY = 0x00CC0020,
			SRCPAINT = 0x00EE0086,
			SRCAND = 0x008800C6,
			SRCINVERT = 0x00660046,
			PATCOPY = 0x00F00021,
			PATINVERT = 0x005A0049,
			DSTINVERT = 0x00550009,
			BLACKNESS = 0x00000042,
			WHITENESS = 0x00FF0062
		}

		/// <summary>
		/// These are CombineRgn modes; the destination region must already exist, for example one
		/// made by CreateRectRgn.
		/// </summary>
		public enum CombineRgnStyles
		{
			RGN_AND = 1,
			RGN_OR = 2,
			RGN_XOR = 3,
			RGN_DIFF = 4,
			RGN_COPY = 5
		}

		public enum BrushStyles
		{
			BS_SOLID = 0,
			BS_NULL = 1,
			BS_HATCHED = 2,
			BS_PATTERN = 3,
			BS_INDEXED = 4,
			BS_DIBPATTERN = 5,
			BS_DIBPATTERNPT = 6,
			BS_PATTERN8X8 = 7,
			BS_DIBPATTERN8X8 = 8
		}

		/// <summary>
		/// These are the attribute ids for DwmSetWindowAttribute; the corner preference is passed
		/// by reference with a size of 4 bytes, one int.
		/// </summary>
		public enum DWMWINDOWATTRIBUTE
		{
			DWMWA_NCRENDERING_POLICY = 2,
			DWMWA_WINDOW_CORNER_PREFERENCE = 33
		}

		public enum DWM_WINDOW_CORNER_PREFERENCE
		{
			DWMWCP_DEFAULT = 0,
			DWMWCP_DONOTROUND = 1,
			DWMWCP_ROUND = 2,
			DWMWCP_ROUNDSMALL = 3
		}

		#endregion

		#region Structures

		/// <summary>
		/// The structure stores edges, not a size. Width and Height are derived from them: RECT(10,
		/// 20, 110, 70) gives Width 100 and Height 50.
		/// </summary>
		[StructLayout( LayoutKind.Sequential )]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public RECT( int left, int top, int right, int bottom )
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}

			/// <summary>
			/// Copies the rectangle's four edges, so ToRectangle gives back an equal Rectangle.
			/// </summary>
			public RECT( Rectangle rect )
				: this( rect.Left, rect.Top, rect.Right, rect.Bottom )
			{
			}

			public int Width
			{
				get
				{
					return right - left;
				}
			}

			public int Height
			{
				get
				{
					return bottom - top;
				}
			}

			public Rectangle ToRectangle()
			{
				return Rectangle.FromLTRB( left, top, right, bottom );
			}
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct POINT
		{
			public int X;
			public int Y;

			public POINT( int x, int y )
			{
				X = x;
				Y = y;
			}
		}

		/// <summary>
		/// This is the transform passed to ExtCreateRegion.
		/// </summary>
		[StructLayout( LayoutKind.Sequential )]
		public struct XFORM
		{
			public float eM11;
			public float eM12;
			public float eM21;
			public float eM22;
			public float eDx;
			public float eDy;
		}

		/// <summary>
		/// The face name is an inline buffer of 32 characters. Under CharSet.Auto its character
		/// width follows the platform, so the size of the structure does too.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
		public struct LOGFONT
		{
			public int lfHeight;
			public int lfWidth;
			public int lfEscapement;
			public int lfOrientation;
			public int lfWeight;
			public byte lfItalic;
			public byte lfUnderline;
			public byte lfStrikeOut;
			public byte lfCharSet;
			public byte lfOutPrecision;
			public byte lfClipPrecision;
			public byte lfQuality;
			public byte lfPitchAndFamily;
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 32 )]
			public string lfFaceName;
		}

		/// <summary>
		/// Before SystemParametersInfo is called, cbSize must hold the marshaled size of this
		/// structure, which embeds five LOGFONTs.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
		public struct NONCLIENTMETRICS
		{
			public int cbSize;
			public int iBorderWidth;
			public int iScrollWidth;
			public int iScrollHeight;
			public int iCaptionWidth;
			public int iCaptionHeight;
			public LOGFONT lfCaptionFont;
			public int iSmCaptionWidth;
			public int iSmCaptionHeight;
			public LOGFONT lfSmCaptionFont;
			public int iMenuWidth;
			public int iMenuHeight;
			public LOGFONT lfMenuFont;
			public LOGFONT lfStatusFont;
			public LOGFONT lfMessageFont;
		}

		/// <summary>
		/// Windows passes this structure through the lParam of WM_GETMINMAXINFO.
		/// </summary>
		[StructLayout( LayoutKind.Sequential )]
		public struct MINMAXINFO
		{
			public POINT ptReserved;
			public POINT ptMaxSize;
			public POINT ptMaxPosition;
			public POINT ptMinTrackSize;
			public POINT ptMaxTrackSize;
		}

		/// <summary>
		/// Windows passes this structure through the lParam of WM_WINDOWPOSCHANGING and
		/// WM_WINDOWPOSCHANGED.
		/// </summary>
		[StructLayout( LayoutKind.Sequential )]
		public struct WINDOWPOS
		{
			public IntPtr hwnd;
			public IntPtr hwndInsertAfter;
			public int x;
			public int y;
			public int cx;
			public int cy;
			public int flags;
		}

		/// <summary>
		/// cbSize must be set to the structure's size before TrackMouseEvent is called.
		/// </summary>
		[StructLayout( LayoutKind.Sequential )]
		public struct TRACKMOUSEEVENT
		{
			public int cbSize;
			public int dwFlags;
			public IntPtr hwndTrack;
			public int dwHoverTime;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct LOGBRUSH
		{
			public BrushStyles lbStyle;
			public int lbColor;
			public IntPtr lbHatch;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// The cast to short makes the result signed, so negative coordinates survive: 0x0001FFFF
		/// gives -1.
		/// </summary>
		public static int LOWORD( IntPtr value )
		{
			return (short)( value.ToInt64() & 0xFFFF );
		}

		/// <summary>
		/// The value is shifted down 16 bits and then masked and cast like LOWORD: 0x0001FFFF gives
		/// 1, and 0xFFFF0000 gives -1.
		/// </summary>
		public static int HIWORD( IntPtr value )
		{
			return (short)( ( value.ToInt64() >> 16 ) & 0xFFFF );
		}

		#endregion

		#region user32

		/// <summary>
		/// These overloads differ only in how wParam and lParam are marshaled. SendMessage returns
		/// after the target window has handled the message.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern IntPtr SendMessage( IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam );

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern IntPtr SendMessage( IntPtr hWnd, int msg, int wParam, int lParam );

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern IntPtr SendMessage( IntPtr hWnd, int msg, int wParam, IntPtr lParam );

		/// <summary>
		/// Returns a 32-bit value selected by an index such as those in WindowLongFlags or
		/// GWL_STYLE.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern int GetWindowLong( IntPtr hWnd, int nIndex );

		/// <summary>
		/// The Bool marshaling maps the native 4-byte BOOL to a bool.
		/// </summary>
		[DllImport( "user32.dll" )]
		[return: MarshalAs( UnmanagedType.Bool )]
		public static extern bool IsWindowVisible( IntPtr hWnd );

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern int SetWindowLong( IntPtr hWnd, int nIndex, IntPtr dwNewLong );

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern int GetClassLong( IntPtr hWnd, int nIndex );

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern int SetClassLong( IntPtr hWnd, int nIndex, int dwNewLong );

		[DllImport( "user32.dll" )]
		public static extern bool GetWindowRect( int hWnd, ref RECT lpRect );

		[DllImport( "user32.dll" )]
		public static extern bool GetClientRect( IntPtr hWnd, ref RECT lpRect );

		[DllImport( "user32.dll" )]
		public static extern bool IsChild( IntPtr hWndParent, IntPtr hWnd );

		[DllImport( "user32.dll" )]
		public static extern bool PtInRect( ref RECT lprc, POINT pt );

		[DllImport( "user32.dll" )]
		public static extern int SetWindowRgn( IntPtr hWnd, IntPtr hRgn, bool bRedraw );

		[DllImport( "user32.dll" )]
		public static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int uFlags );

		[DllImport( "user32.dll" )]
		public static extern bool RedrawWindow( IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, int flags );

		[DllImport( "user32.dll" )]
		public static extern bool LockWindowUpdate( IntPtr hWndLock );

		/// <summary>
		/// The returned DC covers the whole window, including its frame, and must be given back
		/// with ReleaseDC.
		/// </summary>
		[DllImport( "user32.dll" )]
		public static extern IntPtr GetWindowDC( IntPtr hWnd );

		[DllImport( "user32.dll" )]
		public static extern IntPtr GetWindow( IntPtr hWnd, int uCmd );

		public const int GW_CHILD = 5;

		/// <summary>
		/// The returned DC must be given back with ReleaseDC, like the one from GetWindowDC.
		/// </summary>
		[DllImport( "user32.dll" )]
		public static extern IntPtr GetDCEx( IntPtr hWnd, IntPtr hrgnClip, GetDCExFlags flags );

		[DllImport( "user32.dll" )]
		public static extern int ReleaseDC( IntPtr hWnd, IntPtr hDC );

		[DllImport( "user32.dll" )]
		public static extern int GetSystemMetrics( int nIndex );

		/// <summary>
		/// Fills pvParam in place; its cbSize must be set beforehand.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern int SystemParametersInfo( int uiAction, int uiParam, ref NONCLIENTMETRICS pvParam, int fWinIni );

		[DllImport( "user32.dll" )]
		public static extern IntPtr GetSystemMenu( IntPtr hWnd, bool bRevert );

		/// <summary>
		/// Tracking ends once a leave message has been sent, so it has to be requested again after
		/// each one.
		/// </summary>
		[DllImport( "user32.dll" )]
		public static extern bool TrackMouseEvent( ref TRACKMOUSEEVENT lpEventTrack );

		[DllImport( "user32.dll" )]
		public static extern IntPtr SetCursor( IntPtr hCursor );

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern int DrawText( IntPtr hDC, string lpString, int nCount, ref RECT lpRect, int uFormat );

		[DllImport( "user32.dll" )]
		public static extern bool DrawEdge( IntPtr hdc, ref RECT qrc, DrawEdgeBorder edge, DrawEdgeFlags grfFlags );

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern bool DrawState( IntPtr hdc, IntPtr hbr, DrawStateProc lpOutputFunc, IntPtr lData, IntPtr wData, int x, int y, int cx, int cy, uint fuFlags );

		/// <summary>
		/// The drawing callback of <see cref="DrawState"/>; the controls pass null.
		/// </summary>
		public delegate bool DrawStateProc( IntPtr hdc, IntPtr lData, IntPtr wData, int cx, int cy );

		[DllImport( "user32.dll" )]
		public static extern IntPtr CopyImage( IntPtr hImage, uint uType, int cxDesired, int cyDesired, uint fuFlags );

		[DllImport( "user32.dll" )]
		public static extern bool DestroyIcon( IntPtr hIcon );

		/// <summary>
		/// The localized caption of a standard message box button (OK, Cancel, …), by its index.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Unicode )]
		public static extern string MB_GetString( int strId );

		#endregion

		#region gdi32

		/// <summary>
		/// Frees a bitmap, brush or region created by the functions below; an object selected into
		/// a DC should be selected out first.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern bool DeleteObject( IntPtr hObject );

		/// <summary>
		/// Returns the object previously selected into the DC, which the caller selects back before
		/// deleting its own object or the DC.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern IntPtr SelectObject( IntPtr hdc, IntPtr hObject );

		/// <summary>
		/// The returned memory DC must be freed with DeleteDC, not ReleaseDC.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern IntPtr CreateCompatibleDC( IntPtr hdc );

		[DllImport( "gdi32.dll" )]
		public static extern IntPtr CreateCompatibleBitmap( IntPtr hdc, int cx, int cy );

		[DllImport( "gdi32.dll" )]
		public static extern bool DeleteDC( IntPtr hdc );

		/// <summary>
		/// rop is an int here, unlike in PatBlt.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern bool BitBlt( IntPtr hdc, int x, int y, int cx, int cy, IntPtr hdcSrc, int x1, int y1, int rop );

		[DllImport( "gdi32.dll" )]
		public static extern bool PatBlt( IntPtr hdc, int x, int y, int w, int h, TernaryRasterOperations rop );

		/// <summary>
		/// The bits are passed as 16-bit values, and each row of a bitmap passed to CreateBitmap is
		/// padded to a 16-bit boundary.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern IntPtr CreateBitmap( int nWidth, int nHeight, int nPlanes, int nBitCount, short[] lpBits );

		[DllImport( "gdi32.dll" )]
		public static extern IntPtr CreateBrushIndirect( ref LOGBRUSH plbrush );

		[DllImport( "gdi32.dll" )]
		public static extern int SetBkMode( IntPtr hdc, int mode );

		[DllImport( "gdi32.dll" )]
		public static extern int SetTextColor( IntPtr hdc, int color );

		[DllImport( "gdi32.dll" )]
		public static extern IntPtr CreateRectRgn( int x1, int y1, int x2, int y2 );

		/// <summary>
		/// w and h are the width and height of the ellipse that rounds the corners.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern IntPtr CreateRoundRectRgn( int x1, int y1, int x2, int y2, int w, int h );

		/// <summary>
		/// The result is written into hrgnDst, and iMode takes a CombineRgnStyles value cast to
		/// int.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern int CombineRgn( IntPtr hrgnDst, IntPtr hrgnSrc1, IntPtr hrgnSrc2, int iMode );

		[DllImport( "gdi32.dll" )]
		public static extern int SelectClipRgn( IntPtr hdc, IntPtr hrgn );

		[DllImport( "gdi32.dll" )]
		public static extern int ExcludeClipRect( IntPtr hdc, int left, int top, int right, int bottom );

		/// <summary>
		/// When lpRgnData is IntPtr.Zero, the call returns the buffer size in bytes that a second
		/// call needs.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern int GetRegionData( IntPtr hrgn, int nCount, IntPtr lpRgnData );

		[DllImport( "gdi32.dll" )]
		public static extern IntPtr ExtCreateRegion( ref XFORM lpx, int nCount, IntPtr lpData );

		[DllImport( "gdi32.dll", CharSet = CharSet.Auto )]
		public static extern int GetOutlineTextMetrics( IntPtr hdc, int cjCopy, IntPtr potm );

		#endregion

		#region dwmapi

		/// <summary>
		/// Returns an HRESULT, where 0 means success; cbAttribute is the size of the value passed,
		/// 4 bytes for the corner preference.
		/// </summary>
		[DllImport( "dwmapi.dll" )]
		public static extern int DwmSetWindowAttribute( IntPtr hwnd, DWMWINDOWATTRIBUTE attribute, ref DWM_WINDOW_CORNER_PREFERENCE pvAttribute, int cbAttribute );

		#endregion
	}
}
