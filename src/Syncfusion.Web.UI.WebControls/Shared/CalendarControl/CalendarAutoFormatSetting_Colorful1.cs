using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    /// <summary>
    /// Class for calendar control Colorful1 autoformat setting
    /// </summary>
    class CalendarAutoFormatSetting_Colorful1 : CalendarAutoFormatSettingBase
    {
        private const string c_sControlRootCSSClassName = "calendarRoot_Colorful1";

        /// <summary>
        /// Initializes a new instance of the CalendarAutoFormatSetting_Colorful1 class.
        /// </summary>
        /// <param name="iHost">Calendar instance</param>
        public CalendarAutoFormatSetting_Colorful1(Calendar iHost)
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
                return 10;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide bottom border from root table
        /// </summary>
        public override bool HideBottomRootTableBorder
        {
            get
            {
                // Only the bottom root table border is hidden. The other three keep the base value
                // of false.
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
            // Fixed heights ignore the host styles. The day header is 31 and the title is 21.
            int iHeight = (bHeader) ? 31 : 21;
            return iHeight;
        }
    }
}
