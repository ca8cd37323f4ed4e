using System;
using System.Collections;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The nodes of a container (a panel's items), in order. The container keeps the parent links
	/// of the nodes (it adds and removes through its InsertItem and RemoveItem); the collection
	/// also tracks, saves and loads the view state of its nodes, by position.
	/// </summary>
	[Serializable]
	public class MenuNodesCollection : IMenuNodesCollection, IForceStateManager
	{
		private readonly MenuNode m_mnHost;
		private readonly ArrayList m_alItems = new ArrayList();
		[NonSerialized]
		private bool m_bTrackingViewState;

		public MenuNodesCollection(MenuNode mnHost)
		{
			m_mnHost = mnHost;
		}

		public MenuNode Host
		{
			get { return m_mnHost; }
		}

		#region IMenuNodesCollection

		public int Count
		{
			get { return m_alItems.Count; }
		}

		public MenuNode this[int nIdx]
		{
			get { return m_alItems[nIdx] as MenuNode; }
			set { m_alItems[nIdx] = value; }
		}

		object IList.this[int nIdx]
		{
			get { return this[nIdx]; }
			set { this[nIdx] = (MenuNode)value; }
		}

		public int Add(MenuNode mnVal)
		{
			return Insert(mnVal, -1);
		}

		/// <summary>
		/// Inserts at nIdx; an index out of range appends. Returns the index the node took. A node
		/// added while the view state is tracked is tracked too.
		/// </summary>
		public int Insert(MenuNode mnVal, int nIdx)
		{
			int nRes;
			if (0 <= nIdx && nIdx < m_alItems.Count)
			{
				m_alItems.Insert(nIdx, mnVal);
				nRes = nIdx;
			}
			else
			{
				nRes = m_alItems.Add(mnVal);
			}
			if (m_bTrackingViewState)
			{
				((IStateManager)mnVal).TrackViewState();
			}
			return nRes;
		}

		public bool Remove(MenuNode mnVal)
		{
			int nIdx = m_alItems.IndexOf(mnVal);
			if (0 <= nIdx)
			{
				m_alItems.RemoveAt(nIdx);
			}
			return 0 <= nIdx;
		}

		public void RemoveAt(int nIdx)
		{
			m_alItems.RemoveAt(nIdx);
		}

		public void Clear()
		{
			m_alItems.Clear();
		}

		public bool Contains(MenuNode mnVal)
		{
			return m_alItems.Contains(mnVal);
		}

		public int IndexOf(MenuNode mnVal)
		{
			return m_alItems.IndexOf(mnVal);
		}

		public bool Swap(MenuNode mnVal1, MenuNode mnVal2)
		{
			int nIdx1 = (null == mnVal1) ? -1 : IndexOf(mnVal1);
			int nIdx2 = (null == mnVal2) ? -1 : IndexOf(mnVal2);
			bool bRes = 0 <= nIdx1 && 0 <= nIdx2;
			if (bRes)
			{
				m_alItems[nIdx1] = mnVal2;
				m_alItems[nIdx2] = mnVal1;
			}
			return bRes;
		}

		int IList.Add(object oValue)
		{
			return Add((MenuNode)oValue);
		}

		bool IList.Contains(object oValue)
		{
			return Contains(oValue as MenuNode);
		}

		int IList.IndexOf(object oValue)
		{
			return IndexOf(oValue as MenuNode);
		}

		void IList.Insert(int nIdx, object oValue)
		{
			Insert((MenuNode)oValue, nIdx);
		}

		void IList.Remove(object oValue)
		{
			Remove(oValue as MenuNode);
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool IsFixedSize
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return m_alItems.SyncRoot; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public void CopyTo(Array array, int index)
		{
			m_alItems.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_alItems.GetEnumerator();
		}

		#endregion

		#region IForceStateManager

		public bool IsTrackingViewState
		{
			get { return m_bTrackingViewState; }
		}

		public void TrackViewState()
		{
			m_bTrackingViewState = true;
			foreach (IStateManager ismNode in m_alItems)
			{
				ismNode.TrackViewState();
			}
		}

		public void SetDirty()
		{
			foreach (IForceStateManager ifsmNode in m_alItems)
			{
				ifsmNode.SetDirty();
			}
		}

		/// <summary>
		/// The states of the nodes by position, or null when none has one.
		/// </summary>
		public object SaveViewState()
		{
			object[] aoStates = new object[m_alItems.Count];
			bool bAny = false;
			for (int i = 0; i < m_alItems.Count; i++)
			{
				aoStates[i] = ((IStateManager)m_alItems[i]).SaveViewState();
				bAny |= null != aoStates[i];
			}
			return bAny ? aoStates : null;
		}

		public void LoadViewState(object oState)
		{
			object[] aoStates = oState as object[];
			if (null != aoStates)
			{
				for (int i = 0; i < aoStates.Length && i < m_alItems.Count; i++)
				{
					if (null != aoStates[i])
					{
						((IStateManager)m_alItems[i]).LoadViewState(aoStates[i]);
					}
				}
			}
		}

		#endregion
	}
}
