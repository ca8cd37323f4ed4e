using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Drawing;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// WaitPopup AutoFormat for OrangeCircles color scheme.
    /// </summary>
    internal class WaitPopupAutoFormatSetting_OrangeCircles
        : WaitPopupAutoFormatSettingBase
    {
        #region Constant fields...

        /// <summary>
        /// Joined to ResourceImagesPath with a dot, so this must match the embedded GIF's resource
        /// name exactly, including case.
        /// </summary>
        private string c_sWaitingImageName = "circle_orange.gif";

        #endregion

        #region Constructor...

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHost">host control to use this auto format.</param>
        public WaitPopupAutoFormatSetting_OrangeCircles(IAutoFormat iHost)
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
                return c_sWaitingImageName;
            }
        }

        /// <summary>
        /// background color when disabled.
        /// </summary>
        public override Color DisableBackColor
        {
            get
            {
                // Replaces the base Silver with White for this style only.
                return Color.White;
            }
        }

        #endregion
    }
}
