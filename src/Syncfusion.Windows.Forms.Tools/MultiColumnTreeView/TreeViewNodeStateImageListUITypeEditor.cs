/*
 * Configures the base TreeViewAdvImageListIndexEditor to work with the NodeState image list type.
 */
namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    public class TreeViewNodeStateImageListUITypeEditor : TreeViewAdvImageListIndexEditor
    {
        public TreeViewNodeStateImageListUITypeEditor() : base(TreeViewAdvImageListIndexEditor.ImageListType.NodeState)
        {
        }
    }
}
