using System;
using System.Runtime.InteropServices;

namespace Syncfusion.Runtime.InteropServices
{
	/// <summary>
	/// Visual-style text and colour calls and the parts of the explorer bar theme class that the
	/// task bar boxes draw with.
	/// </summary>
	public static partial class NativeMethods
	{
		// Parts of the "EXPLORERBAR" theme class, under the names the task bar uses.
		public const int TBP_BACKGROUND = 5;
		public const int TBP_COLLAPSEBUTTON = 6;
		public const int TBP_EXPANDBUTTON = 7;
		public const int TBP_HEADERBACKGROUND = 8;
		public const int TBS_NORMAL = 1;

		public const int TMT_TEXTCOLOR = 3803;

		public const int DT_LEFT = 0x00000000;
		public const int DT_CENTER = 0x00000001;
		public const int DT_RIGHT = 0x00000002;
		public const int DT_SINGLELINE = 0x00000020;
		public const int DT_NOCLIP = 0x00000100;
		public const int DT_CALCRECT = 0x00000400;
		public const int DT_NOPREFIX = 0x00000800;
		public const int DT_END_ELLIPSIS = 0x00008000;
		public const int DT_RTLREADING = 0x00020000;

		[DllImport( "uxtheme.dll" )]
		public static extern int GetThemeColor( IntPtr hTheme, int partId, int stateId, int propId, ref ulong color );

		/// <summary>
		/// Turns a COLORREF (0x00BBGGRR) into 0x00RRGGBB, the order <see cref="GetRValue"/>,
		/// <see cref="GetGValue"/> and <see cref="GetBValue"/> read.
		/// </summary>
		public static int COLORREFToRGB( int colorRef )
		{
			return ( ( colorRef & 0xFF ) << 16 ) | ( colorRef & 0xFF00 ) | ( ( colorRef >> 16 ) & 0xFF );
		}

		public static int GetRValue( int rgb )
		{
			return ( rgb >> 16 ) & 0xFF;
		}

		public static int GetGValue( int rgb )
		{
			return ( rgb >> 8 ) & 0xFF;
		}

		public static int GetBValue( int rgb )
		{
			return rgb & 0xFF;
		}
	}
}
