using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// A node of the menu's tree: a panel of items or an item. A node belongs to one container
	/// (its parent node; setting ParentNode to null takes it out of its container), may have a sub
	/// menu (the panel of an item), takes the host of its parent when it has none of its own, and
	/// gets an index from the host's indexing provider whenever the tree changes (the index makes
	/// the client IDs of its elements).
	/// </summary>
	[Serializable]
	[PersistChildren(false)]
	[ParseChildren(true)]
	public abstract class MenuNode : HostedNode, ISerializable, IHierarchyNode, IIndexedNode, IMenuItemSetup, IMenuItemGenericData
	{
		private const int c_nIndexUninitialized = -1;
		private const string c_sDefaultItemIDPrefix = "Item";

		private IHierarchyNode m_ihnParentNode;
		private MenuNodeContainerBase m_mncbSubMenu;
		private int m_nIndex = c_nIndexUninitialized;

		#region Construction

		protected MenuNode()
		{
		}

		internal MenuNode(IItemHost iHost) : base(iHost)
		{
		}

		/// <summary>
		/// Restores the node's ID, its fields and its settings (the view state values).
		/// </summary>
		protected MenuNode(SerializationInfo info, StreamingContext context)
		{
			SerializeHelper.DeserializeFieldsForType(this, typeof(MenuNode), info, context);
			ID = info.GetString("ID");
			Hashtable htSettings = (Hashtable)info.GetValue("Settings", typeof(Hashtable));
			foreach (DictionaryEntry deSetting in htSettings)
			{
				ViewState[(string)deSetting.Key] = deSetting.Value;
			}
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int nIndex = Index;
			SerializeHelper.SerializeFieldsForType(this, typeof(MenuNode), info, context);
			info.AddValue("ID", ID);
			Hashtable htSettings = new Hashtable();
			foreach (string sKey in ViewState.Keys)
			{
				htSettings[sKey] = ViewState[sKey];
			}
			info.AddValue("Settings", htSettings);
		}

		#endregion

		#region Tree

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MenuItemType ItemType
		{
			get { return ItemTypeAttribute.GetItemType(this); }
		}

		/// <summary>
		/// The host of the node: its own, or that of its parent.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		/// <summary>
		/// The container (or, for a panel, the item) the node belongs to. A node leaves its old
		/// container when it is given another parent or none; the tree is indexed again.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IHierarchyNode ParentNode
		{
			get { return m_ihnParentNode; }
			set
			{
				MenuNodeContainerBase mncbOld = m_ihnParentNode as MenuNodeContainerBase;
				if (null != mncbOld && value != mncbOld && mncbOld.Nodes.Contains(this))
				{
					mncbOld.Nodes.Remove(this);
				}
				m_ihnParentNode = value;
				InvokeReIndex();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MenuNodeContainerBase SubMenu
		{
			get { return GetSubMenu(); }
			set { SetSubMenu(value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSubmenu
		{
			get { return null != m_mncbSubMenu && 0 < m_mncbSubMenu.Count; }
		}

		/// <summary>
		/// The children of the node: a panel's items, or the items of an item's sub menu.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList SubNodes
		{
			get
			{
				IList ilNodes = this as MenuNodeContainerBase;
				return (null != ilNodes) ? ilNodes : m_mncbSubMenu;
			}
			set
			{
				IList ilNodes = SubNodes;
				if (null != ilNodes)
				{
					ilNodes.Clear();
					if (null != value)
					{
						foreach (object oNode in new ArrayList(value))
						{
							ilNodes.Add(oNode);
						}
					}
				}
			}
		}

		[Browsable(false)]
		public bool HasSubNodes
		{
			get
			{
				IList ilNodes = SubNodes;
				return null != ilNodes && 0 < ilNodes.Count;
			}
		}

		/// <summary>
		/// The place of the node in the tree (depth first, from 0 at the root panel).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get { return SureGetIndex(false); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string UniqueID
		{
			get { return GetUniqueID(); }
		}

		#endregion

		#region IMenuItemSetup, IMenuItemGenericData

		public void SetID(string sValue)
		{
			ID = sValue;
		}

		public string GetID()
		{
			return ID;
		}

		public string GetUniqueID()
		{
			return c_sDefaultItemIDPrefix + Index;
		}

		public void SetSubMenu(MenuNodeContainerBase mValue)
		{
			m_mncbSubMenu = mValue;
		}

		public MenuNodeContainerBase GetSubMenu()
		{
			return m_mncbSubMenu;
		}

		#endregion

		#region Indexing

		internal virtual void ReIndexRecursive()
		{
			SureGetIndex(true);
			if (null != m_mncbSubMenu)
			{
				m_mncbSubMenu.ReIndexRecursive();
			}
		}

		private int SureGetIndex(bool bForceNew)
		{
			if (bForceNew || c_nIndexUninitialized == m_nIndex)
			{
				IIndexingProvider iProvider = GetIndexingProvider();
				if (null != iProvider)
				{
					iProvider.Increment();
					m_nIndex = iProvider.Current;
				}
			}
			return m_nIndex;
		}

		private void InvokeReIndex()
		{
			IIndexingProvider iProvider = GetIndexingProvider();
			MenuItemTree mitTree = iProvider as MenuItemTree;
			if (null != mitTree && null != mitTree.RootNode)
			{
				mitTree.ReIndex();
			}
		}

		private IIndexingProvider GetIndexingProvider()
		{
			IItemHost iHost = Host;
			return (null == iHost) ? null : iHost.GetService(typeof(IIndexingProvider)) as IIndexingProvider;
		}

		#endregion

		#region Searches

		internal static bool CompareIndexProperty(object oValue, IHierarchyNode node)
		{
			MenuNode mnNode = node as MenuNode;
			return null != mnNode && oValue is int && mnNode.Index == (int)oValue;
		}

		internal static bool CompareIDProperty(object oValue, IHierarchyNode node)
		{
			return node.ID == (string)oValue;
		}

		#endregion
	}
}
