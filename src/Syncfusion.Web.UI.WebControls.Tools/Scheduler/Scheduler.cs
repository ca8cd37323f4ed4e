using System;


namespace Syncfusion.Web.UI.WebControls.Tools.Scheduler
{
    #region Appointment ToolTip
    /// <summary>
    /// AppointmentToolTip Enum
    /// </summary>
    public enum AppointmentToolTip
    {
        /// <summary>
        /// AppointmentToolTip Text
        /// </summary>
        Text,
        /// <summary>
        ///  AppointmentToolTip ResourceName
        /// </summary>
        ResourceName,
        /// <summary>
        /// AppointmentToolTip StartDate
        /// </summary>
        StartDate,
        /// <summary>
        /// AppointmentToolTip EndDate
        /// </summary>
        EndDate,
        /// <summary>
        /// AppointmentToolTip StartandEndDate
        /// </summary>
        StartandEndDate,
        /// <summary>
        /// AppointmentToolTip All
        /// </summary>
        All,
        /// <summary>
        /// AppointmentToolTip Custom
        /// </summary>
        Custom
    }
    #endregion  Appointment ToolTip
    #region ContentOverFlow
    /// <summary>
    /// Scroll shows scrollbars for content that does not fit; Clipped cuts it off.
    /// </summary>
    public enum ContentOverflow
    {
        Scroll,
        Clipped
    }
    #endregion  ContentOverFlow
	#region NavigatorPosition
    /// <summary>
    /// Where the date navigator controls appear in the header.
    /// </summary>
    public enum NavigatorPosition
    {
		/// <summary>
		/// Places the navigator on the left side
		/// </summary>
        HeaderLeft,
		/// <summary>
		/// Places the navigator on both the left and right side
		/// </summary> 
        HeaderLeftRight
    }

	#endregion
    #region Time Interval
    /// <summary>
    ///The Time Interval Enum
    /// </summary>
    public enum TimeInterval
    {
        /// <summary>
		/// TimeInterval OneHr
        /// </summary>
        OneHr = 60,
        /// <summary>
		/// TimeInterval Thirtymin
        /// </summary>
        Thirtymin = 30,
        /// <summary>
		/// TimeInterval TwentyMin
        /// </summary>
        TwentyMin = 20,
        /// <summary>
		/// TimeInterval FifteenMin
        /// </summary>
        FifteenMin = 15,
        /// <summary>
		/// TimeInterval TenMin
        /// </summary>
        TenMin = 10,
        /// <summary>
		/// TimeInterval SixMin
        /// </summary>
        SixMin = 6,
        /// <summary>
		/// TimeInterval FiveMin
        /// </summary>
        FiveMin = 5
    }
    #endregion Time Interval
    #region Time Mode
    /// <summary>
    ///The Time Mode Enum
    /// </summary>
    public enum TimeMode
    {
        /// <summary>
		/// TimeMode AmPm
        /// </summary>
        AmPm=0,
        /// <summary>
		/// TimeMode Hours24
        /// </summary>
        Hours24
    }
    #endregion Time Mode
    #region Holidays
    /// <summary>
    ///The Holidays Enum
    /// </summary>
    public enum Holidays
    {
        /// <summary>
		/// Holidays None
        /// </summary>
         None=0,
        /// <summary>
		/// Holidays Sunday
        /// </summary>
        Sunday,
        /// <summary>
		/// Holidays Weekend
        /// </summary>
        Weekend    
    }
    #endregion Holidays
}
