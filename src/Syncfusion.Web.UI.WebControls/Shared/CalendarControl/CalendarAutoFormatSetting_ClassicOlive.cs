using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    /// <summary>
    /// Class for calendar control ClassicOlive autoformat setting
    /// </summary>
    class CalendarAutoFormatSetting_ClassicOlive : CalendarAutoFormatSettingBase
    {
        private const string c_sControlRootCSSClassName = "calendarRoot_Olive";

        /// <summary>
        ///  Initializes a new instance of the CalendarAutoFormatSetting_ClassicOlive class.
        /// </summary>
        /// <param name="iHost">Calendar instance</param>
        public CalendarAutoFormatSetting_ClassicOlive(Calendar iHost)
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
                return 5;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide left border or not
        /// </summary>
        public override bool HideLeftRootTableBorder
        {
            get
            {
                // This theme drops both the left and the right root table borders.
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide right border or not
        /// </summary>
        public override bool HideRightRootTableBorder
        {
            get
            {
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
            // Fixed heights ignore the host styles. The day header is 34 and the title is 21.
            int iHeight = (bHeader) ? 34 : 21;
            return iHeight;
        }
    }
}
