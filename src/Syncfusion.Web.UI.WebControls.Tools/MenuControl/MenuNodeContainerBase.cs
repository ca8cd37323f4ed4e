#region Using directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Runtime.Serialization;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{

	/// <summary>
	/// Memu Node container interface implementation
	/// </summary>
	[Serializable()]
    public abstract class MenuNodeContainerBase : MenuNode, IMenuItemContainer, IList, ICollection, IEnumerable, IHierarchyNode, IHostedNode, IObjectWithID, IForceStateManager, IStateManager
	{
		#region Member fields

		/// <summary>
		/// Child entries are owned by this node; every add, insert and remove runs through
		/// InsertItem or RemoveItem so the parent link of each child stays in step with the
		/// collection.
		/// </summary>
		private MenuNodesCollection	m_mncNodes;

		#endregion

		#region Construction

		/// <summary>
		/// The collection is built with this node as its owner, so it exists from construction and
		/// Nodes is never null after this constructor runs.
		/// </summary>
		internal MenuNodeContainerBase(IItemHost iHost)
			: base(iHost)
		{
			m_mncNodes		=	new MenuNodesCollection(this);
		}

		/// <summary>
		/// Constructor required to support .NET Remoting
		/// </summary>
		protected MenuNodeContainerBase(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Restores only the fields declared on this type; the base constructor has already
			// restored the MenuNode part, so this call must stay after it.
			SerializeHelper.DeserializeFieldsForType(this, typeof(MenuNodeContainerBase), info, context);
		}

		#endregion

		#region IMenuNodeContainer Members

		/// <summary>
		/// Collection of Menu Nodes
		/// </summary>
		[Browsable(false)]
		internal IMenuNodesCollection Nodes					{ get {return m_mncNodes;}}

		/// <summary>
		/// Adds an item to the menu items collection
		/// </summary>
		/// <param name="mnValue">Menue item</param>
		internal int Add(MenuNode mnValue)
		{
			int r = AddItem(mnValue);
			return r;
		}

		/// <summary>
		/// Inserts an item to the menu items collection
		/// </summary>
		/// <param name="nIdx">Index at which to insert the item, relative to the parent menu node</param>
		/// <param name="mnValue">Menu Item to insert</param>
		internal void Insert(int nIdx, MenuNode mnValue)
		{
			InsertItem(mnValue, nIdx);
		}

		/// <summary>
		/// Removes an item from the menu items collection
		/// </summary>
		/// <param name="mnValue">Menu item to remove</param>
		internal void Remove(MenuNode mnValue)
		{
			RemoveItem(mnValue);
		}

		/// <summary>
		/// Returns the index of a specific menu item
		/// </summary>
		/// <param name="mnValue">Menu item to return the index of</param>
		/// <returns>Returns the index of the specified menu item</returns>
		internal int IndexOf(MenuNode mnValue)
		{
			int r = Nodes.IndexOf(mnValue);
			return r;
		}

		/// <summary>
		/// Indexer into the menu items collection
		/// </summary>
		internal MenuNode this[int nIdx]
		{
			get
			{
				return Nodes[nIdx];
			}
			set
			{
				Nodes[nIdx] = value;
			}
		}

		#endregion

		#region IObjectWithID Members

		/// <summary>
		/// Populates the specified <see cref="SerializationInfo"/> with the data needed to serialize the target object
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> to populate with data</param>
		/// <param name="context">The destination <see cref="StreamingContext"/> for this serialization</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// Base fields are written first and this type's fields second, the same split the
			// deserializing constructor reads back.
			SerializeHelper.SerializeFieldsForType(this, typeof(MenuNodeContainerBase), info, context);
		}
	

		#endregion

		#region IMenuItemContainer Members

		/// <summary>
		/// Adds an item to the menu items collection
		/// </summary>
		/// <param name="mnNode">Menu item to add</param>
		public int AddItem(MenuNode mnNode)
		{
			// An index of -1 is passed to mean "append"; the collection's Insert decides the
			// actual position and returns it.
			int r = InsertItem(mnNode, -1);
			return r;
		}

		/// <summary>
		/// Inserts an item to the menu items collection
		/// </summary>
		/// <param name="mnNode">Item to insert</param>
		/// <param name="nIdx">Index at which to insert the item, relative to the parent menu node</param>
		public int InsertItem(MenuNode mnNode, int nIdx)
		{
			// The parent link is cleared before insertion and set again afterwards, so the node is
			// attached to this container only once the collection has accepted it.
			mnNode.ParentNode		=	null;
			IMenuNodesCollection mnc	=	Nodes;
			int r				=	mnc.Insert(mnNode, nIdx);
			// Runs only if Insert returned without throwing; if the insert fails, the node is left
			// with no parent.
			mnNode.ParentNode		=	this;
			return r;
		}

		/// <summary>
		/// Removes an item from the menu items collection
		/// </summary>
		/// <param name="mnNode">Menu item to remove</param>
		public bool RemoveItem(MenuNode mnNode)
		{
			bool bResult		=	false;
			IMenuNodesCollection mnc	=	Nodes;
			// The parent link is cleared only when the node was really found and removed; a node
			// that belongs elsewhere keeps its own parent.
			if (mnc.Remove(mnNode))
			{
				mnNode.ParentNode = null;
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Swaps the positions of two Menu items
		/// </summary>
		/// <param name="mnItem1">First item to swap</param>
		/// <param name="mnItem2">Second item to swap</param>
		/// <returns>Returns true or false to indicate if the swap operation is successful</returns>
		public bool SwapItems(MenuNode mnItem1, MenuNode mnItem2)
		{
			bool bResult		=	false;
			IMenuNodesCollection mnc	=	Nodes;
			// Only positions change in a swap, so both nodes keep this container as their parent
			// and no parent links are touched.
			if (mnc.Swap(mnItem1, mnItem2))
			{
				bResult = true;
			}
			return bResult;
		}

		#endregion

		#region IList Members

		/// <summary>
		/// Number of items in the Menu items collection
		/// </summary>
		[Browsable(false)]
		public int Count					{ get {return Nodes.Count;}}

		#endregion

		#region ICollection Members

		/// <summary>
		/// Gets an object that can be used to syncronize access to the items collection
		/// </summary>
		[Browsable(false)]
		public object SyncRoot					{ get {return Nodes.SyncRoot;}}

		/// <summary>
		/// Returns true or false to indicate if the collection is set to read only mode
		/// </summary>
		[Browsable(false)]
		public bool IsReadOnly					{ get {return Nodes.IsReadOnly;}}

		/// <summary>
		/// Returns true or false to indicate if the collection is a fixed size collection
		/// </summary>
		[Browsable(false)]
		public bool IsFixedSize					{ get {return Nodes.IsFixedSize;}}

		/// <summary>
		/// Returns true or false to indicate if the collection is synchronized
		/// </summary>
		[Browsable(false)]
		public bool IsSynchronized				{ get {return Nodes.IsSynchronized;}}

		#endregion

		#region IList Members

		// Explicit interface implementations
		object IList.this[int nIdx]		{ get {return this[nIdx]; }	set {this[nIdx] = (MenuNode)value; }}

		/// <summary>
		///	Clears the contents of the collection
		/// </summary>
		public void Clear()			{ Nodes.Clear(); }
		
		/// <summary>
		///	Returns true or false to indicate if the specified object is contained in the collection
		/// </summary>
		/// <param name="oValue">The object whose location in the collection is being evaluated</param>
		public bool Contains(object oValue)	{ return Nodes.Contains((MenuNode)oValue); }

		/// <summary>
		///	Copies the collection to another array
		/// </summary>
		/// <param name="array">Target array to copy the collection to</param>
		/// <param name="index">Offset in the array at which to copy the elements</param>
		public void	CopyTo(Array array, int index)		{ Nodes.CopyTo(array, index); }

		/// <summary>
		///	Explicit interface implementation
		/// </summary>
		int IList.Add(object oValue)
		{
			// A cast failure surfaces as InvalidCastException when a non-MenuNode value is passed
			// through the IList interface.
			int r = Add((MenuNode)oValue);
			return r;
		}

		/// <summary>
		///	Explicit interface implementation
		/// </summary>
		int IList.IndexOf(object oValue)
		{
			int r = IndexOf((MenuNode)oValue);
			return r;
		}

		/// <summary>
		///	Explicit interface implementation
		/// </summary>
		void IList.Insert(int nIdx, object oValue)	{ Insert(nIdx, (MenuNode)oValue); }
		
		/// <summary>
		///	Explicit interface implementation
		/// </summary>
		void IList.Remove(object oValue)		{ Remove((MenuNode)oValue); }

		/// <summary>
		///	Removes an item from the target Menu items collection at the specified index
		/// </summary>
		/// <param name="nIdx">Index of the item being removed</param>
		public void RemoveAt(int nIdx)				{ Nodes.RemoveAt(nIdx); }
		
		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator to use to iterate through the collection
		/// </summary>
		public IEnumerator GetEnumerator()			{ return Nodes.GetEnumerator(); }

		#endregion

		#region ViewState Members

		/// <summary>
		/// Used by ASP.NET internally to track changes to properties in a child object. ASP.NET uses an object that implements
		/// IStateManager to track changes by monitoring the state of the control's properties in a ViewState object.
		/// See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpguide/html/cpconwebserverctrlstate.asp
		/// </summary>
		protected override void TrackViewState()
		{
			// Child tracking starts after this node's own tracking, so changes made to children
			// from here on are recorded as well.
			base.TrackViewState();
			((IForceStateManager)Nodes).TrackViewState();
		}

		/// <summary>
		/// Used as a way to force a "Dirty" state in the child object, marking it as changed so that it's state will
		/// get persisted across round trips to the server. By default, the SetDirty() method will call SetDirty() on any
		/// sub-objects that are being tracked with ViewState.
		/// </summary>
		protected override void SetDirty()
		{
			base.SetDirty();
			((IForceStateManager)Nodes).SetDirty();
		}

		/// <summary>
		/// Takes a state bag of objects that need to be persisted across postbacks. This
		/// method should take all objects that were persisted from child objects by using the TrackViewState() method and returns
		/// the aggregate object Array.
		/// See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpguide/html/cpconwebserverctrlstate.asp
		/// </summary>
		/// <returns>An array of objects that need to be persisted across postbacks.</returns>
		protected override object SaveViewState()
		{
			// Slot 0 holds this node's own state and slot 1 the children's state; LoadViewState
			// reads them back in that order.
			object [] arrResult	=	new object[2];
			arrResult[0]		=	base.SaveViewState();
			arrResult[1]		=	((IStateManager)Nodes).SaveViewState();
			// When neither part has anything to save, null is returned so an unchanged node adds
			// nothing to the page's view state.
			object r = (
						( arrResult[0] == null) &&
						( arrResult[1] == null)
						)
					   ? null : arrResult;
			   return r;
		}

		/// <summary>
		/// Takes as input an array of objects, an Object array aggregated from all child objects within a control, and loads
		/// the state of the child objects back into the appropriate child objects. This method will be called by the parent
		/// object with the aggregated Array. The LoadViewState() method of the child object will need to be called,
		/// to pass down the Object elements from the aggregated Array.
		/// See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpguide/html/cpconwebserverctrlstate.asp
		/// </summary>
		/// <param name="state">The Array of objects being loaded into the object's state.</param>
		protected override void LoadViewState(object state)
		{
			// A null state means nothing was saved; each slot is also checked on its own because
			// either part may be null while the other is not.
			if (state != null)
			{
				object [] arrState	=	(object [])state;
				if (arrState[0] != null)
					base.LoadViewState(arrState[0]);
				if (arrState[1] != null)
					((IStateManager)Nodes).LoadViewState(arrState[1]);
			}
		}

		#endregion

		#region Misc.

		/// <summary>
		/// Triggers a re-synch of the selection / checked nodes collection and reindexing of all the child menu nodes starting current node.
		/// </summary>
		internal override void ReIndexRecursive()
		{
			// This node is reindexed before its children, then each child reindexes its own
			// subtree.
			base.ReIndexRecursive();
			foreach (MenuNode mn in Nodes)
			{
				mn.ReIndexRecursive();
			}
		}

		/// <summary>
		/// [See base class]
		/// </summary>
		protected override void OnHostChanged()
		{
			// Each child is given the new host and, through its own OnHostChanged, passes it on
			// down its subtree.
			if (Nodes != null)
			{
				foreach (MenuNode mn in Nodes)
				{
					mn.Host = Host;
				}
			}
		}

		#endregion
	}
}
