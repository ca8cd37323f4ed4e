using System;
using System.Collections;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// An item of a hierarchy control: it has an ID, belongs to a host (the control's core), and
	/// keeps its settings in a view state of its own, which the control saves with its own.
	/// </summary>
	[Serializable]
	public abstract class HostedNode : IHostedNode, IForceStateManager
	{
		private string m_sID = string.Empty;
		[NonSerialized]
		private IItemHost m_iHost;
		[NonSerialized]
		private StateBag m_sbViewState;
		[NonSerialized]
		private bool m_bTrackingViewState;

		protected HostedNode()
		{
		}

		protected HostedNode(IItemHost iHost)
		{
			m_iHost = iHost;
		}

		public virtual string ID
		{
			get { return m_sID; }
			set { m_sID = (null == value) ? string.Empty : value; }
		}

		public virtual IItemHost Host
		{
			get { return m_iHost; }
			set
			{
				m_iHost = value;
				OnHostChanged();
			}
		}

		/// <summary>
		/// Called when the node is given another host; a node with sub nodes passes it on.
		/// </summary>
		protected virtual void OnHostChanged()
		{
		}

		/// <summary>
		/// The node's settings; a value set while the view state is tracked is saved with it.
		/// </summary>
		protected StateBag ViewState
		{
			get
			{
				if (null == m_sbViewState)
				{
					m_sbViewState = new StateBag();
					if (m_bTrackingViewState)
					{
						((IStateManager)m_sbViewState).TrackViewState();
					}
				}
				return m_sbViewState;
			}
		}

		/// <summary>
		/// The value kept under sKey, or oDefault when none is.
		/// </summary>
		protected object GetViewStateValue(string sKey, object oDefault)
		{
			object oValue = ViewState[sKey];
			return (null == oValue) ? oDefault : oValue;
		}

		/// <summary>
		/// Takes the ID and the settings of hnSource (a designer's copy of a node).
		/// </summary>
		internal void CopySettingsFrom(HostedNode hnSource)
		{
			ID = hnSource.ID;
			foreach (string sKey in hnSource.ViewState.Keys)
			{
				ViewState[sKey] = hnSource.ViewState[sKey];
			}
		}

		#region IForceStateManager

		/// <summary>
		/// The state members are protected (the node and its kinds override them); the control
		/// reaches them through IStateManager and IForceStateManager.
		/// </summary>
		public bool IsTrackingViewState
		{
			get { return m_bTrackingViewState; }
		}

		protected virtual void TrackViewState()
		{
			m_bTrackingViewState = true;
			if (null != m_sbViewState)
			{
				((IStateManager)m_sbViewState).TrackViewState();
			}
		}

		protected virtual object SaveViewState()
		{
			return (null == m_sbViewState) ? null : ((IStateManager)m_sbViewState).SaveViewState();
		}

		protected virtual void LoadViewState(object oState)
		{
			if (null != oState)
			{
				((IStateManager)ViewState).LoadViewState(oState);
			}
		}

		/// <summary>
		/// Marks every setting of the node as changed, so all of them are saved.
		/// </summary>
		protected virtual void SetDirty()
		{
			ViewState.SetDirty(true);
		}

		void IStateManager.TrackViewState()
		{
			TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return SaveViewState();
		}

		void IStateManager.LoadViewState(object oState)
		{
			LoadViewState(oState);
		}

		void IForceStateManager.SetDirty()
		{
			SetDirty();
		}

		#endregion
	}

	/// <summary>
	/// A node of an item tree: its parent, its sub nodes, and its index in the tree, which the
	/// tree's indexing provider hands out in the order the nodes are met.
	/// </summary>
	[Serializable]
	public abstract class HierarchyNode : HostedNode, IHierarchyNode, IIndexedNode
	{
		private const string c_sUniqueIDPrefix = "Item";
		private IHierarchyNode m_ihnParentNode;
		private int m_nIndex = -1;

		protected HierarchyNode()
		{
		}

		protected HierarchyNode(IItemHost iHost) : base(iHost)
		{
		}

		/// <summary>
		/// The node's own host, or its parent's.
		/// </summary>
		public override IItemHost Host
		{
			get
			{
				IItemHost iHost = base.Host;
				if (null == iHost && null != m_ihnParentNode)
				{
					iHost = m_ihnParentNode.Host;
				}
				return iHost;
			}
			set { base.Host = value; }
		}

		public virtual IHierarchyNode ParentNode
		{
			get { return m_ihnParentNode; }
			set { m_ihnParentNode = value; }
		}

		public abstract IList SubNodes { get; set; }

		public virtual bool HasSubNodes
		{
			get
			{
				IList ilSubNodes = SubNodes;
				return null != ilSubNodes && 0 < ilSubNodes.Count;
			}
		}

		/// <summary>
		/// The node's index in its tree; -1 while the node belongs to no tree.
		/// </summary>
		public int Index
		{
			get
			{
				if (0 > m_nIndex)
				{
					TakeIndex();
				}
				return m_nIndex;
			}
		}

		/// <summary>
		/// An ID unique in the tree, made from the index: Item5 for the node of index 5.
		/// </summary>
		public virtual string UniqueID
		{
			get { return c_sUniqueIDPrefix + Index; }
		}

		/// <summary>
		/// Gives the node, then its sub nodes, the next indexes of the tree.
		/// </summary>
		internal virtual void ReIndexRecursive()
		{
			m_nIndex = -1;
			TakeIndex();
			IList ilSubNodes = SubNodes;
			if (null != ilSubNodes)
			{
				foreach (HierarchyNode hnNode in ilSubNodes)
				{
					hnNode.ReIndexRecursive();
				}
			}
		}

		/// <summary>
		/// This node or the first node under it for which fnCompare holds with oValue.
		/// </summary>
		public IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
		{
			if (fnCompare(oValue, this))
			{
				return this;
			}
			IList ilSubNodes = SubNodes;
			if (null != ilSubNodes)
			{
				foreach (HierarchyNode hnNode in ilSubNodes)
				{
					IHierarchyNode ihnFound = hnNode.GetItemBySearchCriteria(oValue, fnCompare);
					if (null != ihnFound)
					{
						return ihnFound;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Whether node is this node or one under it.
		/// </summary>
		public bool Contains(IHierarchyNode node)
		{
			if (this == node)
			{
				return true;
			}
			IList ilSubNodes = SubNodes;
			if (null != ilSubNodes)
			{
				foreach (HierarchyNode hnNode in ilSubNodes)
				{
					if (hnNode.Contains(node))
					{
						return true;
					}
				}
			}
			return false;
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			IList ilSubNodes = SubNodes;
			if (null != ilSubNodes)
			{
				foreach (IStateManager ismNode in ilSubNodes)
				{
					ismNode.TrackViewState();
				}
			}
		}

		/// <summary>
		/// The node's state and its sub nodes' states, in their order; null when none changed.
		/// </summary>
		protected override object SaveViewState()
		{
			object oOwn = base.SaveViewState();
			object[] aoSubStates = null;
			IList ilSubNodes = SubNodes;
			if (null != ilSubNodes)
			{
				for (int i = 0; i < ilSubNodes.Count; i++)
				{
					object oSubState = ((IStateManager)ilSubNodes[i]).SaveViewState();
					if (null != oSubState)
					{
						if (null == aoSubStates)
						{
							aoSubStates = new object[ilSubNodes.Count];
						}
						aoSubStates[i] = oSubState;
					}
				}
			}
			return (null == oOwn && null == aoSubStates) ? null : new Pair(oOwn, aoSubStates);
		}

		protected override void LoadViewState(object oState)
		{
			Pair pState = oState as Pair;
			if (null != pState)
			{
				base.LoadViewState(pState.First);
				object[] aoSubStates = pState.Second as object[];
				IList ilSubNodes = SubNodes;
				if (null != aoSubStates && null != ilSubNodes)
				{
					CommonItemCollection.LoadStates(ilSubNodes, aoSubStates);
				}
			}
		}

		/// <summary>
		/// Marks the settings of the node and of its sub nodes as changed.
		/// </summary>
		protected override void SetDirty()
		{
			base.SetDirty();
			IList ilSubNodes = SubNodes;
			if (null != ilSubNodes)
			{
				foreach (IForceStateManager ifsmNode in ilSubNodes)
				{
					ifsmNode.SetDirty();
				}
			}
		}

		private void TakeIndex()
		{
			IItemHost iHost = Host;
			IIndexingProvider iProvider = (null == iHost) ? null : iHost.GetService(typeof(IIndexingProvider)) as IIndexingProvider;
			if (null != iProvider)
			{
				iProvider.Increment();
				m_nIndex = iProvider.Current;
			}
		}
	}
}
