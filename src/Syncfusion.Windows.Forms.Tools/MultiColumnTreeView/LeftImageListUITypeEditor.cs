/*
 * Design-time editor that picks image indexes from the tree's Left image list.
 */
using System;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    [CLSCompliant(false)]
    public class LeftImageListUITypeEditor:TreeViewAdvImageListIndexUITypeEditor
    {
        public LeftImageListUITypeEditor()
            : base(TreeViewAdvImageListIndexUITypeEditor.ImageListType.Left)
        {
        }
    }
}
