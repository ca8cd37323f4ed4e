using System.Globalization;

namespace Syncfusion.Windows.Forms.Localization
{
	/// <summary>
	/// The localized strings of the shared controls (button captions of the message boxes, …).
	/// </summary>
	internal static class SR
	{
		/// <summary>
		/// The string of the current UI culture; the name itself when none is given.
		/// </summary>
		public static string GetString( string name )
		{
			return SharedLocalizationResourceAccessor.Instance.GetString( name );
		}

		public static string GetString( CultureInfo culture, string name )
		{
			return SharedLocalizationResourceAccessor.Instance.GetString( culture, name );
		}
	}
}
