/*
 * Supplies the fixed look of one tree view auto-format. It gives a root CSS class, a line-image
 * resource group, a 9 by 9 pixel line-image size and a file name for every connector slot, in both
 * left-to-right and right-to-left layout. Every member returns a constant, and the class adds no
 * fields, so instances differ only in the host handed to the base constructor. All connector slots
 * collapse onto three names: plain slots use empty.gif, expandable slots plus.gif and collapsible
 * slots minus.gif. The right-to-left plus and minus slots switch to rtl_ prefixed files.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewAutoFormatSetting_Black : TreeViewAutoFormatSettingBase
    {
        #region Constants

        /// <summary>
        /// These three names serve all fourteen left-to-right slots, so editing one constant
        /// changes every slot that reads it.
        /// </summary>
        private const string c_sLineImageEmpty   = "empty.gif";
        private const string c_sLineImagePlus    = "plus.gif";
        private const string c_sLineImageMinus   = "minus.gif";

        /// <summary>
        /// Only the plus and minus names differ from the left-to-right set. The empty name here is
        /// read by LineImageEmpty_RTL alone.
        /// </summary>
        private const string c_sLineImageEmpty_RTL   = "empty.gif";
        private const string c_sLineImagePlus_RTL    = "rtl_plus.gif";
        private const string c_sLineImageMinus_RTL   = "rtl_minus.gif";

        /// <summary>
        /// ShowLines is on, yet ShowVerticalLines below returns false, so the two flags are set
        /// separately.
        /// </summary>
        private const bool c_sShowLines   = true;

        private const string c_sControlRootCssClass = "tvView_Black";
        #endregion

        #region Constants for images

        /// <summary>
        /// Width and height are equal, so line images are 9 pixel squares. Unit is a struct, which
        /// is why these are static readonly rather than const.
        /// </summary>
        private static readonly Unit    c_sLineImgageWidth    = Unit.Pixel(9);
        private static readonly Unit    c_sLineImgageHeight   = Unit.Pixel(9);

        #endregion

        #region Construction

        /// <summary>
        /// Passes the host straight to the base class; this class adds no construction logic.
        /// </summary>
        public TreeViewAutoFormatSetting_Black(IAutoFormat iHost) : base(iHost)
        {
        }

        #endregion

        #region TreeViewAutoFormatSettingBase implementation

        public override string ControlRootCssClass
        {
            get { return(c_sControlRootCssClass); }
        }

        /// <summary>
        /// Returns the enum value naming this format's line-image resources, which pairs with the
        /// file names returned below.
        /// </summary>
        public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
        {
            return(TreeViewWebResourceManager.TreeViewResourceFiles.BlackAutoFormatLineImages);
        }

        public override bool ShowLines { get { return(c_sShowLines); } }

        public override bool ShowVerticalLines { get { return(false);} }

        public override Unit LineImageHeight { get { return (c_sLineImgageHeight); } }
        public override Unit LineImageWidth { get { return (c_sLineImgageWidth); } }

        /// <summary>
        /// Plain shapes (Dash, I, L, R, T and Empty) all return empty.gif, so only the suffix
        /// decides the file. For example, LineImageT returns empty.gif, LineImageTMinus returns
        /// minus.gif and LineImageTPlus returns plus.gif.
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
        /// Follows the same shape-to-name pattern, except that plus and minus slots use the rtl_
        /// files. For example, LineImageTPlus_RTL returns rtl_plus.gif, where LineImageTPlus
        /// returns plus.gif.
        /// </summary>
        public override string LineImageDash_RTL { get { return (c_sLineImageEmpty); } }
        public override string LineImageDashMinus_RTL { get { return (c_sLineImageMinus_RTL); } }
        public override string LineImageDashPlus_RTL { get { return (c_sLineImagePlus_RTL); } }
        public override string LineImageI_RTL { get { return (c_sLineImageEmpty); } }
        /// <summary>
        /// Reads c_sLineImageEmpty_RTL, whereas the other empty RTL slots read c_sLineImageEmpty.
        /// Both hold empty.gif now, so changing only one constant makes this slot differ from the
        /// rest.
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
