using System;

// Type: LocalizationProvider
// Contains the Localization logic. It Returns the ILocalizationProvider on call
namespace Syncfusion.Windows.Forms
{
	public sealed class LocalizationProvider
	{
		/// <summary>
		/// Process-wide and null until assigned, so callers must handle a null provider.
		/// </summary>
		private static ILocalizationProvider provider;

		public static ILocalizationProvider Provider
		{
			get
			{
				return provider;
			}
			set
			{
				provider = value;
			}
		}
	}
}
