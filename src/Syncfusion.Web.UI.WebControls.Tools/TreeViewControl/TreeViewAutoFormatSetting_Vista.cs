/*
 * Fixes the Vista tree view auto-format. It supplies the root CSS class, the line-image resource
 * group, a 9 by 9 pixel line-image size and a file name for every connector slot in both text
 * directions. It matches the Black setting value for value, apart from the CSS class and the
 * resource group. All members return constants. Connector slots collapse onto empty.gif, plus.gif
 * and minus.gif, and the right-to-left plus and minus slots use rtl_ prefixed files instead.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewAutoFormatSetting_Vista : TreeViewAutoFormatSettingBase
    {
        #region Constants

        /// <summary>
        /// These three names serve all fourteen left-to-right slots, so changing one affects every
        /// slot that reads it.
        /// </summary>
        private const string c_sLineImageEmpty   = "empty.gif";
        private const string c_sLineImagePlus    = "plus.gif";
        private const string c_sLineImageMinus   = "minus.gif";

        /// <summary>
        /// Only the plus and minus names change for right-to-left. This empty name is read solely
        /// by LineImageEmpty_RTL, while the other empty RTL slots read c_sLineImageEmpty.
        /// </summary>
        private const string c_sLineImageEmpty_RTL   = "empty.gif";
        private const string c_sLineImagePlus_RTL    = "rtl_plus.gif";
        private const string c_sLineImageMinus_RTL   = "rtl_minus.gif";

        private const string c_sControlRootCssClass = "tvView_Vista";
        #endregion

        #region Constants for images

        /// <summary>
        /// Equal width and height give 9 pixel square images. These are static readonly because
        /// Unit is a struct and cannot be const.
        /// </summary>
        private static readonly Unit    c_sLineImgageWidth    = Unit.Pixel(9);
        private static readonly Unit    c_sLineImgageHeight   = Unit.Pixel(9);

        #endregion

        #region Constants

        /// <summary>
        /// ShowLines is true here, while ShowVerticalLines further down returns false.
        /// </summary>
        private const bool c_bShowLines   = true;

        #endregion

        #region Construction

        /// <summary>
        /// Passes the host to the base class; nothing else is set up.
        /// </summary>
        public TreeViewAutoFormatSetting_Vista(IAutoFormat iHost) : base(iHost)
        {
        }

        #endregion

        #region Properties

        public override bool ShowLines { get { return(c_bShowLines); } }

        public override string ControlRootCssClass
        {
            get { return(c_sControlRootCssClass); }
        }

        #endregion

        #region TreeViewAutoFormatSettingBase implementation Overrides

        /// <summary>
        /// Returns the Vista line-image group, the value that, along with the CSS class, sets this
        /// class apart from the Black setting.
        /// </summary>
        public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
        {
            return(TreeViewWebResourceManager.TreeViewResourceFiles.VistaAutoFormatLineImages);
        }

        public override bool ShowVerticalLines { get { return(false);} }

        /// <summary>
        /// Both dimensions are 9 pixels, as defined above.
        /// </summary>
        public override Unit LineImageHeight { get { return (c_sLineImgageHeight); } }
        public override Unit LineImageWidth { get { return (c_sLineImgageWidth); } }


        /// <summary>
        /// Plain shapes (Dash, I, Empty, L, R, T) return empty.gif. Minus forms return minus.gif
        /// and Plus forms plus.gif; for example, LineImageLMinus gives minus.gif.
        /// </summary>
        public override string LineImageDash { get { return (c_sLineImageEmpty); } }
        public override string LineImageDashMinus { get { return (c_sLineImageMinus); } }
        public override string LineImageDashPlus { get { return (c_sLineImagePlus); } }
        public override string LineImageI { get { return (c_sLineImageEmpty); } }
        public override string LineImageEmpty { get { return (c_sLineImageEmpty); } }
        public override string LineImageL { get { return (c_sLineImageEmpty); } }
        public override string LineImageLMinus { get { return (c_sLineImageMinus); } }
        public override string LineImageLPlus { get { return (c_sLineImagePlus); } }
        public override string LineImageR { get { return (c_sLineImageEmpty); } }
        public override string LineImageRMinus { get { return (c_sLineImageMinus); } }
        public override string LineImageRPlus { get { return (c_sLineImagePlus); } }
        public override string LineImageT { get { return (c_sLineImageEmpty); } }
        public override string LineImageTMinus { get { return (c_sLineImageMinus); } }
        public override string LineImageTPlus { get { return (c_sLineImagePlus); } }

        /// <summary>
        /// Uses the same pattern with the rtl_ files for expandable and collapsible slots. For
        /// example, LineImageRPlus_RTL returns rtl_plus.gif, while LineImageR_RTL returns
        /// empty.gif.
        /// </summary>
        public override string LineImageDash_RTL { get { return (c_sLineImageEmpty); } }
        public override string LineImageDashMinus_RTL { get { return (c_sLineImageMinus_RTL); } }
        public override string LineImageDashPlus_RTL { get { return (c_sLineImagePlus_RTL); } }
        public override string LineImageI_RTL { get { return (c_sLineImageEmpty); } }
        /// <summary>
        /// The only slot reading c_sLineImageEmpty_RTL. The value equals c_sLineImageEmpty now, but
        /// the two constants can be changed independently.
        /// </summary>
        public override string LineImageEmpty_RTL { get { return (c_sLineImageEmpty_RTL); } }
        public override string LineImageL_RTL { get { return (c_sLineImageEmpty); } }
        public override string LineImageLMinus_RTL { get { return (c_sLineImageMinus_RTL); } }
        public override string LineImageLPlus_RTL { get { return (c_sLineImagePlus_RTL); } }
        public override string LineImageR_RTL { get { return (c_sLineImageEmpty); } }
        public override string LineImageRMinus_RTL { get { return (c_sLineImageMinus_RTL); } }
        public override string LineImageRPlus_RTL { get { return (c_sLineImagePlus_RTL); } }
        public override string LineImageT_RTL { get { return (c_sLineImageEmpty); } }
        public override string LineImageTMinus_RTL { get { return (c_sLineImageMinus_RTL); } }
        public override string LineImageTPlus_RTL { get { return (c_sLineImagePlus_RTL); } }
        
        #endregion
    }
}
