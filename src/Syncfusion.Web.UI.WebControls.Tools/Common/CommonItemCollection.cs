using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The items of a hierarchy control's tree or of one of its nodes. An item put in takes the
	/// collection's node as its parent, and the tree is numbered again.
	/// </summary>
	[Serializable]
	public abstract class CommonItemCollection : IList
	{
		private ArrayList m_alItems = new ArrayList();
		private IItemHost m_iHost;
		private IHierarchyNode m_ihnHostNode;

		/// <summary>
		/// The top items of a tree, hosted by iItemHost.
		/// </summary>
		protected CommonItemCollection(IItemHost iItemHost)
		{
			m_iHost = iItemHost;
		}

		/// <summary>
		/// The sub items of iHostNode.
		/// </summary>
		protected CommonItemCollection(IHierarchyNode iHostNode)
		{
			m_ihnHostNode = iHostNode;
		}

		public IItemHost Host
		{
			get { return (null != m_iHost || null == m_ihnHostNode) ? m_iHost : m_ihnHostNode.Host; }
		}

		public IHierarchyNode HostNode
		{
			get { return m_ihnHostNode; }
		}

		/// <summary>
		/// The type of the items the collection takes (for the designers' collection editors).
		/// </summary>
		protected abstract Type GetItemType();

		public int Add(object oValue)
		{
			return InsertInternal((IHierarchyNode)oValue, m_alItems.Count, false);
		}

		public int Insert(object oValue, int nIdx)
		{
			return InsertInternal((IHierarchyNode)oValue, nIdx, false);
		}

		void IList.Insert(int nIdx, object oValue)
		{
			InsertInternal((IHierarchyNode)oValue, nIdx, false);
		}

		public bool Remove(object oValue)
		{
			bool bRemoved = m_alItems.Contains(oValue);
			if (bRemoved)
			{
				m_alItems.Remove(oValue);
				((IHierarchyNode)oValue).ParentNode = null;
				ReIndex();
			}
			return bRemoved;
		}

		void IList.Remove(object oValue)
		{
			Remove(oValue);
		}

		public void RemoveAt(int nIdx)
		{
			Remove(m_alItems[nIdx]);
		}

		public int IndexOf(object oValue)
		{
			return m_alItems.IndexOf(oValue);
		}

		public bool Contains(object oValue)
		{
			return m_alItems.Contains(oValue);
		}

		public object this[int nIdx]
		{
			get { return m_alItems[nIdx]; }
			set { InsertInternal((IHierarchyNode)value, nIdx, true); }
		}

		public void Clear()
		{
			foreach (IHierarchyNode ihnItem in m_alItems)
			{
				ihnItem.ParentNode = null;
			}
			m_alItems.Clear();
			ReIndex();
		}

		public int Count
		{
			get { return m_alItems.Count; }
		}

		public void CopyTo(Array aTarget, int nIndex)
		{
			m_alItems.CopyTo(aTarget, nIndex);
		}

		public IEnumerator GetEnumerator()
		{
			return m_alItems.GetEnumerator();
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool IsFixedSize
		{
			get { return false; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return m_alItems.SyncRoot; }
		}

		/// <summary>
		/// Puts mnVal at nIdx (in place of the item there when bReplace), under the collection's
		/// node, and numbers the tree again; answers the index.
		/// </summary>
		protected virtual int InsertInternal(IHierarchyNode mnVal, int nIdx, bool bReplace)
		{
			if (bReplace)
			{
				((IHierarchyNode)m_alItems[nIdx]).ParentNode = null;
				m_alItems[nIdx] = mnVal;
			}
			else
			{
				m_alItems.Insert(nIdx, mnVal);
			}
			mnVal.ParentNode = m_ihnHostNode;
			if (null != m_iHost)
			{
				mnVal.Host = m_iHost;
			}
			// An item put in while its owner's state is tracked (on the server, after the items the
			// page makes at its start) is saved whole, so LoadStates makes it again at the next
			// post back.
			IForceStateManager ifsmItem = mnVal;
			if (null != ifsmItem && IsOwnerTracking())
			{
				ifsmItem.TrackViewState();
				ifsmItem.SetDirty();
			}
			ReIndex();
			return nIdx;
		}

		private bool IsOwnerTracking()
		{
			IStateManager ismOwner = m_ihnHostNode;
			if (null != ismOwner)
			{
				return ismOwner.IsTrackingViewState;
			}
			HierarchyControl hcHost = (null == Host) ? null : Host.GetService(typeof(WebControl)) as HierarchyControl;
			return null != hcHost && hcHost.IsTracking;
		}

		/// <summary>
		/// Loads the saved states into the items, in their order; the states past the items (of
		/// items put in on the server) make new items of the collection's type first.
		/// </summary>
		internal static void LoadStates(IList ilItems, object[] aoStates)
		{
			CommonItemCollection cicItems = ilItems as CommonItemCollection;
			for (int i = 0; i < aoStates.Length; i++)
			{
				if (i == ilItems.Count)
				{
					if (null == cicItems || null == aoStates[i])
					{
						return;
					}
					cicItems.Add(Activator.CreateInstance(cicItems.GetItemType()));
				}
				((IStateManager)ilItems[i]).LoadViewState(aoStates[i]);
			}
		}

		private void ReIndex()
		{
			IItemHost iHost = Host;
			IIndexingProvider iProvider = (null == iHost) ? null : iHost.GetService(typeof(IIndexingProvider)) as IIndexingProvider;
			if (null != iProvider)
			{
				iProvider.ReIndex();
			}
		}
	}
}
