using System;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Theme
{
	/// <summary>
	/// Tells the themes drawn from a control's visual style (its ThemeStyle) apart from the older
	/// looks a control draws itself (Office2007, Office2016, Metro, …).
	/// </summary>
	public static class ThemeHelper
	{
		/// <summary>
		/// The themes whose colours come from the visual styles.
		/// </summary>
		private static readonly string[] visualStyleThemes =
		{
			"Office2019Colorful", "Office2019DarkGray", "Office2019Black", "Office2019White", "HighContrastBlack"
		};

		/// <summary>
		/// True when the control has one of the visual-style themes.
		/// </summary>
		public static bool IsVisualStyleBasedTheme( object control )
		{
			IThemeProvider provider = control as IThemeProvider;
			if ( provider == null )
			{
				return false;
			}
			string themeName = provider.ThemeName;
			if ( string.IsNullOrEmpty( themeName ) )
			{
				return false;
			}
			return Array.IndexOf( visualStyleThemes, themeName ) >= 0
				|| Array.IndexOf( visualStyleThemes, provider.BaseThemeName ) >= 0;
		}
	}
}
