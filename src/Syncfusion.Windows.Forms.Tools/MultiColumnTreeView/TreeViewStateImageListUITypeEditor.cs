/*
 * Configures the base TreeViewAdvImageListIndexEditor to work with the State image list type.
 */
namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    public class TreeViewStateImageListUITypeEditor : TreeViewAdvImageListIndexEditor
    {
        public TreeViewStateImageListUITypeEditor() : base(TreeViewAdvImageListIndexEditor.ImageListType.State)
        {
        }
    }
}
