/*
 * Holds the calendar's default property values, CSS class names, script and stylesheet file names
 * and client attribute names as shared members. Most of them are const, so their values are copied
 * into any code that reads them at compile time. The few that are static readonly are computed
 * once, when the type is first used. Several values come in matched pairs, such as a Color and its
 * name, or a DateTime and its text form, and each pair has to be kept in step by hand.
 */
using System;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Globalization;


namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
	public class CalendarDefaults
	{
		/// <summary>
		/// Parallel to ItemLooksClassSuffix: the attribute name at each index goes with the suffix
		/// at the same index, so both arrays need five entries in the same order.
		/// </summary>
		public static readonly string[] ItemLooksClassAttributeNames = { "ClassDefault", "ClassHover", "ClassActive", "ClassExpanded", "ClassPushed" };
		public static readonly string[] ItemLooksClassSuffix		 = { ""		        , "_Hover"    , "_Selected"  , "_Noted"    , "_NoteSelected" };

		/// <summary>
		/// Static readonly because a Color is a struct and cannot be a const;
		/// NowIndicatorDayBorderColorString holds the same colour by name.
		/// </summary>
		public static readonly Color NowIndicatorDayBorderColor = Color.Red;

        public const string DefaultScriptLink = "calendar.js";
        public const string DefaultCSSLink = "calendar_default.css";
        public const string BaseCSSLink = "calendar_base.css";

        /// <summary>
        /// Read once at type initialization, so a later change to the thread's current culture does
        /// not update this value.
        /// </summary>
        public static readonly System.String Culture = CultureInfo.CurrentCulture.Name;

        public const bool ShowDaysInPreviousMonth = true;
        public const bool ShowDaysInNextMonth = true;
        public const bool ShowNavigator = true;
        public const String NowIndicatorDayBorderColorString = "Red";
        public const int CellPadding = 1;
        public const int CellSpacing = 1;

        public const int PeriviousAndNextCellPercentageWidth = 1;
        /// <summary>
        /// Captured once when the type is initialized, not on each read, so in a long-running
        /// process this date stays fixed at that moment.
        /// </summary>
        public static readonly System.DateTime VisibleMonth = System.DateTime.Now;
        public const int VerticalMonthsCount = 1;
        public const int HorizontalMonthsCount = 1;
        public const int MaxSelectedDays = 1;
        public const RightToLeft RightToLeft_Default = RightToLeft.No;

        public const string ClientObjectId = "";
        public const string PreviousMonthImageURL = "";
        public const string NextMonthImageURL = "";
        public const string CustomCSS = "";

        public const string AutoFormat = "None";
        public const System.DayOfWeek FirstDayOfWeek = System.DayOfWeek.Sunday;
        public const TitleFormat TitleFormatDefault = TitleFormat.MonthYear;
        public const string VisibleMonthString = "";

        public const string ControlRootClassName = "calendarRoot";
        public const string ControlRootTableClassName = "calendar_RootTable";
        public const string ControlMonthTableClassName = "calendar_MonthTable";
        public const string ControlHeaderTableClassName = "calendar_HeaderTable";
        public const string ControlDropDownsClassName = "calendar_DropDowns";
        public const string ControlTitleClassName = "calendar_Title";
        public const string ControlDayOfWeekHeaderCellClassName = "calendar_HeaderWeekDay";
        public const string ControlDayOfWeekCellClassName = "calendar_Day";
        public const string ControlDayOfPreviousMonthCellClassName = "calendar_previousMonthDay";
        public const string ControlDayOfNextMonthCellClassName = "calendar_nextMonthDay";
        public const string ControlHolidayOfWeekCellClassName = "calendar_Holiday";
        public const string ControlPreviousMonthCellClassName = "calendar_PreviousMonthCell";
        public const string ControlNextMonthCellClassName = "calendar_NextMonthCell";
        public const string ControlAlternativeDayOfWeekCellClassName = "calendar_AlternativeDay";
        public const string ControlHolidayOfWeekHeaderCellClassName = "calendar_HeaderWeekHoliday";

        /// <summary>
        /// The same three strings as the constants below, in previous, current, next order, and
        /// code that indexes this array relies on that order; the last entry also equals
        /// ControlDayOfNextMonthCellClassName.
        /// </summary>
        public static readonly System.String[] ControlDayOfWeekCellContentConntrolsClassName = new System.String[] { "calendar_perviousMonthDay", "calendar_currentMonthDay", "calendar_nextMonthDay" };
        public const string ControlDayOfWeekCellContentControl_PerivousMonth = "calendar_perviousMonthDay";
        public const string ControlDayOfWeekCellContentControl_CurrentMonth = "calendar_currentMonthDay";
        public const string ControlDayOfWeekCellContentControl_NextMonth = "calendar_nextMonthDay";
        public const string ControlDayTextElementClassName = "DayText";

        /// <summary>
        /// Client-side event handler defaults; each one is an empty string.
        /// </summary>
        public const string ClientSideOnItemClick = "";
        public const string ClientSideOnMouseOver = "";
        public const string ClientSideOnMouseOut = "";
        public const string ClientSideOnItemBeforeSelect = "";
        public const string ClientSideOnItemDoSelect = "";
        public const string ClientSideOnItemAfterSelect = "";
        public const string ClientSideOnPreviousMonthClick = "";
        public const string ClientSideOnNextMonthClick = "";
        public const string ClientSideOnMonthTitleClick = "";
        public const string ClientSideOnBeforeVisibleMonthChanged = "";
        public const string ClientSideOnBeforeNoteDrag = "";
        public const string ClientSideOnDoDragNote = "";
        public const string ClientSideOnAfterNoteDrag = "";
        public const string ClientSideOnZoomIn = "";
        public const string ClientSideOnZoomOut = "";

        public const string ClientCEVAttribute_ScriptObjID = "ScriptObjID";
        /// <summary>
        /// The month/day/year text of DateTime.MinValue, matching SelectedDate below.
        /// </summary>
        public const string SelectedDateString = "1/1/0001";
        public static readonly System.DateTime SelectedDate = System.DateTime.MinValue;

        public const bool AutoPostBackOnSelectedDateChanged = false;

        public const bool ShowCaptionBottom = false;
        public const bool AutoPostBackOnVisibleMonthChanged = false;
        public const bool AutoPostBackOnCalendarZoomIn = false;
        public const bool AutoPostBackOnCalendarZoomOut = false;


        public const NavigationMode Navigation = NavigationMode.Default;
        public const bool ShowDropDowns = false;
        public const bool InitOnPageLoad = true;
        public const int DropDownMonthsCount = 12;
        public const int DropDownYearsCount = 12;
        public const bool ShowHeader = true;
        public const bool ShowPopup = false;


        /// <summary>
        /// Attribute names for the CSS of each styled part of the calendar, from the title to
        /// other-month days.
        /// </summary>
        public const string TitleStyleCSSAttribute = "titleStyleCSS";
        public const string DayHeaderStyleCSSAttribute = "dayHeaderStyleCSS";
        public const string DayStyleCSSAttribute = "dayStyleCSS";
        public const string SelectedDayStyleCSSAttribute = "selectedDayStyleCSS";
        public const string TodayDayStyleCSSAttribute = "todayDayStyleCSS";
        public const string WeekendDayStyleCSSAttribute = "weekendDayStyleCSS";
        public const string OtherDayStyleCSSAttribute = "otherDayStyleCSS";
	}
}
