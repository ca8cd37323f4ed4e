using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    /// <summary>
    /// Class for calendar control ColorfulBlack autoformat setting
    /// </summary>
    class CalendarAutoFormatSetting_ColorfulBlack : CalendarAutoFormatSettingBase
    {
        private const string c_sControlRootCSSClassName = "calendarRoot_ColorfulBlack";

        /// <summary>
        /// Initializes a new instance of the CalendarAutoFormatSetting_ColorfulBlack class.
        /// </summary>
        /// <param name="iHost">Calendar instance</param>
        public CalendarAutoFormatSetting_ColorfulBlack(Calendar iHost)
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
                return 8;
            }
        }

        /// <summary>
        /// Gets the position of month caption 
        /// </summary>
        public override EMonthCaptionPosition MonthPosition
        {
            get
            {
                // Returns the same Top position as the base, so overriding it changes nothing for
                // this theme.
                return EMonthCaptionPosition.Top;
            }
        }
        
        /// <summary>
        /// Gets the height of header part 
        /// </summary>
        /// <param name="bHeader">whether header part or not</param>
        /// <returns>calculated height</returns>
        public override int GetHeaderPartHeight(bool bHeader)
        {
            // Fixed heights ignore the host styles. The day header is 26 and the title is 22.
            int iHeight = (bHeader) ? 26 : 22;
            return iHeight;
        }
    }
}
