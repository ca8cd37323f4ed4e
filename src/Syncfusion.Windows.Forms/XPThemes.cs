using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// What the operating system offers for themed drawing (uxtheme): whether it can theme at
	/// all, whether a theme is on for the system and the application, and which colour scheme of
	/// the Luna theme is on.
	/// </summary>
	public static class XPThemes
	{
		[DllImport( "uxtheme.dll", EntryPoint = "IsThemeActive" )]
		private static extern bool UxIsThemeActive();

		[DllImport( "uxtheme.dll", EntryPoint = "IsAppThemed" )]
		private static extern bool UxIsAppThemed();

		[DllImport( "uxtheme.dll", CharSet = CharSet.Unicode )]
		private static extern int GetCurrentThemeName( StringBuilder themeFileName, int maxNameChars, StringBuilder colorBuff, int maxColorChars, StringBuilder sizeBuff, int maxSizeChars );

		/// <summary>
		/// True on Windows XP and later, where uxtheme exists.
		/// </summary>
		public static bool IsThemedOS
		{
			get
			{
				OperatingSystem os = Environment.OSVersion;
				return os.Platform == PlatformID.Win32NT && os.Version >= new Version( 5, 1 );
			}
		}

		/// <summary>
		/// True when a theme is on for the system.
		/// </summary>
		public static bool IsThemeActive
		{
			get
			{
				return IsThemedOS && UxIsThemeActive();
			}
		}

		/// <summary>
		/// True when the application draws themed.
		/// </summary>
		public static bool IsAppThemed
		{
			get
			{
				return IsThemedOS && UxIsAppThemed();
			}
		}

		public static bool IsDefaultBlueThemeOn
		{
			get
			{
				return ColorScheme == "NormalColor";
			}
		}

		public static bool IsOliveGreenThemeOn
		{
			get
			{
				return ColorScheme == "HomeStead";
			}
		}

		public static bool IsSilverThemeOn
		{
			get
			{
				return ColorScheme == "Metallic";
			}
		}

		private static string ColorScheme
		{
			get
			{
				if ( !IsThemeActive )
				{
					return null;
				}
				StringBuilder file = new StringBuilder( 260 ), color = new StringBuilder( 260 ), size = new StringBuilder( 260 );
				return GetCurrentThemeName( file, file.Capacity, color, color.Capacity, size, size.Capacity ) == 0 ? color.ToString() : null;
			}
		}
	}
}
