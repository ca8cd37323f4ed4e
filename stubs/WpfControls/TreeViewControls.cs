// Stand-ins for the tree view control and its parts (not in these parts), named by type by 022's
// designer metadata and initializer. They carry no members: the metadata only attaches attributes to
// them, and the initializer only creates a node.
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.TreeView
{
    /// <summary>The tree view control.</summary>
    public class SolnoDor : Control
    {
    }

    /// <summary>The panel that lays out the node views.</summary>
    public class TreeNodeContainer : Panel
    {
    }

    /// <summary>The view of one node.</summary>
    public class TreeNodeView : ContentControl
    {
    }

    /// <summary>The item container of one node.</summary>
    public class TreeViewItem : ContentControl
    {
    }

    /// <summary>The preview shown while a node is dragged.</summary>
    public class TreeViewDragPreviewControl : Control
    {
    }
}

namespace Syncfusion.UI.Xaml.TreeView.Engine
{
    /// <summary>One node of the tree's data.</summary>
    public class TreeViewNode
    {
    }
}
