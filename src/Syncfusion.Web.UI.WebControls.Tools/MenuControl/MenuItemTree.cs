/*
 * Holds one root menu node and answers the tree's listing, search and containment queries by
 * delegating to that root, rebuilding the indexes whenever the root is replaced.
 */
using System;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Summary description for MenuItemTree.
	/// </summary>
	[Serializable]
	public class MenuItemTree : IndexedItemTree 
  {
    #region 'Class members.'

    //Instance/Data members.    
    MenuNode m_mnRoot;

    #endregion

		#region 'Class lifetime'

		/// <summary>
		/// Initializes a new instance of MenuItemTree class.
		/// </summary>
		public MenuItemTree() {}

    #endregion

    #region 'Public memebers.'

    public MenuNode RootNode {
      get {
        return m_mnRoot;
      }
      set {
        m_mnRoot = value;
        // Replacing the root triggers ReIndex, which dereferences the new root, so it must not be
        // null.
        ReIndex();
      }
    }

    #endregion

    #region IItemTree implementation

    //BaseItemTree overrides

    public override System.Collections.IList Items {

      get {
        // The root node itself serves as the item list.
        return (MenuNodeContainerBase)RootNode;
      }
    }

    //IndexedItemTree overrides
    public override IHierarchyNode GetItemBySearchCriteria(Object oValue, ItemPropertyCompareDelegate fnCompare) {
      // The root must be a PanelBase, or this cast throws InvalidCastException.
      PanelBase pbPanel = (PanelBase)m_mnRoot;
      IHierarchyNode node = pbPanel.GetItemBySearchCriteria(oValue, fnCompare);
      return node;
    }
    
    public override bool Contains(IHierarchyNode node) {
      PanelBase pbPanel = (PanelBase)m_mnRoot;
      return pbPanel.Contains(node);
    }

    public override void ReIndex() {
      base.ReIndex();

      MenuNode mnTemp = RootNode;
      mnTemp.ReIndexRecursive();
    }
    #endregion
	}
}
