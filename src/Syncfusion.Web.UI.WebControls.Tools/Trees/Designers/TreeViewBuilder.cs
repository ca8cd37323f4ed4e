using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Trees.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Designers
{
	/// <summary>
	/// Summary description for TreeViewBuilder.
	/// </summary>
	internal class TreeViewBuilder
	{
        #region Static Methods

        /// <summary>
        /// Helper function for creating a menu with appropriate MenuNodeContainerType.
        /// </summary>
        /// <param name="emtMenuType">it type</param>
        /// <param name="mnParentNode">parent node</param>
        /// <param name="iHost">the parent host</param>
        public static MenuNodeContainerBase CreatePanel(TVType emtMenuType, 
                                               MenuNode mnParentNode, IItemHost iHost)
        {
            // The cast below yields null if the factory returns a node that is not a container,
            // and the caller then receives null.
            MenuNode mn = TVFactory.GetPredefinedTreeViewNode(emtMenuType, TVNType.Panel, iHost);
            // All INodeContainer instances also inherit from MenuNode
            MenuNodeContainerBase mnc = mn as MenuNodeContainerBase;

            // With no parent the panel stays detached; BuildEmpty relies on this to make the root
            // panel.
            if (mnParentNode != null)
            {
                // Both links are set so the child knows its parent and the parent exposes the
                // panel as its submenu.
                mn.ParentNode = mnParentNode;
                mnParentNode.SubMenu = mnc;
            }

            return mnc;
        }

        /// <summary>
        /// Creates a tree view node and inserts it into the container at the given index.
        /// </summary>
        public static MenuNode CreateTreeViewItem(TVType emtMenuType, IMenuItemContainer iContainer, 
                                                                        int nIdx, IItemHost iHost)
        {
            // A null container leaves the node unattached, and the caller must insert it.
            MenuNode mn = TVFactory.GetPredefinedTreeViewNode(emtMenuType, TVNType.TreeViewNode, iHost);
            if (iContainer != null)
                iContainer.InsertItem(mn, nIdx);
            return mn;
        }

        /// <summary>
        /// Creates a tree view node and inserts it into the container.
        /// </summary>
        public static MenuNode CreateTreeViewItem(TVType emtMenuType, 
                                    IMenuItemContainer iContainer, IItemHost iHost)
        {
            // An index of -1 is passed on to InsertItem, which decides where such a node goes.
            return CreateTreeViewItem(emtMenuType, iContainer, -1, iHost);
        }

        #endregion

        /// <summary>
        /// Builds a tree holding only a root panel; the core is the host of that panel.
        /// </summary>
        internal void BuildEmpty(TVType eType, out TreeViewCore tv)
        {
            tv = new TreeViewCore();

            MenuNode mn = CreatePanel(eType, null, tv);

            tv.CreateTree(mn);
        }
	}
}
