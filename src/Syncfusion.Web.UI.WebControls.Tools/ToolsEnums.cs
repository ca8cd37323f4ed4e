/*
 * Declares shared enums for text alignment, expand handling, slide easing, orientation, splitter
 * toggling and tab orientation.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	public enum Alignments
	{
		Left,
		Right,
		Center,
		Justify
	}

	public enum ExpandMode
	{
		ClientSide,
		ServerSide,
		ServerSideCallback
	}

	/// <summary>
	/// None is 0. The other members are lowercase easing names, and ToString returns them exactly
	/// as written.
	/// </summary>
	public enum GBSlideType
	{
		None,
		exponentialdecelerate,
		exponentialaccelerate,
		quadraticdecelerate,
		quadraticaccelerate
	}

	public enum Orientation
	{
		HorizontalTopToBottom,
		HorizontalBottomToTop,
		VerticalLeftToRight,
		VerticalRightToLeft
	}

	public enum SplitterType
	{
		None,
		ToggleOnClick,
		ToggleOnMouseMove
	}

	public enum TabOrientation
	{
		Horizontal,
		VerticalColumn,
		VerticalTopToBottom,
		VerticalBottomToTop
	}
}
