namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System;

	/// <summary>
	/// Implementation of the ICollection IEnumerable and IItemCollection interfaces.
	/// Manages a collection of TabStripItem objects. 
	/// </summary>
	[Serializable()]
	public class TabItemCollection : Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemCollection,
		Syncfusion.Web.UI.WebControls.Tools.Common.IItemCollection, System.Collections.ICollection, System.Collections.IEnumerable, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of class TabItemCollection.
		/// </summary>
		/// <param name="iNode">The host node for the collection</param>
		public TabItemCollection( Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode iNode ) : base( iNode )
		{
		}

		/// <summary>
		/// Adds a new item in the collection.
		/// </summary>
		/// <param name="tsiItem">The item to add.</param>
		public void Add( TabStripItem tsiItem )
		{
			base.Add( tsiItem );
		}
		
		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		/// <param name="tsiItem">The item to remove.</param>
		public void Remove( TabStripItem tsiItem )
		{
			base.Remove( tsiItem );
		}

		/// <summary>
		/// Inserts a given item at the specified position.
		/// </summary>
		/// <param name="tsiItem">The item to insert.</param>
		/// <param name="nIdx">The index where to be inserted.</param>
		/// <returns>The position where the item was inserted.</returns>
		public int Insert( TabStripItem tsiItem, int nIdx )
		{
			int nResult = base.Insert( tsiItem, nIdx );
			return nResult;
		}

		/// <summary>
		/// Returns the index of a given item in the collection.
		/// </summary>
		/// <param name="tsiItem">The item to search for.</param>
		/// <returns>The index of the item searched for.</returns>
		public int IndexOf( TabStripItem tsiItem )
		{
			int nResult = base.IndexOf( tsiItem );
			return nResult;
		}
		
		/// <summary>
		/// Read-only indexer property.
		/// </summary>
		public TabStripItem this[ int nIdx ] 
		{
			get 
			{
				// The "as" cast gives null, not an exception, if the stored object is not a
				// TabStripItem.
				return base[nIdx] as TabStripItem;
			}
		}
		/// <summary>
		/// Determines wether a given item exists in the collection
		/// </summary>
		/// <param name="sID">The ID of the item to look for.</param>
		/// <returns>True if an item with the ID is found, otherwise false.</returns>
		public bool Contains( string sID )
		{
			// Find the item with the ID
			bool bResult = ( null != Find( sID ) );
			return bResult;
		}

		/// <summary>
		/// Finds an item by its ID
		/// </summary>
		/// <param name="sID">The ID of the item</param>
		/// <returns>The item with the corresponding ID if found, otherwise returns null</returns>
		public Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID Find( string sID )
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID iResult = null;
			// Iterate the items
			
			foreach( TabStripItem tsiItem in this )
			{
				// Matching uses ClientID, while GetIDs returns ID, so an ID listed by GetIDs is
				// not necessarily one Find or Contains can locate.
				if( tsiItem.ClientID == sID )
				{
					iResult = tsiItem;
					break;
				}
                Syncfusion.Web.UI.WebControls.Tools.TabStripControl.ITabStripItemRenderingData itemHierarchyChildHost = tsiItem;
                if (itemHierarchyChildHost.HasSubNodes)
				{
					// Do some recursion
					iResult = itemHierarchyChildHost.Items.Find( sID );
					// A null result from the sub items does not end the search; the loop moves on
					// to the next sibling.
					if( null != iResult )
					{
						break;
					}
				}
			}			
			// This is null when nothing matches, including on an empty collection or a null sID
			// that no ClientID equals.
			return iResult;
		}

		/// <summary>
		/// Returns this collection as it is; no items are copied from the source.
		/// </summary>
		/// <param name="iSrc">The source collection.</param>
		/// <returns>The collection (this).</returns>
		public Syncfusion.Web.UI.WebControls.Tools.Common.IItemCollection CopyFrom( 
			Syncfusion.Web.UI.WebControls.Tools.Common.IItemCollection iSrc )
		{
			// The source argument is ignored, so Clone relies on this returning the new instance
			// rather than a filled copy.
			return this;
		}

		/// <summary>
		/// Returns a string array containing the ID's of the items in the collection.
		/// </summary>
		/// <returns>The string array containing the ID's of the items.</returns>
		public string[] GetIDs()
		{
			// The array is sized from Count before the loop, so the enumeration must yield exactly
			// Count items or the index overruns.
			string[] arrResult = new string[ Count ];
			int nIndex = 0;
			foreach( Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID idItem in this )
			{
				arrResult[ nIndex++ ] = idItem.ID;
			}
			return arrResult;
		}

		/// <summary>
		/// Creates a new collection for the same host node.
		/// </summary>
		/// <returns>A newly created TabItemCollection</returns>
		public object Clone()
		{
			TabItemCollection result = new TabItemCollection( this.HostNode );
			// CopyFrom returns the new collection unchanged, so the clone shares the host node but
			// holds none of the source items.
			return result.CopyFrom( this );
		}
		
		/// <summary>
		/// Explicit implementation of the Add method of IItemCollection.
		/// </summary>
		/// <param name="iObject">The item to add.</param>
		void Syncfusion.Web.UI.WebControls.Tools.Common.IItemCollection.Add( 
			Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID iObject )
		{
			// The cast throws InvalidCastException for any IObjectWithID that is not a
			// TabStripItem, which keeps the collection typed through the interface path too.
			this.Add( (TabStripItem)iObject );
		}

		/// <summary>
		/// Explicit implementation of the Remove method of IItemCollection.
		/// </summary>
		/// <param name="iObject">The item to remove.</param>
		void Syncfusion.Web.UI.WebControls.Tools.Common.IItemCollection.Remove( 
			Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID iObject )
		{
			// The same cast rule applies: removing a non TabStripItem through the interface throws
			// instead of being ignored.
			this.Remove( (TabStripItem)iObject );
		}

		/// <summary>
		/// Gets the Type of the item in the collection.
		/// </summary>
		/// <returns>The type of the item in the collection.</returns>
		protected override System.Type GetItemType()
		{
			return typeof( TabStripItem );
		}
	}
}
