using System.Drawing.Design;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// No and Yes are used in place of a bool.
	/// </summary>
	public enum ERightToLeft
    {
		No,
		Yes
	}

	/// <summary>
	/// values for an indexed look
	/// </summary>
	public enum EDefaultLookItemState
	{
		/// <summary>
		/// Default equals Min (0) and Max (2) is one past Disabled, so a loop from Min to below Max
		/// covers both looks.
		/// </summary>
		Min,
		Default = Min,
		Disabled,
		Max
	}
}
