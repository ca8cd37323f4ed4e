/*
 * Declares slider orientation, with Auto as the default zero, and range modes: none, a range
 * between handles, or a range filled from the minimum or the maximum.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using WebColor = System.Drawing.Color;


namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUISliderControl
{
	#region Enums 

	public enum SliderOrientation
	{
		Auto,
		Horizontal,
		Vertical
	}

	public enum SliderRange
	{
		NoRange,
		Range,
		Min,
		Max
	}

	#endregion
}
