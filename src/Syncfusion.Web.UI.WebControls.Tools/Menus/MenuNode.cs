using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuNode.
	/// </summary>
	[Serializable]
	[PersistChildren(false)]
	[ParseChildren(true)]
    public abstract class MenuNode : ISerializable, IObjectWithID, IInheritablePropertyOwner, IMenuItemSetup, IMenuItemGenericData, IMenuNode
	{
#region ---------- Construction/Destruction
		internal MenuNode(IItemHost iHost)
		{
			m_ihProperties = new InheritableProperties(this);
			Host = iHost;
		}
		protected MenuNode(SerializationInfo info, StreamingContext context)
		{
			SerializeHelper.DeserializeFieldsForType(this, typeof(MenuNode), info, context);
		}
		/// <summary>
		/// Serialized fields include m_nIndex, so it is assigned here first; otherwise -1 would be
		/// saved and a fresh index allocated after deserializing.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int nDummy = this.Index; // makes sure the index is assigned before serializing
			SerializeHelper.SerializeFieldsForType(this, typeof(MenuNode), info, context);
		}
#endregion // Construction/Destruction
#region ---------- IInheritablePropertyOwner implementation
		public bool GetProperty(Object oKey, ref Object oVal)
		{
			bool bRes = false;
			if(m_ihProperties.GetProperty(oKey, ref oVal))
			{ 
				bRes = true;
			}
			return bRes;
		}
		public bool GetParent(ref IInheritablePropertyOwner iipoParent)
		{
			bool bRes = false;
			if(m_mnParentNode != null)
			{
				iipoParent = m_mnParentNode;
				bRes = true;
			}
			else
			{
				iipoParent = null;
			}
			return bRes;
		}
