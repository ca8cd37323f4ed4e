using System;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    /// <summary>
    /// Base Class for calendar control AutoFormat setting
    /// </summary>
    class CalendarAutoFormatSettingBase : CommonAutoFormatBase
    {
        /// <summary>
        /// Passes the calendar up as the host, so Name is the calendar's AutoFormat value at
        /// construction time.
        /// </summary>
        public CalendarAutoFormatSettingBase(Calendar iHost)
            : base(iHost)
        {
        }

        protected virtual string GetImagePath(string sImageName)
        {
            // Builds the URL from the theme's image resource set, which is ImagesResourceFiles,
            // and the plain file name. It needs a Calendar host, because AutoFormatControl is null
            // for any other host type.
            string strImageURL = "";
            string strImageFileName = sImageName;
            strImageURL = this.AutoFormatControl.WebResourceManager.GetWebResourceUrl(this.ImagesResourceFiles, EResourceScope.EmbeddedSpecific, strImageFileName);
            return strImageURL;
        }

        #region Public Properties

        private const string c_sControlRootCSSClassName = "calendarRoot";
        /// <summary> 
        /// Gets the Control Root CSS ClassName 
        /// </summary> 
        public virtual string ControlRootCSSClassName
        {
            get
            {
                return c_sControlRootCSSClassName;
            }
        }


        /// <summary>
        /// This is a file name, not a URL. GetNextMonthImageURL turns it into a resource URL.
        /// </summary>
        private const string c_sNextMonthImageURL = "next.gif";
        /// <summary> 
        /// Gets NextMonthImageURL. 
        /// </summary> 
        public virtual string NextMonthImageURL
        {
            get
            {
                return c_sNextMonthImageURL;
            }
        }


        /// <summary>
        /// This is a file name, not a URL. GetPreviousMonthImage turns it into a resource URL.
        /// </summary>
        private const string c_sPreviousMonthImageURL = "prev.gif";
        /// <summary> 
        /// Gets PreviousMonthImageURL. 
        /// </summary> 
        public virtual string PreviousMonthImageURL
        {
            get
            {
                return c_sPreviousMonthImageURL;
            }
        }

        /// <summary>
        /// Gets Resource Id of the calendar control images
        /// </summary>
        public virtual int ImagesResourceFiles
        {
            // The base theme uses resource set 2. Each theme overrides this so GetImagePath
            // resolves the same file names inside that theme's own image set.
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Gets the host calendar control
        /// </summary>
        public new Calendar AutoFormatControl
        {
            get
            {
                // Uses "as", so this is null when the host is not a Calendar. Members that use it
                // would then throw NullReferenceException.
                return base.AutoFormatControl as Calendar;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide left border from root table
        /// </summary>
        public virtual bool HideLeftRootTableBorder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide right border from root table
        /// </summary>
        public virtual bool HideRightRootTableBorder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide bottom border from root table
        /// </summary>
        public virtual bool HideBottomRootTableBorder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to hide top border from root table
        /// </summary>
        public virtual bool HideTopRootTableBorder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to use Day Header CSS setting
        /// </summary>
        public virtual bool SetDayHeaderContCssSetting
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to show the week header separator or not 
        /// </summary>
        public virtual bool ShowHeaderWeekTextSeparator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the position of month caption 
        /// </summary>
        public virtual EMonthCaptionPosition MonthPosition
        {
            get
            {
                return EMonthCaptionPosition.Top;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the height of header part 
        /// </summary>
        /// <param name="bHeader">whether header part or not</param>
        /// <returns>calculated height</returns>
        public virtual int GetHeaderPartHeight(bool bHeader)
        {
            // A true bHeader selects the day header style, and false selects the title style.
            Style m_style = (bHeader) ? ((ICalendarAdditional)AutoFormatControl).DayHeaderStyle : ((ICalendarAdditional)AutoFormatControl).TitleStyle;
            // The height is used only when it is set in pixels, and anything else falls back to
            // 22. For example, 30px gives 30, while an unset height or 2em gives 22. Fractional
            // pixel values are truncated.
            int iHeight = (m_style.Height.IsEmpty || m_style.Height.Type != UnitType.Pixel) ? 22 : (int)m_style.Height.Value;
            return iHeight;
        }

        /// <summary>
        /// Gets NextMonthImage.
        /// </summary>
        public virtual string GetNextMonthImageURL()
        {
            // Themes change the arrow images by overriding ImagesResourceFiles. The file names
            // stay the same across themes.
            string strImagePath = this.GetImagePath(this.NextMonthImageURL);
            return strImagePath;
        }

        /// <summary>
        /// Gets PreviousMonthImage.
        /// </summary>
        public virtual string GetPreviousMonthImage()
        {
            string strImagePath = this.GetImagePath(this.PreviousMonthImageURL);
            return strImagePath;
        }
        #endregion
    }
}
