/*
 * Fixes the Office 2007 silver tree view auto-format. It sets the root CSS class, 19 by 20 pixel
 * line images, the line-image resource group and file names for the fourteen left-to-right
 * connector slots. Lines are shown but vertical lines are not. UseSeparateLineImages_RTL is false
 * and no _RTL name is overridden, so right-to-left members fall back to the base class. Each
 * member returns a constant.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewAutoFormatSetting_Office2007Silver : TreeViewAutoFormatSettingBase
    {
        #region Constants

        /// <summary>
        /// Every overridden slot reads one of these three names, so changing one affects several
        /// slots at once.
        /// </summary>
        private const string c_sLineImageEmpty   = "empty.gif";
        private const string c_sLineImagePlus    = "plus.gif";
        private const string c_sLineImageMinus   = "minus.gif";

        private const bool c_bShowLines   = true;

        private const string c_sControlRootCssClass = "tvView_Office2007Silver";
        #endregion

        #region Constants for images

        /// <summary>
        /// These are 19 by 20 pixels, the same as the blue and black Office 2007 settings.
        /// </summary>
        private static readonly Unit c_sLineImgageWidth  = Unit.Pixel(19);
        private static readonly Unit c_sLineImgageHeight = Unit.Pixel(20);

        #endregion

        #region Properties

       public override string ControlRootCssClass
        {
            get { return(c_sControlRootCssClass); }
        }

        public override bool ShowLines { get { return (c_bShowLines); } }

        public override Unit LineImageHeight { get { return (c_sLineImgageHeight); } }
        public override Unit LineImageWidth { get { return (c_sLineImgageWidth); } }

        public override bool ShowVerticalLines { get { return(false);} }

        /// <summary>
        /// Returns false, and this class sets no _RTL file names.
        /// </summary>
        public override bool UseSeparateLineImages_RTL { get { return(false); } }

        /// <summary>
        /// The Minus suffix yields minus.gif, the Plus suffix plus.gif, and every other slot
        /// empty.gif; for example, LineImageRMinus returns minus.gif.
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

        #endregion

        #region Construction

        /// <summary>
        /// Only forwards the host to the base constructor.
        /// </summary>
        public TreeViewAutoFormatSetting_Office2007Silver(IAutoFormat iHost) : base(iHost)
        {
        }

        #endregion

        #region TreeViewAutoFormatSettingBase implementation


        /// <summary>
        /// This silver group and the CSS class are the only values that differ from the blue and
        /// black Office 2007 classes.
        /// </summary>
        public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
        {
            return(TreeViewWebResourceManager.TreeViewResourceFiles.Office2007SilverAutoFormatLineImages);
        }

        #endregion
    }
}
