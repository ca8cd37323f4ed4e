using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    /// <summary>
    /// Class for calendar control Office2007Blue autoformat setting
    /// </summary>
    class CalendarAutoFormatSetting_Office2007Blue : CalendarAutoFormatSettingBase
    {
        private const string c_sControlRootCSSClassName = "calendarRoot_Office2007Blue";

        /// <summary>
        /// Initializes a new instance of the CalendarAutoFormatSetting_Office2007Blue class.
        /// </summary>
        /// <param name="iHost">Calendar instance</param>
        public CalendarAutoFormatSetting_Office2007Blue(Calendar iHost)
            : base(iHost)
        {
        }

        /// <summary>
        /// Gets the Control Root CSS ClassName. 
        /// </summary>
        public override string ControlRootCSSClassName
        {
            get
            {
                return c_sControlRootCSSClassName;
            }
        }

        /// <summary>
        /// Gets Resource Id of the calendar control images
        /// </summary>
        public override int ImagesResourceFiles
        {
            get
            {
                // Points GetImagePath at this theme's image resource set in place of the base set
                // 2.
                return 12;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide top border from root table
        /// </summary>
        public override bool HideTopRootTableBorder
        {
            get
            {
                // Only the top root table border is hidden. The other three keep the base value of
                // false.
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to show the week header separator or not 
        /// </summary>
        public override bool ShowHeaderWeekTextSeparator
        {
            get
            {
                // Turns on the week header separator, which the base theme leaves off.
                return true;
            }
        }

        /// <summary>
        /// Gets the height of header part 
        /// </summary>
        /// <param name="bHeader">whether header part or not</param>
        /// <returns>calculated height</returns>
        public override int GetHeaderPartHeight(bool bHeader)
        {
            // Fixed heights ignore the host styles. The day header is 25 and the title is 20.
            int iHeight = (bHeader) ? 25 : 20;
            return iHeight;
        }

        /// <summary>
        /// Gets a value indicating whether to use Day Header CSS setting
        /// </summary>
        public override bool SetDayHeaderContCssSetting
        {
            get
            {
                // Turns on the day header container CSS setting, which the base theme leaves off.
                return true;
            }
        }
    }
}
