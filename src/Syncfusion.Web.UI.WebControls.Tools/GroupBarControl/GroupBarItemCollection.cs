using System.Collections;
using System;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Collection containing hierarchical tree node items.
	/// </summary>
	[Serializable]
	public class GroupBarItemCollection : CommonItemCollection
	{
		/// <summary>
		/// Initializes a new instance of the GroupBarItemCollection class.
		/// </summary>
		/// <param name="iHostNode">IHierarchyNode reference of the node that owns this item collection.
		/// </param>
		public GroupBarItemCollection(
			IHierarchyNode iHostNode)
			:
			base(iHostNode)
		{

		}

		public GroupBarItemCollection(
			IItemHost iItemHost) : base(iItemHost)
		{


		}

		/// <summary>
		/// Searches for an item with the specified client ID.
		/// </summary>
		/// <param name="sClientID">Client ID value of the of item that should be found.</param>
		public IHierarchyNode Find(string sClientID)
		{
			IHierarchyNode iFoundNode = FindHierarchyNodeRecursive(
				sClientID,
				this);
			return iFoundNode;
		}

		/// <summary>
		/// Searches for an item with the specified client ID.
		/// </summary>
		/// <param name="sClientID">Client ID value of the of item that should be found.</param>
		protected IHierarchyNode FindHierarchyNodeRecursive(
			string sClientID,
			IList ilNodes)
		{
			IHierarchyNode iFoundNode = null;
			// The foreach casts each element to GroupBarNode, so any other element type in the
			// list throws an InvalidCastException.
			foreach (GroupBarNode nbar in ilNodes)
			{
				// String equality is ordinal and case-sensitive, and a null ID matches only a node
				// whose ClientID is null.
				if (sClientID == nbar.ClientID)
				{
					iFoundNode = nbar;
					break;
				}
				else
				{
					// The search is depth-first, so the first match in document order wins, even
					// if it is nested deeper than a later match.
					if (nbar.HasSubNodes)
					{
						iFoundNode = FindHierarchyNodeRecursive(
							sClientID,
							nbar.SubNodes);
						// A null result from a subtree means keep looking at the remaining
						// siblings, not stop.
						if (iFoundNode != null)
						{
							break;
						}
					}
				}
			}
			// Returns null for an empty list or when no node at any depth has the ID.
			return iFoundNode;
		}

		protected override Type GetItemType()
		{

			return typeof(GroupBarItem);

		}
		public int Add(GroupBarItem gbnNode)
		{
			return base.Add(gbnNode);
		}

		public bool Remove(GroupBarItem gbnNode)
		{
			return base.Remove(gbnNode);
		}

		public int Insert(GroupBarItem gbnNode, int nIdx)
		{
			return base.Insert(gbnNode, nIdx);
		}

		public int IndexOf(GroupBarItem gbnNode)
		{
			return base.IndexOf(gbnNode);
		}

		/// <summary>
		/// Read-only indexer that returns null when the element at nIdx is not a GroupBarItem.
		/// </summary>
		public GroupBarItem this[int nIdx]
		{
			get
			{
				return base[nIdx] as GroupBarItem;
			}

		}
	}
}
