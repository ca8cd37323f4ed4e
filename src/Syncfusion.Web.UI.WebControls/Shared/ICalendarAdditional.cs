/*
 * Declares extra calendar settings a control exposes. These cover drop-down and month grid counts,
 * days from adjacent months, a selection limit, and client-side hooks for note dragging, selection
 * and month changes. It also gives read-only style objects for each part of the calendar.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    //************************************************************************

    public interface ICalendarAdditional
    {

        // Additional

        bool ShowDropDowns                  { get; set; }
        bool    InitOnPageLoad              { get; set; }
        int     DropDownYearsCount          { get; set; }
        int     VerticalMonthsCount         { get; set; }
        int     HorizontalMonthsCount       { get; set; }
        bool    ShowDaysInPreviousMonth     { get; set; }
        bool    ShowDaysInNextMonth         { get; set; }

        /// <summary>
        /// Each ClientSideOn string is a script hook, grouped as before, during and after, to match
        /// the drag and select sequences.
        /// </summary>
        string  ClientSideOnBeforeNoteDrag  { get; set; }
        string  ClientSideOnDoDragNote      { get; set; }
        string  ClientSideOnAfterNoteDrag   { get; set; }

        int     MaxSelectedDays             { get; set; }
        string  ClientSideOnItemBeforeSelect{ get; set; }
        string  ClientSideOnItemDoSelect    { get; set; }
        string  ClientSideOnItemAfterSelect { get; set; }

        string ClientSideOnBeforeVisibleMonthChanged { get; set; }

        // Style Etc.

        bool    ShowHeader                  { get; set;}
        bool    InitiallyShown              { get; set; }
        /// <summary>
        /// Style members have only getters, so callers change the returned TableItemStyle or
        /// TableStyle objects in place instead of replacing them.
        /// </summary>
        TableItemStyle  TitleStyle          { get; }
        TableItemStyle  DayHeaderStyle      { get; }
        TableItemStyle  DayStyle            { get; }
        TableItemStyle  SelectedDayStyle    { get; }
        TableItemStyle  TodayDayStyle       { get; }
        TableItemStyle  WeekendDayStyle     { get; }
        TableItemStyle  OtherDayStyle       { get; }
        TableStyle      MonthStyle          { get; }

    }

    //************************************************************************

}
