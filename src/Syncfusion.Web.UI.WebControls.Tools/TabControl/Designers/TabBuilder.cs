/*
 * Static helpers that create and remove tab strip nodes through TabItemFactory, plus an instance
 * method that gives a new TabCore an empty tree. CreatePanel links a panel to its parent in both
 * directions. CreateTabItem inserts the new item into an optional container. RemoveItem detaches a
 * node from its parent container. BuildEmpty creates a parentless panel and passes it to
 * CreateTree.
 */
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Designers
{
    internal class TabBuilder
    {
        public static MenuNodeContainerBase
            CreatePanel(TabStripType tabType, MenuNode mnParentNode,
                            IItemHost iHost)
        {
            MenuNode            mnPanel;
            MenuNodeContainerBase mncPanel;
            
            mnPanel             = TabItemFactory.GetPredefinedTabItem(tabType, TabItemType.Panel, iHost);
            // mnPanel is used for the parent link, and mncPanel is used both as the parent's
            // SubMenu and as the return value.
            mncPanel            = mnPanel as MenuNodeContainerBase;

            // With a null parent, the panel is returned unlinked, as BuildEmpty requires.
            if (null != mnParentNode)
            {
                mnPanel.ParentNode          = mnParentNode;
                mnParentNode.SubMenu        = mncPanel;
            }

            return mncPanel;
        }

        public static MenuNode 
            CreateTabItem(TabStripType tabType, IMenuItemContainer iContainer,
                int nIdx, IItemHost iHost)
        {
            MenuNode            mnTabItem;

            mnTabItem           = TabItemFactory.GetPredefinedTabItem(tabType, TabItemType.TabItem, iHost);
            
            // With a null container, the item is created but not inserted.
            if (null != iContainer)
                iContainer.InsertItem(mnTabItem, nIdx);

            return mnTabItem;
        }

        public static MenuNode 
            CreateTabItem(TabStripType tabType, IMenuItemContainer iContainer,
                            IItemHost iHost)
        {
            // This overload passes index -1 to the indexed version.
            return CreateTabItem(tabType, iContainer, -1, iHost);
        }

        public static bool RemoveItem(MenuNode mnNode)
        {
            bool            bIsRemoved          = false;
            // A node without a parent is left as it is, and the method returns false.
            MenuNode        mnPrnt              = mnNode.ParentNode;

            if (null != mnPrnt)
            {
                MenuNodeContainerBase mncPrnt = mnPrnt as MenuNodeContainerBase;

                bIsRemoved      = mncPrnt.RemoveItem(mnNode);
            }

            return bIsRemoved;
        }
       
        #region Designer-related builders
        internal void BuildEmpty(TabStripType tType, out TabCore tab)
        {
            // tab must exist before CreatePanel runs, because the new TabCore is the item host
            // passed to the factory.
            tab                 = new TabCore();

            MenuNode            mnPanel;

            mnPanel             = CreatePanel(tType, null, tab);

            tab.CreateTree(mnPanel);
        }
        #endregion
    }
}
