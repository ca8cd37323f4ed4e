/*
 * Supplies the Vista look for the GroupBar with a constant root CSS class and a fixed 228 pixel
 * width; top item spacing is left to the base class, which reads it from the GroupBar.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    internal class GroupBarAutoFormatSetting_Vista : GroupBarAutoFormatSettingBase
    {
        private const string c_sControlRootCSSClass = "groupBarRootCSSClassVista";
        private Unit c_nWidth = Unit.Pixel(228);

        public GroupBarAutoFormatSetting_Vista(IAutoFormat iHost)
            : base(iHost)
        {
        }

        #region Auto Format Look Properties

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        #endregion

        /// <summary>
        /// Returning true makes the base GetAutoFormatItemLook create and cache its own default and
        /// disabled looks for items without a parent item.
        /// </summary>
        internal override bool NeedToCreateRootLook()
        {
            return true;
        }

        public override Unit Width
        {
            get
            {
                return c_nWidth;
            }
        }
    }
}
