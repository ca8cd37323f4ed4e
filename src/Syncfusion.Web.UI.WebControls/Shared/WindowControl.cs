/*
 * Declares how a window drags, resizes, scrolls and is first placed, plus calendar day-name
 * formats.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Syncfusion.Web.UI.WebControls.Shared
{
    #region DragDrop Enum

    public enum WindowDraggingModeType
    {
        FreeStyle,
        Horizontal,
        Vertical,
        None
    }

    /// <summary>
    /// Original is 1, so SolidOutline is 2 and None is 5; resize styles start SolidOutline at 2,
    /// which gives the shared styles equal values in both enums.
    /// </summary>
    public enum WindowDraggingStyleType
    {
        Original = 1,
        SolidOutline,
        DashedOutline,
        TransparentRectangle,
        None
    }

	/// <summary>
	/// Both is 3, equal to Horizontal (1) and Vertical (2) combined bitwise.
	/// </summary>
	public enum WindowScrollingMode
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
		Both = 3
	}
    #endregion


    #region Resize Enum

    public enum WindowResizeModeType
    {
        FreeStyle,
        Horizontal,
        Vertical,
        None
    }

    public enum WindowResizeStyleType
    {
        SolidOutline = 2,
        DashedOutline,
        TransparentRectangle,
        None
    }

    #endregion

    public enum DayNameFormat
	{
		Short,
		FirstLetter,
		FirstTwoLetter
	}

	public enum StartPositionType
	{
		CenterScreen,
		RelativeToScreen,
		RelativeToDocument
	}

}//namespace Syncfusion.Web.UI.WebControls.Shared
