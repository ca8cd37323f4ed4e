/*
 * Names eleven click, focus and mouse browser events for an accordion, numbered 0 (Click) to 10
 * (MouseUp) in declared order.
 */
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using WebColor = System.Drawing.Color;


namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUIAccordionControl
{
	#region Enums 

	public enum AccordionEvents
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
