using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// An item tree that numbers its nodes: ReIndex starts the count over, and the derived trees
	/// then let their nodes take the next numbers, one after another. It is searched through its
	/// top nodes.
	/// </summary>
	[Serializable]
	public abstract class IndexedItemTree : ItemTree, IIndexingProvider
	{
		private int m_nCurrent = -1;

		/// <summary>
		/// The nodes at the top of the tree.
		/// </summary>
		public abstract IList Items { get; }

		/// <summary>
		/// The first of the tree's nodes (and their sub nodes, in order) for which fnCompare holds.
		/// </summary>
		public override IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
		{
			foreach (HierarchyNode hnNode in Items)
			{
				IHierarchyNode ihnFound = hnNode.GetItemBySearchCriteria(oValue, fnCompare);
				if (null != ihnFound)
				{
					return ihnFound;
				}
			}
			return null;
		}

		public override bool Contains(IHierarchyNode node)
		{
			foreach (HierarchyNode hnNode in Items)
			{
				if (hnNode.Contains(node))
				{
					return true;
				}
			}
			return false;
		}

		public virtual void ReIndex()
		{
			Reset();
		}

		public void Reset()
		{
			m_nCurrent = -1;
		}

		public void Increment()
		{
			m_nCurrent++;
		}

		public int Current
		{
			get { return m_nCurrent; }
		}
	}
}
