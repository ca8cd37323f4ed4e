/*
 * Public enumerations for a window's start position and its dragging and resizing behaviour.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region Enumerations
	public enum StartPositionType
	{
		CenterScreen = 0,
		RelativeToScreen,
		RelativeToDocument
	}

	public enum WindowDraggingModeType
	{
		FreeStyle = 0,
		Horizontal,
		Vertical,
		None
	}

	public enum WindowResizeModeType
	{
		FreeStyle = 0,
		Horizontal,
		Vertical,
		None
	}


	public enum WindowDraggingStyleType 
	{
		/// <summary>
		/// Numbering starts at 1, not 0, so a zero value matches no member.
		/// </summary>
		Original = 1,
		SolidOutline,
		DashedOutline,
		TransparentRectangle,
		None
	}
	public enum WindowResizeStyleType 
	{
		/// <summary>
		/// Each resize style takes its value from the dragging style of the same name, so casting
		/// between the two enumerations keeps the meaning; there is no Original resize style.
		/// </summary>
		SolidOutline = WindowDraggingStyleType.SolidOutline,
		DashedOutline = WindowDraggingStyleType.DashedOutline,
		TransparentRectangle = WindowDraggingStyleType.TransparentRectangle,
		None = WindowDraggingStyleType.None
	}
	#endregion
 
}
