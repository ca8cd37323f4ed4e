/*
 * Fixes the Office 2007 black tree view auto-format. It sets the root CSS class, a 19 by 20 pixel
 * line-image size, the line-image resource group and file names for the fourteen left-to-right
 * connector slots. Vertical lines are off while ShowLines stays true. UseSeparateLineImages_RTL
 * returns false, and no _RTL name is overridden here, so those are left to the base class. Every
 * member returns a constant.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewAutoFormatSetting_Office2007Black : TreeViewAutoFormatSettingBase
    {
        #region Constants

        /// <summary>
        /// Three names cover every overridden slot: plain shapes use empty.gif, Plus slots plus.gif
        /// and Minus slots minus.gif.
        /// </summary>
        private const string c_sLineImageEmpty   = "empty.gif";
        private const string c_sLineImagePlus    = "plus.gif";
        private const string c_sLineImageMinus   = "minus.gif";

        private const bool c_bShowLines   = true;

        private const string c_sControlRootCssClass = "tvView_Office2007Black";
        #endregion

        #region Constants for images

        /// <summary>
        /// These sizes are 19 by 20, unlike the square 9 pixel images of the Black and Vista
        /// formats, which use the same three file names.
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
        /// Returns false, and this class overrides none of the _RTL file names, leaving those
        /// members to the base class.
        /// </summary>
        public override bool UseSeparateLineImages_RTL { get { return(false); } }

        /// <summary>
        /// Only the Minus or Plus suffix changes the file. For example, LineImageLPlus returns
        /// plus.gif and LineImageL returns empty.gif.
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
        /// Passes the host to the base class with no further setup.
        /// </summary>
        public TreeViewAutoFormatSetting_Office2007Black(IAutoFormat iHost) : base(iHost)
        {
        }

        #endregion

        #region TreeViewAutoFormatSettingBase implementation


        /// <summary>
        /// The Office 2007 blue and silver classes share these file names, sizes and flags. They
        /// differ from this class only in this resource group and the CSS class.
        /// </summary>
        public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
        {
            return(TreeViewWebResourceManager.TreeViewResourceFiles.Office2007BlackAutoFormatLineImages);
        }

        #endregion
    }
}
