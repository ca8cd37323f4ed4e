/*
 * Declares dialog show effects, with NoEffect first at zero, and dialog positions running from
 * Center (0) through named edges and corners to PixelPosition (14).
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUIDialogControl
{
	#region Enums 

	public enum DialogEffects
	{
		NoEffect,
		Blind,
		Clip,
		Drop,
		Explode,
		Fold,
		Puff,
		Slide,
		Scale
	}

	public enum DialogPosition
	{
		Center,
		Left,
		Right,
		Top,
		Bottom,
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BotomRight,
		PixelPosition
	}

	#endregion
}
