using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// PopupBase AutoFormat for Vista color scheme.
    /// </summary>
    internal class PopupBaseAutoFormatSetting_Vista
        : PopupBaseAutoFormatSettingBase
    {
        #region Constant fields...

        /// <summary>
        /// Border and background are CSS hex strings; the designer writes them unchanged into the
        /// design-time style attributes.
        /// </summary>
        private const string c_sBorderColor = "#909395";
        private const string c_sBackgroundColor = "#F9FCFC";

        // Shadow parameters: direction in degree [0 - 360], strength [1 - 10]
        private const int c_nShadowDirection = 135;
        /// <summary>
        /// Direction 135 and strength 3 are shared by all popup schemes, so only the colors set
        /// this scheme apart.
        /// </summary>
        private const int c_nShadowStrength = 3;

        /// <summary>
        /// The shadow color is the same grey in every popup scheme, so changing it here makes this
        /// scheme the odd one out.
        /// </summary>
        private const string c_sShadowColor = "#e3e3e3";
       
        // Border Settings.
        private const int c_nBorderWidth = 1;

        #endregion

        #region Constructor...

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHost">host control to use this auto format.</param>
        public PopupBaseAutoFormatSetting_Vista(IAutoFormat iHost)
            : base(iHost)
        {
        }

        #endregion

        #region Override properties...

        /// <summary>
        /// Gets/Sets border color.
        /// </summary>
        public override string BorderColor
        {
            get { return c_sBorderColor; }
        }

        /// <summary>
        /// Gets/Sets background color.
        /// </summary>
        public override string BackgroundColor
        {
            get { return c_sBackgroundColor; }
        }

        /// <summary>
        /// Gets/Sets border width in pixel.
        /// </summary>
        public override int BorderWidth
        {
            // The designer writes this as "1px", so the value must be a whole pixel count.
            get { return c_nBorderWidth; }
        }

        /// <summary>
        /// gets shadow color.
        /// </summary>
        public override string ShadowColor
        {
            get { return c_sShadowColor; }
        }

        /// <summary>
        /// gets shadow direction.
        /// </summary>
        public override int ShadowDirection
        {
            get { return c_nShadowDirection; }
        }

        /// <summary>
        /// gets shadow strength.
        /// </summary>
        public override int ShadowStrength
        {
            get { return c_nShadowStrength; }
        }

        #endregion
    }
}