#endregion // IInheritablePropertyOwner implementation
#region ---------- Properties and Methods
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EMenuItemType ItemType
		{
			get
			{
				return ItemTypeAttribute.GetItemType(this);
			}
		}
		private bool ShouldSerializeID()
		{
			return "" != this.ID;
		}
		[Bindable(true)]
		[DefaultValue("")]
		[CategoryEx(CategoryExAttribute.ECategory.Default)]
		[Browsable(true)]
		[Description("The programmatic identifier assigned to the server control.")]
		public string ID
		{
			get
			{
				return GetID();
			}
			set
			{
				SetID(value);
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string UniqueID
		{
			get
			{
				return GetUniqueID();
			}
		}
		/// <summary>
		/// Returns true if menu has submenu.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns true if menu has submenu.")]
		public bool HasSubmenu
		{
			get
			{
				bool bRes = false;
				MenuNodeContainerBase mcbSubMenu = this.SubMenu;
				if(mcbSubMenu != null && mcbSubMenu.Count> 0)
				{
					bRes = true;
				}
				return bRes;
			}
		}

		/// <summary>
		/// Parent node. If node is top-level then null is returned.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MenuNode ParentNode
		{
			get
			{
				return m_mnParentNode;
			}
			// Changing the parent drops the cached host and indexing provider and asks the new
			// host's provider to renumber.
			set
			{
				m_mnParentNode = value;
				OnParentNodeChanged();
			}
		}
		/// <summary>
		/// Sub-menu of node. Allows to get/set collection of menu item objects.
		/// If item has no submenu null is returned.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MenuNodeContainerBase SubMenu
		{
			get
			{
				return GetSubMenu();
			}
			set{
				SetSubMenu(value);
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IItemHost Host
		{
			get
			{
				return GetHost();
			}
			set
			{
				m_iHost = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get
			{
				int nRes = SureGetIndex(false); 
				return nRes;
			}
		}
		public void SetID(string sValue)
		{
			m_sID = sValue;
		}
		public String GetID()
		{
			return m_sID;
		}
		public String GetUniqueID()
		{
			if("" == m_sUniqueID)
			{
				// Built from the running index and cached: index 5 gives "Item5". m_sUniqueID is
				// not serialized, so after deserializing it is recomputed from the restored index;
				// a reindex clears the cached value so it is rebuilt from the new index.
				m_sUniqueID = c_sDefaultItemIDPrefix + this.Index.ToString();
			}
			return m_sUniqueID;
		}
		public void SetSubMenu(MenuNodeContainerBase mValue)
		{
			m_micbSubMenu = mValue;
		}
		public MenuNodeContainerBase GetSubMenu()
		{
			return m_micbSubMenu;
		}
#endregion // Properties and Methods
#region ---------- Indexer support
		/// <summary>
		/// Forces a new index for this node before its submenu, so a parent always gets a lower
		/// number than its children within one pass.
		/// </summary>
		internal virtual void ReIndexRecursive()
		{
			ResetIndex();
            MenuNodeContainerBase mcbSubMenu = SubMenu;
            if (mcbSubMenu != null)
            {
                mcbSubMenu.ReIndexRecursive();
            }
		}
		protected virtual void OnParentNodeChanged()
		{
			ResetParentDependentData();
			InvokeReIndex();
		}
		/// <summary>
		/// Each new index is the provider's counter after incrementing, so indexes are unique per
		/// provider only. Throws NullReferenceException when no host or provider is reachable.
		/// </summary>
		private int SureGetIndex(bool bForceNew)
		{
			if(bForceNew || POSITION_UNINITIALIZED == m_nIndex)
			{
				// get item index
				IIndexingProvider iIndexingProvider = GetIndexingProvider();
				iIndexingProvider.Increment();
				m_nIndex = iIndexingProvider.Current;			
			}
			return m_nIndex;
		}
		private void ResetIndex()
		{
			SureGetIndex(true);
			m_sUniqueID = "";
		}
		private void ResetParentDependentData()
		{
			// Cleared so GetHost and GetIndexingProvider look them up again through the new parent
			// chain.
			m_iHost = null;
			m_iIndexingProvider = null;
		}
		private void InvokeReIndex()
		{
			IIndexingProvider iIndexingProvider = GetIndexingProvider();
			if( iIndexingProvider != null)
			{
				iIndexingProvider.ReIndex();
			}
		}
		/// <summary>
		/// Falls back to the parent's host and caches it; a node whose host is null and has no
		/// parent returns null.
		/// </summary>
		private IItemHost GetHost()
		{
			IItemHost iRes = m_iHost;
			if(iRes == null && this.ParentNode != null)
			{
				iRes = this.ParentNode.Host;
				m_iHost = iRes;
			}
			return iRes;
		}
		private IIndexingProvider GetIndexingProvider()
		{
			IIndexingProvider iRes = m_iIndexingProvider;
			if(iRes == null)
			{
				IItemHost iItemHost = GetHost();
				if(iItemHost != null)
				{
					iRes = iItemHost.GetService(typeof(IIndexingProvider)) as IIndexingProvider;
					m_iIndexingProvider = iRes;
				}
			}
			return iRes;
		}
#endregion // Indexer support
#region ---------- Search by property routines
		/// <summary>
		/// Compares Index property for equality between given object and node.
		/// Object and node are cast to MenuNode class and their Index property is compared for equality.
		/// Returns true if match found and false if doesn't.
		/// </summary>
		internal static bool CompareIndexProperty(Object oValue, IHierarchyNode node)
		{
			// Throws InvalidCastException unless both the node is a MenuNode and the value is a
			// boxed int.
			MenuNode mnode = (MenuNode)node;
			int nNodeIndex = mnode.Index;
			int nGivenIndex = (int)oValue;
			bool bChecked = (nNodeIndex == nGivenIndex);
			return bChecked;
		}
		/// <summary>
		/// Compares ID property for equality between given object and node.
		/// Object and node are cast to MenuNode class and their ID property is compared for equality.
		/// Returns true if match found and false if doesn't.
		/// </summary>
		internal static bool CompareIDProperty(Object oValue, IHierarchyNode node)
		{
			string sNodeID = node.ID;
			string sGivenID = (string)oValue;
			bool bChecked = (sNodeID == sGivenID);
			return bChecked;
		}

#endregion // Search by property routines
#region ---------- Private Methods
		/// <summary>
		/// Parent, submenu and the property store are shared, not cloned; the cached host and
		/// unique id are not copied.
		/// </summary>
		protected internal virtual void CopyShallow(MenuNode mnSrc)
		{
            this.m_ihProperties = mnSrc.m_ihProperties;
			this.m_iIndexingProvider = mnSrc.m_iIndexingProvider;
			m_mnParentNode = mnSrc.m_mnParentNode;
			m_micbSubMenu	= mnSrc.m_micbSubMenu;
			m_nIndex	= mnSrc.m_nIndex;
			m_sID	= mnSrc.m_sID;
		}
		protected bool GetOwnProperty(Object oKey, out Object oVal)
		{
			bool bRes = false;
			oVal = null;
			if(m_ihProperties.GetOwnProperty(oKey, ref oVal))
			{ 
				bRes = true;
			}
			return bRes;
		}
		protected void SetOwnProperty(Object oKey, Object oVal)
		{
			m_ihProperties.SetOwnProperty(oKey, oVal);
		}
		/// <summary>
		/// MAX = 0 marks that MenuNode defines no inheritable keys; derived classes number theirs
		/// from 0.
		/// </summary>
		protected enum EInheritableProperties
		{
			MAX = 0
		}
#endregion // Private Methods
#region ---------- Data
		private const int POSITION_UNINITIALIZED = -1;
		private const String c_sDefaultItemIDPrefix			= "Item";

		private IItemHost m_iHost;
		private string m_sID = "";
		private MenuNodeContainerBase m_micbSubMenu;
		[NonSerialized]
		private String m_sUniqueID = "";
		private int m_nIndex = POSITION_UNINITIALIZED;
		private MenuNode m_mnParentNode;
		private InheritableProperties m_ihProperties;
		private IIndexingProvider m_iIndexingProvider;
#endregion // Data
	}
}
