/*
 * Holds the list-view message numbers, built as offsets from LVM_FIRST, together with the LVITEM
 * and LV_HITTESTINFO layouts sent with them. MAKELONG and MAKELPARAM pack two 16-bit values into
 * one message parameter. PostMessage queues a message and returns without waiting for it to be
 * handled.
 */
using System;
using System.Runtime.InteropServices;

namespace Syncfusion.Runtime.InteropServices
{
	/// <summary>
	/// The list-view messages and structures, window style bits and key and wheel messages the
	/// tools' lists use.
	/// </summary>
	public static partial class NativeMethods
	{
		public const int GWL_STYLE = -16;

		public const int WM_KEYDOWN = 0x0100;
		public const int WM_MOUSEWHEEL = 0x020A;

		public const int LVM_FIRST = 0x1000;
		/// <summary>
		/// Each list-view message is LVM_FIRST plus an offset; for example, LVM_GETITEMPOSITION is
		/// 0x1000 + 16 = 0x1010.
		/// </summary>
		public const int LVM_GETITEMPOSITION = LVM_FIRST + 16;
		public const int LVM_HITTEST = LVM_FIRST + 18;
		public const int LVM_GETITEMSPACING = LVM_FIRST + 51;
		public const int LVM_SETITEMSTATE = LVM_FIRST + 43;
		public const int LVM_GETNEXTITEM = LVM_FIRST + 12;
		public const int LVM_GETSELECTEDCOUNT = LVM_FIRST + 50;

		/// <summary>
		/// LVIF_STATE in mask marks state and stateMask as the fields the message reads or fills.
		/// </summary>
		public const int LVIF_STATE = 0x0008;
		public const int LVIS_SELECTED = 0x0002;
		public const int LVNI_SELECTED = 0x0002;

		[Flags]
		public enum WindowStyles : uint
		{
			WS_VSCROLL = 0x00200000,
			WS_HSCROLL = 0x00100000
		}

		/// <summary>
		/// The fields follow the native order, and CharSet.Auto matches the text pointer to the
		/// platform's character type.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
		public struct LVITEM
		{
			public int mask;
			public int iItem;
			public int iSubItem;
			public uint state;
			public uint stateMask;
			public IntPtr pszText;
			public int cchTextMax;
			public int iImage;
			public IntPtr lParam;
			public int iIndent;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct LV_HITTESTINFO
		{
			/// <summary>
			/// The POINT declared in the other part of NativeMethods is laid out in place here as
			/// two ints.
			/// </summary>
			public POINT pt;
			public int flags;
			public int iItem;
			public int iSubItem;
		}

		/// <summary>
		/// The low value is masked to 16 bits and the high value is shifted into the upper half.
		/// For example, low 5 and high 3 give 0x00030005, and low -1 gives a low word of 0xFFFF.
		/// </summary>
		public static int MAKELONG( int low, int high )
		{
			return ( high << 16 ) | ( low & 0xffff );
		}

		public static int MAKELPARAM( int low, int high )
		{
			return MAKELONG( low, high );
		}

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern bool PostMessage( IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam );
	}
}
