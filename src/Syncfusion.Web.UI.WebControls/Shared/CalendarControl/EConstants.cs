/*
 * Declares internal calendar enumerations: kinds of calendar cells, and a view type whose only
 * value is Month.
 */
namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
#region Calendar Enumerations




    internal enum ECellType
    {
        Day,
        Holiday,
        HeaderDay,
        HeaderHoliday,
        MonthHeader,
        PerviousMonth,
        MonthTitle,
        NextMonth
    }




    internal enum EType
    {
        Month
    }
#endregion
}
