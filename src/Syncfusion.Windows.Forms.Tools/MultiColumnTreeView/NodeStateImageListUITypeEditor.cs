/*
 * Design-time editor that picks image indexes from the tree's NodeState image list.
 */
using System;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    [CLSCompliant(false)]
    public class NodeStateImageListUITypeEditor : TreeViewAdvImageListIndexUITypeEditor
    {
        public NodeStateImageListUITypeEditor()
            : base(TreeViewAdvImageListIndexUITypeEditor.ImageListType.NodeState)
        {
        }
    }
}
