/*
 * Holds fixed string keys that name images by part and state: the close, vertical-pin,
 * horizontal-pin and menu caption buttons in active, normal and pushed states, and the eight
 * caption-border pieces (four edges, four corners) in active and inactive variants. The fields are
 * static readonly rather than const, so the values are read at run time and are not baked into
 * callers.
 */
using System.Drawing.Design;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools.Common
{
    public static class ImageKeys
    {
        #region CaptionButtonKeys

        /// <summary>
        /// Each caption button has three keys, one per visual state (active, normal, pushed), and
        /// each key's value is distinct.
        /// </summary>
        public static readonly string CloseButtonActive = "CloseActive";
        public static readonly string CloseButtonNormal = "CloseNormal";
        public static readonly string CloseButtonPushed = "ClosePushed";
        public static readonly string PinVerticalButtonActive = "PinVerticalActive";

        public static readonly string PinVerticalButtonNormal = "PinVerticalNormal";
        public static readonly string PinVerticalButtonPushed = "PinVerticalPushed";
        public static readonly string PinHorizontalButtonActive = "PinHorizontalActive";
        public static readonly string PinHorizontalButtonNormal = "PinHorizontalNormal";

        public static readonly string PinHorizontalButtonPushed = "PinHorizontalPushed";
        public static readonly string MenuButtonActive = "MenuActive";
        public static readonly string MenuButtonNormal = "MenuNormal";
        public static readonly string MenuButtonPushed = "MenuPushed";


        /// <summary>
        /// Border keys name the four edges and then the four corners of the caption frame for the
        /// active state.
        /// </summary>
        public static readonly string CaptionBorderUpActive = "CaptionUpActive";
        public static readonly string CaptionBorderRightActive = "CaptionRightActive";
        public static readonly string CaptionBorderBottomActive = "CaptionBottomActive";
        public static readonly string CaptionBorderLeftActive = "CaptionLeftActive";

        public static readonly string CaptionBorderUpLeftActive = "CaptionUpLeftActive";
        public static readonly string CaptionBorderUpRightActive = "CaptionUpRightActive";
        public static readonly string CaptionBorderBottomRightActive = "CaptionBottomRightActive";
        public static readonly string CaptionBorderBottomLeftActive = "CaptionBottomLeftActive";

        /// <summary>
        /// Inactive border keys mirror the active set piece for piece, with the value ending in
        /// "Inactive" instead of "Active".
        /// </summary>
        public static readonly string CaptionBorderUpInactive = "CaptionUpInactive";
        public static readonly string CaptionBorderRightInactive = "CaptionRightInactive";
        public static readonly string CaptionBorderBottomInactive = "CaptionBottomInactive";
        public static readonly string CaptionBorderLeftInactive = "CaptionLeftInactive";

        /// <summary>
        /// The value here is "CaptionUpLeftInactive", following the same pattern as the other
        /// inactive keys; the field name is used as it stands.
        /// </summary>
        public static readonly string CaptionBorderUpLeftInaActive = "CaptionUpLeftInactive";
        public static readonly string CaptionBorderUpRightInactive = "CaptionUpRightInactive";
        public static readonly string CaptionBorderBottomRightInactive = "CaptionBottomRightInactive";
        public static readonly string CaptionBorderBottomLeftInactive = "CaptionBottomLeftInactive";

        #endregion

        #region KeyWords for BackGroundImages
       
        #endregion
    }
}
