/*
 * Describes the Outlook tree view auto-format by overriding the root CSS class, ShowLines, a 19 by
 * 20 pixel line-image size and the line-image resource group. Line-image file names and every
 * other setting keep the base class behaviour. Everything returned is a constant, so the object
 * adds no state beyond what the base constructor keeps.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewAutoFormatSetting_Outlook : TreeViewAutoFormatSettingBase
    {
        #region Constants

        private const bool c_bShowLines   = true;

        private const string c_sControlRootCssClass = "tvView_Outlook";
        #endregion

        #region Constants for images

        /// <summary>
        /// 19 pixels wide and 20 high, the same size as the Hay, Sunset, SyncfusionBlue and WebBlue
        /// formats.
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

        #endregion

        #region Construction

        public TreeViewAutoFormatSetting_Outlook(IAutoFormat iHost) : base(iHost)
        {
        }

        #endregion

        #region TreeViewAutoFormatSettingBase implementation


        /// <summary>
        /// Returns the Outlook line-image group, which with the CSS class sets this format apart
        /// from those with equal sizes.
        /// </summary>
        public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
        {
            return(TreeViewWebResourceManager.TreeViewResourceFiles.OutlookAutoFormatLineImages);
        }

        #endregion
    }
}
