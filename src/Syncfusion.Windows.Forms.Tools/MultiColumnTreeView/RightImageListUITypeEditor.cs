/*
 * Design-time editor that picks image indexes from the tree's Right image list.
 */
using System;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    [CLSCompliant(false)]
    public class RightImageListUITypeEditor:TreeViewAdvImageListIndexUITypeEditor
    {
        public RightImageListUITypeEditor()
            : base(TreeViewAdvImageListIndexUITypeEditor.ImageListType.Right)
        {
        }
    }
}
