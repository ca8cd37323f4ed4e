using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// A collection of LayoutTableCell objects within a LayoutTableRow.
	/// </summary>
	public sealed class LayoutTableCellCollection : IList
	{
		/// <summary>
		/// All cells live in the owner's Controls. This class only adapts that collection to IList.
		/// </summary>
		private LayoutTableRow owner;

		/// <summary>
		/// Initializes a new instance of the LayoutTableCellCollection class with the specified owner.
		/// </summary>
		internal LayoutTableCellCollection(LayoutTableRow owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Adds a LayoutTableCell to the end of the collection.
		/// </summary>
		/// <returns>The position into which the layout table cell was added.</returns>
		public int Add(LayoutTableCell cell)
		{
			// An index of -1 appends to the end, so the returned value is the last position, Count
			// - 1.
			AddAt(-1, cell);
			return owner.Controls.Count - 1;
		}

		/// <summary>
		/// Inserts a LayoutTableCell into the collection at the specified index location.
		/// </summary>
		/// <param name="index">The index at which to insert the LayoutTableCell.</param>
		/// <param name="cell">The LayoutTableCell control to insert in the collection.</param>
		public void AddAt(int index, LayoutTableCell cell)
		{
			// The owner's CellControlCollection rejects anything that is not a LayoutTableCell.
			owner.Controls.AddAt(index, cell);
		}

		/// <summary>
		/// Adds a range of LayoutTableCell objects to the end of the collection.
		/// </summary>
		public void AddRange(LayoutTableCell[] cells)
		{
			// A null array throws. Null entries inside it reach the owner's type check.
			if ( cells == null )
			{
				 throw new ArgumentNullException("cells");
			}
			foreach( LayoutTableCell cell in cells )
			{
				Add(cell);
			}
		}

		/// <summary>
		/// Removes all LayoutTableCell objects in the collection.
		/// </summary>
		public void Clear()
		{
			// HasControls avoids creating an empty Controls collection just to clear it.
			if (owner.HasControls())
			{
				owner.Controls.Clear();
			}
		}

		/// <summary>
		/// Copies the LayoutTableCellCollection elements to a one-dimensional Array instance at the specified index.
		/// </summary>
		/// <param name="array">The one-dimensional System.Array instance that is the destination of the elements copied from LayoutTableCellCollection. </param>
		/// <param name="index">The zero-based relative index in array at which copying begins. </param>
		public void CopyTo(Array array, int index)
		{
			// There is no size check up front. An array too short for the cells throws from
			// SetValue partway through.
			IEnumerator walker = GetEnumerator();
			while (walker.MoveNext())
			{
				array.SetValue(walker.Current, index++);
			}
		}

		/// <summary>
		/// Gets the index position of a specific LayoutTableCell object.
		/// </summary>
		/// <param name="cell">The LayoutTableCell to retrieve the collection index position of.</param>
		/// <returns>The index position of the LayoutTableCell to determine the index of.</returns>
		public int GetCellIndex(LayoutTableCell cell)
		{
			// Returns -1 for an empty row without creating its Controls collection.
			if (owner.HasControls())
			{
				return owner.Controls.IndexOf(cell);
			}
			else
			{
				return -1;
			}
		}

        /// <summary>
        /// Gets an enumerator that can iterate through the LayoutTableCell objects in the LayoutTableCellCollection.
        /// </summary>
        /// <returns>An IEnumerator that represents each LayoutTableCell object in the collection.</returns>
		public IEnumerator GetEnumerator()
		{
			return owner.Controls.GetEnumerator();
		}

		/// <summary>
		///  Removes the specified LayoutTableCell from the collection.
		/// </summary>
		///<param name="cell">The LayoutTableCell to remove from the collection.</param>
		public void Remove(LayoutTableCell cell)
		{
			owner.Controls.Remove(cell);
		}

        /// <summary>
        /// Removes the LayoutTableCell located at the specified index position.
        /// </summary>
        /// <param name="index">The index position of the LayoutTableCell to remove.</param>
		public void RemoveAt(int index)
		{
			owner.Controls.RemoveAt(index);
		}

		#region IList implementation
		int IList.Add(object o)
		{
			// A non-cell argument fails this cast with InvalidCastException before reaching the
			// collection.
			return Add((LayoutTableCell)o);
		}

		bool IList.Contains(object o)
		{
			return owner.Controls.Contains((LayoutTableCell)o);
		}

		int IList.IndexOf(object o)
		{
			return owner.Controls.IndexOf((LayoutTableCell)o);
		}

		void IList.Insert(int index, object o)
		{
            // Inserts straight into Controls. The owner's CellControlCollection still enforces the
            // cell-only rule.
            owner.Controls.AddAt(index, (LayoutTableCell)o);
		}

		void IList.Remove(object o)
		{
			owner.Controls.Remove((LayoutTableCell)o);
		}
		#endregion

        /// <summary>
        /// Gets the number of LayoutTableCell objects in the LayoutTableCellCollection.
        /// </summary>
		public int Count
		{
			get
			{
				// HasControls avoids creating the Controls collection when only the count is
				// needed.
				if ( owner.HasControls() )
				{
					return owner.Controls.Count;
				}
				return 0;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the LayoutTableCellCollection is read-only. 
		/// </summary>
        /// <value>True if the LayoutTableCellCollection object is read-only; False if the LayoutTableCellCollection object is read/write.</value>
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether access to the LayoutTableCellCollection is synchronized (thread-safe).
		/// </summary>
        /// <value>True if access to the LayoutTableCellCollection is synchronized (thread safe); otherwise, false.</value>
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Gets the System.Web.UI.WebControls.LayoutTableCell at the specified index position in the LayoutTableCellCollection.
        /// </summary>
        /// <param name="index">The index of the LayoutTableCell to retrieve.</param>
        /// <value>A reference to the LayoutTableCell at the specified index position.</value>
		public LayoutTableCell this[int index]
		{
			get
			{
				 // The cast holds because the owner's collection accepts only LayoutTableCell.
				 return (LayoutTableCell)owner.Controls[index];
			}
		}
		
		/// <summary>
		/// Gets an object that can be used to synchronize access to the LayoutTableCellCollection.
		/// </summary>
        /// <value>An object that can be used to synchronize access to the LayoutTableCellCollection.</value>
		public object SyncRoot
		{
			get
			{
				// Returns this collection itself. IsSynchronized is false, so callers must lock on
				// it themselves.
				return this;
			}
		}

		#region IList implementation
		bool IList.IsFixedSize
		{
			get
			{
				return false;
			}
		}

		object IList.this[int index]
		{
			get { return owner.Controls[index]; }
			set
			{
				// Replacement is a remove followed by an insert at the same index, so the index
				// must already exist.
				RemoveAt(index);
				AddAt(index, (LayoutTableCell)value);
			}
		}
		#endregion
	}
}
