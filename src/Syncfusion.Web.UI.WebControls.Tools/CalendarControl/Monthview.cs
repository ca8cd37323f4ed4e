/*
 * Internal enumerations for a month calendar: a view type, cell look states, cell kinds (days,
 * holidays, headers, previous and next navigation, title) and which of three shown months a cell
 * belongs to. ELookState and EMonths run from Min = 0 to a Max sentinel.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Timers;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;



namespace Syncfusion.Web.UI.WebControls.Tools.CalendarControl
{
	#region Enumerations

	#region EType
	internal enum EType
	{
		Month = 0,
	}
	#endregion

	#region ELook
	internal enum ELookState
	{
		Min = 0, Default = ELookState.Min,
		Hover,
		Selected,
		Noted,
		NoteSelected,
		Max
	}
	#endregion

	#region ECellType
	internal enum ECellType
	{
		Day = 0,
		Holiday,
		HeaderDay,
		HeaderHoliday,
		MonthHeader,
		PerviousMonth,
		MonthTitle,
		NextMonth,
	}
	#endregion

	#region EMonths
	internal enum EMonths
	{
		Min    = 0, Pervious = EMonths.Min,
		Current,
		Next,
		Max
	}
	#endregion

	#endregion
}
