using System.Drawing;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// WaitPopup AutoFormat for Color Scheme.
    /// </summary>
    internal class WaitPopupAutoFormatSettingBase
        : CommonAutoFormatBase
    {
        #region constant fields...

        /// <summary>
        /// This is the embedded-resource namespace prefix; an image name is joined to it with a dot
        /// to form the resource name.
        /// </summary>
        private const string c_sResourceImagesPath
            = "Syncfusion.Web.UI.WebControls.Shared.CallbackControl.Images";

        #endregion

        #region constructor...

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHost">host control to use this auto format.</param>
        public WaitPopupAutoFormatSettingBase(IAutoFormat iHost)
            : base(iHost)
        {
        }

        #endregion

        #region AutoFormat settings...

        /// <summary>
        /// image name used for waiting as background.
        /// </summary>
        public virtual string WaitingImageName
        {
            get
            {
                // The base class has no image. The full path then becomes the prefix plus a
                // trailing dot, which is not empty, so the designer still asks for it.
                return "";
            }
        }

        /// <summary>
        /// background color when disabled.
        /// </summary>
        public virtual Color DisableBackColor
        {
            get
            {
                // Silver is the default; many subclasses override this with White.
                return Color.Silver;
            }
        }

        /// <summary>
        /// Resource Path of Images.
        /// </summary>
        public virtual string ResourceImagesPath
        {
            get
            {
                // Subclasses can override this to take images from another resource namespace; the
                // full-path method follows the override.
                return c_sResourceImagesPath;
            }
        }

        /// <summary>
        /// Returns the full resource path for image defined by WaitingImageName.
        /// </summary>
        /// <returns>full resource path of WaitingImageName.</returns>
        public string GetWaitingImageFullResourcePath()
        {
            // For example, "waiting_dots.gif" gives
            // "Syncfusion.Web.UI.WebControls.Shared.CallbackControl.Images.waiting_dots.gif". The
            // name must match the embedded resource exactly.
            string sWaitingImageName
                = ResourceImagesPath + "." + WaitingImageName;

            // The result is never empty, even when WaitingImageName is empty, because the prefix
            // and dot are always present.
            return sWaitingImageName;
        }

        #endregion
    }
}
