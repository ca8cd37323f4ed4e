/*
 * Design-time editor that picks image indexes from the tree's State image list.
 */
using System;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    [CLSCompliant(false)]
    public class StateImageListUITypeEditor : TreeViewAdvImageListIndexUITypeEditor
    {
        public StateImageListUITypeEditor()
            : base(TreeViewAdvImageListIndexUITypeEditor.ImageListType.State)
        {
        }
    }
}
