/*
 * Names the same eleven click, focus and mouse events as the accordion's list, in the same order,
 * so 0 is Click and 10 is MouseUp.
 */
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using WebColor = System.Drawing.Color;


namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUITabControl
{
	#region Enums 

	public enum TabEvents
	{
		Click,
		DblClick,
		Focus,
		Blur,
		MouseDown,
		MouseEnter,
		MouseLeave,
		MouseMove,
		MouseOut,
		MouseOver,
		MouseUp
	}

	#endregion
}
