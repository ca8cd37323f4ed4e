/*
 * Keeps the slicers of one worksheet in order and ties each to its source table's TableSlicers
 * list. The public Add builds a table-based slicer at a cell and returns its index; the internal
 * Add takes a slicer already built. Clone and Dispose walk the list and delegate to each Slicer.
 */
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Implementation.Tables;

namespace Syncfusion.XlsIO.Implementation
{
    internal class SlicerCollection : CollectionBaseEx<ISlicer>, ISlicers
    {

        /// <summary>
        /// Element and attribute names for the slicers XML. The attribute set matches the string
        /// parameters of Slicer's parsing constructor.
        /// </summary>
        internal const string Slicers = "slicers";
        internal const string Slicer = "slicer";
        internal const string NameAttribute = "name";
        internal const string CacheNameAttribute = "cache";
        internal const string Caption = "caption";
        internal const string RowHeight = "rowHeight";
        internal const string ColumnCount = "columnCount";
        internal const string Level = "level";
        internal const string Style = "style";
        internal const string ShowCaption = "showCaption";

        private WorksheetImpl m_worksheet;

        #region properties

        public int Count
        {
            get { return base.Count; }
        }

        public ISlicer this[int index]
        {
            get { return InnerList[index]; }
        }
        #endregion

        /// <summary>
        /// Adds a slicer to the worksheet.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="columnIndex">Index of the column the slicer should be added to.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <returns>The index of the added slicer.</returns>
        public int Add(IListObject table, int columnIndex, int row, int column)
        {
            // The new slicer reads this collection's Count for its SlicerID before it is added,
            // and the null pivot table gives it a plain table cache.
            ISlicer slicer = new Slicer(table, columnIndex, row, column, this, null);
            base.Add(slicer);
            ((ListObject)table).TableSlicers.Add(slicer);
            return InnerList.Count - 1;
        }

        /// <summary>
        /// Registers with the table only when the slicer has a source table. A slicer whose cache
        /// matched no table stays only in this list.
        /// </summary>
        internal int Add(ISlicer slicer)
        {
            base.Add(slicer);
            if (slicer.SourceTable != null)
                ((ListObject)slicer.SourceTable).TableSlicers.Add(slicer);
            return this.InnerList.Count - 1;
        }

        //Remove slicer
        public void Remove(ISlicer slicer)
        {
            // Matches by Name and removes the first match; a name not present leaves the list
            // unchanged.
            int itemIndex = -1;
            foreach (ISlicer item in this.InnerList)
            {
                itemIndex++;
                if (item.Name.Equals(slicer.Name))
                {
                    RemoveAt(itemIndex);
                    break;
                }
            }
        }

        //Remove slicer
        public void RemoveAt(int index)
        {
            InnerList.RemoveAt(index);
        }

        internal SlicerCollection(WorksheetImpl worksheet, IApplication application)
            : base(application, worksheet)
        {
            m_worksheet = (WorksheetImpl)(FindParent(typeof(WorksheetImpl)));
        }

        internal SlicerCollection Clone(WorksheetImpl worksheet, IApplication application)
        {
            // Each clone points at the new collection and is added straight to InnerList, so no
            // table's TableSlicers list is touched.
            SlicerCollection slicersClone = new SlicerCollection(worksheet, application);

            for (int i = 0; i < this.Count; i++)
            {
                ISlicer slicerCloned = (this.InnerList[i] as Slicer).Clone(slicersClone);

                slicersClone.InnerList.Add(slicerCloned);
            }
            return slicersClone;
        }

        internal void Dispose()
        {
            // Disposes each slicer's cache and nulls the slot before clearing the list.
            if (InnerList != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    (InnerList[i] as Slicer).Dispose();
                    InnerList[i] = null;
                }

                Clear();
            }
        }
    }
}
