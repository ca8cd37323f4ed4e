/*
 * Public popup placement enumerations: vertical and horizontal side, whether the position is
 * relative to an element or the screen, and nine alignments.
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
	public enum PopupPositionVertical
	{
		Bottom = 0,
		Top
	}

	public enum PopupPositionHorizontal
	{
		Near = 0,
		Far
	}

	public enum PopupPositionType
	{
		Element = 0,
		Screen
	}
	/// <summary>
	/// Nine values on a three-by-three grid, rows ordered top, bottom, middle, each row left,
	/// centre, right.
	/// </summary>
	public enum PopupAlignType {TopLeft = 0, 
								TopCentre, 
								TopRight, 
								BottomLeft, 
								BottomCentre, 
								BottomRight,
								MiddleLeft,
								MiddleCentre,
								MiddleRight
								};

    #endregion
}
