namespace Syncfusion.Runtime.InteropServices.DotNetCommon
{
	/// <summary>
	/// Window messages shared by the controls.
	/// </summary>
	public static class Constants
	{
		public const int WM_NCPAINT = 0x0085;
	}
}

namespace Syncfusion.Runtime.InteropServices
{
	/// <summary>
	/// Window messages the forms filter.
	/// </summary>
	public enum WinMessages
	{
		WM_KEYDOWN = 0x0100
	}
}
