using System;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The tree of items a host owns; the derived trees hold its root and search it.
	/// </summary>
	[Serializable]
	public abstract class ItemTree : IHierarchyDOMAccess
	{
		/// <summary>
		/// The first node of the tree for which fnCompare holds with oValue, or null.
		/// </summary>
		public abstract IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare);

		/// <summary>
		/// Whether node is a node of the tree.
		/// </summary>
		public abstract bool Contains(IHierarchyNode node);
	}
}
