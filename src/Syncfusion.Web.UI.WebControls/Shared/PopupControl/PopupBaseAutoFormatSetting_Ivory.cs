using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// PopupBase AutoFormat for Ivory color scheme.
    /// </summary>
    internal class PopupBaseAutoFormatSetting_Ivory
        : PopupBaseAutoFormatSettingBase
    {
        #region Constant fields...

        /// <summary>
        /// Colors are CSS hex strings, passed unchanged to the design-time style attributes as
        /// background-color and border-color.
        /// </summary>
        private const string c_sBorderColor = "#dbdb66";
        private const string c_sBackgroundColor = "#fffff5";
        private const string c_sShadowColor = "#e3e3e3";

        // Shadow parameters: direction in degree [0 - 360], strength [1 - 10]
        private const int c_nShadowDirection = 135;
        /// <summary>
        /// Strength 3 and direction 135 match every other popup scheme, so popups share one shadow
        /// look and differ only in color.
        /// </summary>
        private const int c_nShadowStrength = 3;

        // Border Settings.
        private const int c_nBorderWidth = 1;

        #endregion

        #region Constructor...

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHost">host control to use this auto format.</param>
        public PopupBaseAutoFormatSetting_Ivory(IAutoFormat iHost)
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
            // Each property returns a constant, so the value is the same for every host control
            // and never changes at run time.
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
            // The designer appends "px" to this value, so 1 becomes "1px"; keep it a whole pixel
            // count.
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
