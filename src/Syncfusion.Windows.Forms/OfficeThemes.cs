namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The colour schemes of the Office 2007 look. Managed follows <see cref="Office2007Colors.ManagedBaseColor"/>.
	/// </summary>
	public enum Office2007Theme
	{
		Managed = -1,
		Blue = 0,
		Silver = 1,
		Black = 2
	}

	/// <summary>
	/// The colour schemes of the Office 2010 look.
	/// </summary>
	public enum Office2010Theme
	{
		Managed = -1,
		Blue = 0,
		Silver = 1,
		Black = 2
	}

	/// <summary>
	/// The colour schemes of a control drawn in the Office 2007 or Office 2010 look.
	/// </summary>
	public enum OfficeColorSchemes
	{
		Blue,
		Silver,
		Black
	}

	/// <summary>
	/// The colour schemes of the Office 2013 look.
	/// </summary>
	public enum Office2013Theme
	{
		White = 0,
		LightGray = 1,
		DarkGray = 2,
		Blue = 3
	}

	/// <summary>
	/// The colour schemes of the Office 2016 look.
	/// </summary>
	public enum Office2016Theme
	{
		Colorful = 0,
		White = 1,
		DarkGray = 2,
		Black = 3
	}
}

namespace Syncfusion.Windows.Forms.Enums
{
	/// <summary>
	/// How the caption bar height of a form behaves when it is maximized.
	/// </summary>
	public enum CaptionBarHeightMode
	{
		/// <summary>
		/// The caption bar keeps the height set for it.
		/// </summary>
		Default,

		/// <summary>
		/// The caption bar keeps the same height when the form is maximized.
		/// </summary>
		SameAlwaysOnMaximize
	}

	/// <summary>
	/// Where a check box sits in its cell.
	/// </summary>
	public enum CheckBoxAlignment
	{
		Left,
		Center,
		Right
	}
}
