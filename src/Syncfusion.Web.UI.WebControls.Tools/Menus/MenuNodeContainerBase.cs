/*
 * A menu node that owns an ordered list of child nodes and exposes it through IList-style members.
 * AddItem, InsertItem and RemoveItem keep each child's ParentNode in step with membership. Most
 * other list members forward straight to the MenuNodesCollection created in the constructor.
 * Serialization handles the fields declared on this class after the base node's fields.
 */
using System;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuNodeContainerBase.
	/// </summary>
	[Serializable]
	abstract public class MenuNodeContainerBase : MenuNode, IMenuItemContainer
	{
		private MenuNodesCollection m_mncNodes;


		internal MenuNodeContainerBase (IItemHost iHost) : base (iHost)
		{
			m_mncNodes				= new MenuNodesCollection (this);
		}


		protected MenuNodeContainerBase (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base (info, context)
		{
			SerializeHelper.DeserializeFieldsForType (this, typeof (MenuNodeContainerBase), info, context);
		}
	

		[System.ComponentModel.Browsable (false)]
		internal IMenuNodesCollection Nodes
		{
			get
			{
				return m_mncNodes;
			}
		}
		

		override public void GetObjectData (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData (info, context);
			SerializeHelper.SerializeFieldsForType (this, typeof (MenuNodeContainerBase), info, context);
		}


		public int AddItem (MenuNode mnNode)
		{
			return InsertItem (mnNode, -1);
		}

		
		public int InsertItem (MenuNode mnNode, int nIdx)
		{
			// A node is first removed from its current container so it belongs to one container at
			// a time. That container must be a MenuNodeContainerBase, or the as-cast yields null
			// and the call fails.
			MenuNode mnParentNode		= mnNode.ParentNode;
			if (mnParentNode != null)
			{
				MenuNodeContainerBase mnncItem	= mnParentNode as MenuNodeContainerBase;
				mnncItem.RemoveItem (mnNode);
			}

			IMenuNodesCollection iNodes	= Nodes;
			// An index of -1 or out of range appends, and the return is the index actually used.
			int nRes					= iNodes.Insert (mnNode, nIdx);
			mnNode.ParentNode			= this;
			
			return nRes;
		}


		public bool RemoveItem (MenuNode mnNode)
		{
			bool bRes					= false;
			IMenuNodesCollection iNodes	= Nodes;

			if (iNodes.Remove (mnNode))
			{
				mnNode.ParentNode		= null;
				// When the last child leaves, this container detaches itself: its ParentNode is
				// cleared and the former parent's SubMenu is set to null.
				if (iNodes.Count == 0)
				{
					MenuNode mnParentNode	= ParentNode;
					if (mnParentNode != null)
					{
						ParentNode			= null;
						mnParentNode.SubMenu= null;
					}
				}
				bRes					= true;
			}

			return bRes;
		}


		public bool SwapItems (MenuNode mnItem1, MenuNode mnItem2)
		{
			bool bRes					= false;
			IMenuNodesCollection iNodes	= Nodes;

			// Returns false if either node is null or not in this container; no ParentNode links
			// change, since both stay here.
			if (iNodes.Swap (mnItem1, mnItem2))
			{
				bRes					= true;
			}

			return bRes;
		}

		#region IList Interface Members

		[System.ComponentModel.Browsable (false)]		
		public int Count
		{
			get
			{
				return Nodes.Count;
			}
		}
		
		[System.ComponentModel.Browsable (false)]		
		public object SyncRoot
		{
			get
			{
				return Nodes.SyncRoot;
			}
		}

		
		[System.ComponentModel.Browsable (false)]		
		public bool IsReadOnly
		{
			get
			{
				return Nodes.IsReadOnly;
			}
		}



		[System.ComponentModel.Browsable (false)]		
		public bool IsFixedSize
		{
			get
			{
				return Nodes.IsFixedSize;
			}
		}


		[System.ComponentModel.Browsable (false)]		
		public bool IsSynchronized
		{
			get
			{
				return Nodes.IsSynchronized;
			}
		}


		public object this[int nIdx]
		{
			get
			{
				return Nodes[nIdx];
			}
			set
			{
				// Setting by index writes into the collection directly, without InsertItem's
				// ParentNode handling; a non-MenuNode value throws InvalidCastException.
				Nodes[nIdx]	= (MenuNode)value;
			}
		}

		int System.Collections.IList.Add(object oValue)
		{
			return Add (oValue);
		}
		

		/// <summary>
		/// Values that are not MenuNode are ignored and -1 is returned.
		/// </summary>
		public int Add(object oValue)

		{
			int nVal					= -1;
			if (oValue is MenuNode)
			{
				nVal					= AddItem ((MenuNode)oValue);
			}
			return nVal;
		}

		
		public void Clear()

		{
			Nodes.Clear ();
		}

		
		public bool Contains(object oValue)

		{
			bool bRes					= oValue is MenuNode && Nodes.Contains ((MenuNode)oValue);
			return bRes;
		}


		public void CopyTo(Array array, int index)

		{
			Nodes.CopyTo (array, index);
		}

		
		public int IndexOf(object oValue)

		{
			int nIdx					= -1;
			if (oValue is MenuNode)
			{
				return Nodes.IndexOf ((MenuNode)oValue);
			}

			return nIdx;
		}

		
		public void Insert(int nIdx, object oValue)

		{
			if (oValue is MenuNode)
			{
				InsertItem ((MenuNode)oValue, nIdx);
			}
		}


		public void Remove(object oValue)

		{
			if (oValue is MenuNode)
			{
				RemoveItem ((MenuNode)oValue);
			}
		}


		/// <summary>
		/// Like Clear, this works on the collection directly rather than through RemoveItem's
		/// ParentNode handling.
		/// </summary>
		public void RemoveAt(int nIdx)
		{
			Nodes.RemoveAt (nIdx);
		}


		#endregion

		#region IEnumerator Interface Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return Nodes.GetEnumerator ();
		}

		#endregion

		#region MenuNode Overrides

		/// <summary>
		/// Pre-order walk: this node is re-indexed before each child, and each child recurses
		/// through its own override.
		/// </summary>
		internal override void ReIndexRecursive()
		{
			base.ReIndexRecursive ();

			foreach (MenuNode mnNode in Nodes) 
			{
                mnNode.ReIndexRecursive ();
			}
		}

		#endregion
	}
}
