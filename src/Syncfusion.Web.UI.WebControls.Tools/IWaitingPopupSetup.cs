/*
 * Three two-value enumerations for placing a popup: the reference it is positioned against
 * (Element or Screen), the vertical side and the horizontal side.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region PopupPositionType enumerator
	public enum PopupPositionType
	{
		Element,
		Screen
	}
	#endregion

	#region PopupPositionVertical enumerator
	public enum PopupPositionVertical
	{
		Bottom,
		Top
	}
	#endregion

	#region PopupPositionHorizontal enumerator
	public enum PopupPositionHorizontal
	{
		Near,
		Far
	}
	#endregion
}
