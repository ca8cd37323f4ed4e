using System;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
    /// <summary>
    /// This <see langword="class" /> represents an n-ary tree where each node is a
    /// <see cref="MenuNode"/> object and each node has 0 or n childen.
    /// </summary>
    [Serializable]
    public class MenuItemTree : ItemTree, IIndexingProvider
    {
        /// <summary>Constructor</summary>
        public MenuItemTree() { }

        /// <summary>
        /// Root Memu Panel
        /// </summary>
        public MenuNode RootNode
        {
            get {return m_mnRoot;}
            // Assigning a root always re-indexes the whole tree. A null root throws inside
            // ReIndex.
            set
            {
                m_mnRoot = value;
                ReIndex();
            }
        }
        private MenuNode m_mnRoot;

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets the Item object based on input parameters. 
        /// </summary>
        /// <param name="oValue">item to be found</param>
        /// <param name="fnCompare">The delegate used to compare items.</param>
        /// <returns>The item found.</returns>
        public override IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
        {
            // The root must be a PanelBase. Any other node type throws InvalidCastException, and a
            // null root throws NullReferenceException.
            PanelBase pPanel = (PanelBase)m_mnRoot;
            return pPanel.GetItemBySearchCriteria(oValue, fnCompare);
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Ask the tree if it contains the node.
        /// </summary>
        /// <param name="node">Node to check for.</param>
        public override bool Contains(IHierarchyNode node)
        {
            // The same PanelBase requirement applies here as in GetItemBySearchCriteria.
            PanelBase pPanel = (PanelBase)m_mnRoot;
            return pPanel.Contains(node);
        }

         #region IIndexingProvider Members
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Re-indexes all of the elements in the Menu tree.
        /// </summary>
        public void ReIndex()
        {
            // The counter is reset first so that a re-index numbers nodes from 0 again instead of
            // continuing from the last count.
            Reset();
            MenuNode mnRootPanel = RootNode;
            // Throws when no root has been set yet.
            mnRootPanel.ReIndexRecursive();
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Resets the index from which further Indexing occurs.
        /// </summary>
        public void Reset()
        {
            m_nMenuItemIdx = 0;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Increments the index from which further Indexing occurs.
        /// </summary>
        public void Increment()
        {
            // Each call advances the counter used for the next node, so indices are handed out in
            // traversal order.
            m_nMenuItemIdx++;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// The current index of the indexing provider.
        /// </summary>
        public int Current
        {
            get {return m_nMenuItemIdx;}
        }

        private int m_nMenuItemIdx;
        #endregion
    }
}
