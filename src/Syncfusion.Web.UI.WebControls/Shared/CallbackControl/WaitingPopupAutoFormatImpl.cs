using System;

namespace Syncfusion.Web.UI.WebControls.Shared.CallbackControl
{
	/// <summary>
	/// The waiting formats a callback control shows while its callback runs: each names a waiting
	/// image and the colour of the disabled area (the presets of WaitingPopupAutoFormatSetting_Base.cs).
	/// </summary>
	public static class WaitingPopupAutoFormatImpl
	{
		private static readonly string[] c_arrAutoFormats = new string[]
		{
			CallbackControlEnablerDefaults.AutoFormatDefault, "Dots", "Clock", "Arrow", "TriangleArrows", "Circles",
			"BlackArrows", "OrangeArrows", "BlackCircles", "BlueCircles", "Indicator", "BlackIndicator"
		};

		/// <summary>
		/// The names of the formats, the default first.
		/// </summary>
		public static string[] AutoFormats
		{
			get { return c_arrAutoFormats; }
		}

		/// <summary>
		/// The setting of a format; the default one for the default name and for names of no format.
		/// </summary>
		public static WaitingPopupAutoFormatSettingBase GetAutoFormatSetting(string sAutoFormat)
		{
			switch (sAutoFormat)
			{
				case "Dots": return new WaitingPopupAutoFormatSetting_Dots();
				case "Clock": return new WaitingPopupAutoFormatSetting_Clock();
				case "Arrow": return new WaitingPopupAutoFormatSetting_Arrow();
				case "TriangleArrows": return new WaitingPopupAutoFormatSetting_TriangleArrows();
				case "Circles": return new WaitingPopupAutoFormatSetting_Circles();
				case "BlackArrows": return new WaitPopupAutoFormatSetting_BlackArrows();
				case "OrangeArrows": return new WaitPopupAutoFormatSetting_OrangeArrows();
				case "BlackCircles": return new WaitPopupAutoFormatSetting_BlackCircles();
				case "BlueCircles": return new WaitPopupAutoFormatSetting_BlueCircles();
				case "Indicator": return new WaitPopupAutoFormatSetting_Indicator();
				case "BlackIndicator": return new WaitPopupAutoFormatSetting_BlackIndicator();
				default: return new WaitingPopupAutoFormatSettingBase();
			}
		}
	}
}
