/*
 * Inherits every setting of TreeViewAutoFormatSettingBase except ControlRootCssClass, which it
 * fixes to tvView_WindowsClassic; the constructor only hands the host to the base class.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    /// <summary>
    /// Represents the TreeView control AutoFormatSetting_WindowsClassic.
    /// </summary>
    /// <exclude/>
    internal class TreeViewAutoFormatSetting_WindowsClassic : TreeViewAutoFormatSettingBase
    {
        #region constructor...
        public TreeViewAutoFormatSetting_WindowsClassic(Shared.Common.IAutoFormat iHost) : base(iHost) { }
        #endregion
        #region overrides...
        private const string c_sControlRootCssClass = "tvView_WindowsClassic";

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }
        #endregion
    }
}
