/*
 * Builds the calendar's auto format settings, keeps the current one, and names the style sheet for
 * each format. AutoFormatNames decides which formats get their own style sheet.
 * CreateAutoFormatSetting picks a settings class by the same names. GetCurrentAutoFormat reads the
 * host's AutoFormat on each call and keeps one setting object until that name changes.
 */
using System;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
	/// <summary>
	/// The calendar's auto formats: their names, style sheets and settings.
	/// </summary>
	internal class CalendarAutoFormatImpl : AutoFormatImpl
	{
		/// <summary>
		/// A name added here also needs a case in CreateAutoFormatSetting, or it gets its own style
		/// sheet but only the base settings.
		/// </summary>
		internal static readonly string[] AutoFormatNames = new string[] {
			"ClassicBlue", "ClassicOlive", "ClassicSilver", "Colorful1", "Colorful2", "ColorfulBlack",
			"ColorfulSilver", "ColorfulSkyBlue", "Office2007Black", "Office2007Blue", "Office2007Silver", "Vista" };

		private CalendarAutoFormatSettingBase m_afsCurrent;

		public CalendarAutoFormatImpl( Calendar iHost ) : base( iHost )
		{
		}

		/// <summary>
		/// None and the calendar's auto formats.
		/// </summary>
		public static string[] GetAutoFormats( Calendar calendar )
		{
			// A null calendar is replaced by a fresh Calendar, so the base call always has an
			// instance to read formats from.
			return AutoFormatImpl.GetAutoFormats( calendar != null ? calendar : new Calendar() );
		}

		/// <summary>
		/// The style sheet of an auto format; None has the default one.
		/// </summary>
		public static string GetAutoFormatCSSLink( string sAutoFormat )
		{
			// Array.IndexOf matches case-sensitively, so "vista", "None" or null all get the
			// default link, while "Office2007Blue" gives "calendar_office2007blue.css".
			return Array.IndexOf( AutoFormatNames, sAutoFormat ) < 0 ? CalendarDefaults.DefaultCSSLink :
				"calendar_" + sAutoFormat.ToLowerInvariant() + ".css";
		}

		/// <summary>
		/// The setting of the host's auto format, made again when the format changes.
		/// </summary>
		internal CalendarAutoFormatSettingBase GetCurrentAutoFormat()
		{
			Calendar calendar = (Calendar)AutoFormatControl;
			// The cached setting's Name is compared with the current AutoFormat, so after
			// AutoFormat changes, the next call builds a new object instead of returning the old
			// one.
			if( m_afsCurrent == null || m_afsCurrent.Name != calendar.AutoFormat )
				m_afsCurrent = CreateAutoFormatSetting( calendar );
			return m_afsCurrent;
		}

		private static CalendarAutoFormatSettingBase CreateAutoFormatSetting( Calendar calendar )
		{
			switch( calendar.AutoFormat )
			{
				case "ClassicBlue": return new CalendarAutoFormatSetting_ClassicBlue( calendar );
				case "ClassicOlive": return new CalendarAutoFormatSetting_ClassicOlive( calendar );
				case "ClassicSilver": return new CalendarAutoFormatSetting_ClassicSilver( calendar );
				case "Colorful1": return new CalendarAutoFormatSetting_Colorful1( calendar );
				case "Colorful2": return new CalendarAutoFormatSetting_Colorful2( calendar );
				case "ColorfulBlack": return new CalendarAutoFormatSetting_ColorfulBlack( calendar );
				case "ColorfulSilver": return new CalendarAutoFormatSetting_ColorfulSilver( calendar );
				case "ColorfulSkyBlue": return new CalendarAutoFormatSetting_ColorfulSkyBlue( calendar );
				case "Office2007Black": return new CalendarAutoFormatSetting_Office2007Black( calendar );
				case "Office2007Blue": return new CalendarAutoFormatSetting_Office2007Blue( calendar );
				case "Office2007Silver": return new CalendarAutoFormatSetting_Office2007Silver( calendar );
				case "Vista": return new CalendarAutoFormatSetting_Vista( calendar );
				default: return new CalendarAutoFormatSettingBase( calendar );
			}
		}
	}
}
