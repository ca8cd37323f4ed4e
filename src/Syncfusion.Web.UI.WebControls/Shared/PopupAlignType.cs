using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Represents the alignment type of popup.
	/// </summary>
    public enum PopupAlignType
    {	
		/// <summary>
		/// Centre is spelled with this British form throughout.
		/// </summary>
		TopLeft,
		TopCentre,
		TopRight,
		BottomLeft,
		BottomCentre,
		BottomRight,
		MiddleLeft,
		MiddleCentre,
		MiddleRight
	} 
	/// <summary>
	/// Represents the vertical position of popup.
	/// </summary>
	public enum PopupPositionVertical
	{	
		Bottom,
		Top		
	}
	/// <summary>
	/// Represents the horizontal position of popup.
	/// </summary>
	public enum PopupPositionHorizontal
	{	
		Near,
		Far,
	}
	/// <summary>
	/// Represents the position of popup.
	/// </summary>
	public enum PopupPositionType
	{	
		/// <summary>
		/// Element positions relative to an element, and Screen positions relative to the screen.
		/// </summary>
		Element,
		Screen,
	}
}
