/*
 * Fixes the Office 2007 blue tree view auto-format. It sets the root CSS class, a 19 by 20 pixel
 * line-image size, the line-image resource group and the file names of the fourteen left-to-right
 * connector slots. ShowLines is true while ShowVerticalLines returns false.
 * UseSeparateLineImages_RTL returns false and no _RTL name is overridden, so right-to-left members
 * keep the base class behaviour. All members return constants, so the object adds no state of its
 * own.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewAutoFormatSetting_Office2007Blue : TreeViewAutoFormatSettingBase
    {
        #region Constants

        /// <summary>
        /// Plain slots map to empty.gif, expandable slots to plus.gif and collapsible slots to
        /// minus.gif.
        /// </summary>
        private const string c_sLineImageEmpty   = "empty.gif";
        private const string c_sLineImagePlus    = "plus.gif";
        private const string c_sLineImageMinus   = "minus.gif";
   
        private const bool c_bShowLines   = true;

        private const string c_sControlRootCssClass = "tvView_Office2007Blue";
        #endregion

        #region Constants for images

        /// <summary>
        /// The width of 19 and height of 20 match the other Office 2007 formats here.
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
        /// Returns false; no right-to-left file name is overridden in this class.
        /// </summary>
        public override bool UseSeparateLineImages_RTL { get { return(false); } }

        /// <summary>
        /// Dash, I, Empty, L, R and T give empty.gif; their Minus forms give minus.gif and their
        /// Plus forms plus.gif.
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
        /// Hands the host to the base class unchanged.
        /// </summary>
        public TreeViewAutoFormatSetting_Office2007Blue(IAutoFormat iHost) : base(iHost)
        {
        }

        #endregion

        #region TreeViewAutoFormatSettingBase implementation


        /// <summary>
        /// Together with the CSS class, this blue resource group is all that separates this class
        /// from the black and silver Office 2007 settings.
        /// </summary>
        public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
        {
            return(TreeViewWebResourceManager.TreeViewResourceFiles.Office2007BlueAutoFormatLineImages);
        }

        #endregion
    }
}
