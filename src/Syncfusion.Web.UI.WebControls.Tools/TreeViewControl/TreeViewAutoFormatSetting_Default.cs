/*
 * Keeps every inherited setting of TreeViewAutoFormatSettingBase except the line-image resource
 * set, which it points at DefaultAutoFormatLineImages; the constructor only hands the host to the
 * base class.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    /// <summary>
    /// Represents the TreeView control AutoFormatSetting_Default.
    /// </summary>
    /// <exclude/>
    internal class TreeViewAutoFormatSetting_Default : TreeViewAutoFormatSettingBase
    {
        #region constructor...
        public TreeViewAutoFormatSetting_Default(Shared.Common.IAutoFormat iHost) : base(iHost) { }
        #endregion
        #region overrides...
        public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
        {
            return TreeViewWebResourceManager.TreeViewResourceFiles.DefaultAutoFormatLineImages;
        }
        #endregion
    }
}
