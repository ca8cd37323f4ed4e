using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// A collection of LayoutTableRow objects within a LayoutTable.
    /// </summary>
    public sealed class LayoutTableRowCollection : IList
    {
        /// <summary>
        /// All rows live in the owner table's Controls. This class only adapts that collection to
        /// IList.
        /// </summary>
        private LayoutTable owner;

        /// <summary>
        /// Initializes a new instance of the LayoutTableRowCollection class with the specified owner.
        /// </summary>
        internal LayoutTableRowCollection(LayoutTable owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adds a LayoutTableRow to the end of the collection.
        /// </summary>
        /// <returns>The position into which the layout table row was added.</returns>
        public int Add(LayoutTableRow row)
        {
            // An index of -1 appends to the end, so the returned value is the last position, Count
            // - 1.
            AddAt(-1, row);
            return owner.Controls.Count - 1;
        }

        /// <summary>
        /// Inserts a LayoutTableRow into the collection at the specified index location.
        /// </summary>
        /// <param name="index">The index at which to insert the LayoutTableRow.</param>
        /// <param name="row">The LayoutTableRow to insert in the collection.</param>
        public void AddAt(int index, LayoutTableRow row)
        {
            // The table's RowControlCollection rejects anything that is not a LayoutTableRow.
            owner.Controls.AddAt(index, row);
        }

        /// <summary>
        /// Adds a range of LayoutTableRow objects to the end of the collection.
        /// </summary>
        public void AddRange(LayoutTableRow[] rows)
        {
            // A null array throws. Null entries inside it reach the owner's type check.
            if (rows == null)
            {
                throw new ArgumentNullException("rows");
            }
            foreach (LayoutTableRow row in rows)
            {
                Add(row);
            }
        }

        /// <summary>
        /// Removes all LayoutTableRow objects in the collection.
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
        /// Copies the LayoutTableRowCollection elements to a one-dimensional Array instance at the specified index.
        /// </summary>
        /// <param name="array">The one-dimensional System.Array instance that is the destination of the elements copied from LayoutTableRowCollection. </param>
        /// <param name="index">The zero-based relative index in array at which copying begins. </param>
        public void CopyTo(Array array, int index)
        {
            // There is no size check up front. An array too short for the rows throws from
            // SetValue partway through.
            IEnumerator walker = GetEnumerator();
            while (walker.MoveNext())
            {
                array.SetValue(walker.Current, index++);
            }
        }

        /// <summary>
        /// Gets an enumerator that can iterate through the LayoutTableRow objects in the LayoutTableRowCollection.
        /// </summary>
        /// <returns>An IEnumerator that represents each LayoutTableRow object in the collection.</returns>
        public IEnumerator GetEnumerator()
        {
            return owner.Controls.GetEnumerator();
        }

        /// <summary>
        /// Gets the index position of a specific LayoutTableRow object.
        /// </summary>
        /// <param name="row">The LayoutTableRow to retrieve the collection index position of.</param>
        /// <returns>The index position of the LayoutTableRow to determine the index of.</returns>
        public int GetRowIndex(LayoutTableRow row)
        {
            // Returns -1 for an empty table. LayoutTable.GetCellIndex relies on this to report -1.
            if (owner.HasControls())
            {
                return owner.Controls.IndexOf(row);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        ///  Removes the specified LayoutTableRow from the collection.
        /// </summary>
        ///<param name="row">The LayoutTableRow to remove from the collection.</param>
        public void Remove(LayoutTableRow row)
        {
            owner.Controls.Remove(row);
        }

        /// <summary>
        /// Removes the LayoutTableRow located at the specified index position.
        /// </summary>
        /// <param name="index">The index position of the LayoutTableRow to remove.</param>
        public void RemoveAt(int index)
        {
            owner.Controls.RemoveAt(index);
        }

        #region IList implementation
        int IList.Add(object o)
        {
            // A non-row argument fails this cast with InvalidCastException.
            return Add((LayoutTableRow)o);
        }

        bool IList.Contains(object o)
        {
            return owner.Controls.Contains((LayoutTableRow)o);
        }

        int IList.IndexOf(object o)
        {
            return owner.Controls.IndexOf((LayoutTableRow)o);
        }

        void IList.Insert(int index, object o)
        {
            // Goes through AddAt, and so through the table's row-only check.
            AddAt(index, (LayoutTableRow)o);
        }

        void IList.Remove(object o)
        {
            Remove((LayoutTableRow)o);
        }
        #endregion

        /// <summary>
        /// Gets the number of LayoutTableRow objects in the LayoutTableRowCollection.
        /// </summary>
        public int Count
        {
            get
            {
                // HasControls avoids creating the Controls collection when only the count is
                // needed.
                if (owner.HasControls())
                {
                    return owner.Controls.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the LayoutTableRowCollection is read-only. 
        /// </summary>
        /// <value>True if the LayoutTableRowCollection object is read-only; False if the LayoutTableRowCollection object is read/write.</value>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether access to the LayoutTableRowCollection is synchronized (thread-safe).
        /// </summary>
        /// <value>True if access to the LayoutTableRowCollection is synchronized (thread safe); otherwise, false.</value>
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the System.Web.UI.WebControls.LayoutTableRow at the specified index position in the LayoutTableRowCollection.
        /// </summary>
        /// <param name="index">The index of the LayoutTableRow to retrieve.</param>
        /// <value>A reference to the LayoutTableRow at the specified index position.</value>
        public LayoutTableRow this[int index]
        {
            get
            {
                // The cast holds because the owner's collection accepts only LayoutTableRow.
                return (LayoutTableRow)owner.Controls[index];
            }
        }

        /// <summary>
        /// Gets an object that can be used to synchronize access to the LayoutTableRowCollection.
        /// </summary>
        /// <value>An object that can be used to synchronize access to the LayoutTableRowCollection.</value>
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
                AddAt(index, (LayoutTableRow)value);
            }
        }
    }
    #endregion
}
