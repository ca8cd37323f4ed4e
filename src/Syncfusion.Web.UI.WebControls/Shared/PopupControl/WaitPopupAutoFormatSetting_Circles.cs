using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// WaitPopup AutoFormat for Circles color scheme.
    /// </summary>
    internal class WaitPopupAutoFormatSetting_Circles
        : WaitPopupAutoFormatSettingBase
    {
        #region Constant fields...

        /// <summary>
        /// Joined to ResourceImagesPath to form the resource name, so this must match the embedded
        /// GIF's file name exactly, including case.
        /// </summary>
        private string c_sWaitingImageName = "waiting_circles.gif";

        #endregion

        #region Constructor...

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHost">host control to use this auto format.</param>
        public WaitPopupAutoFormatSetting_Circles(IAutoFormat iHost)
            : base(iHost)
        {
        }

        #endregion

        #region Override properties...

        /// <summary>
        /// image name used for waiting as background.
        /// </summary>
        public override string WaitingImageName
        {
            get
            {
                // DisableBackColor is not overridden here, so this style keeps the base Silver.
                return c_sWaitingImageName;
            }
        }

        #endregion
    }
}
