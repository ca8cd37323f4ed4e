/*
 * Declares date-picker options: whether the popup opens on focus, on button click or both, which
 * jQuery UI effect shows it, and a speed of slow, normal or fast.
 */
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using WebColor = System.Drawing.Color;



namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUIDatePickerControl
{
	#region Enums 

	public enum DatePickerShowOn
	{
		OnFocus,
		OnButtonClick,
		Both
	}

	public enum DatePickerEffects
	{
		Show,
		Blind,
		Clip,
		Drop,
		Explode,
		Fold,
		Puff,
		Slide,
		Scale
	}

	public enum DatePickerDuration
	{
		Slow,
		Normal,
		Fast
	}

	#endregion
}
