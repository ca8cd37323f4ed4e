using System.Drawing;

namespace Syncfusion.WinForms.Theme
{
	/// <summary>
	/// The font family a theme gives every control: when <see cref="CanOverrideFontFamily"/> is
	/// set and a family chosen, the styles build their fonts on it, keeping their sizes and styles.
	/// </summary>
	public static class FontHelper
	{
		/// <summary>
		/// True: the styles use <see cref="FontFamily"/> instead of their own families.
		/// </summary>
		public static bool CanOverrideFontFamily { get; set; }

		/// <summary>
		/// The family the styles use; null for their own.
		/// </summary>
		public static FontFamily FontFamily { get; set; }
	}
}
