using System;
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.XlsIO.Implementation.Slicers
{
    /// <summary>
    /// The cache of a slicer: the table column (or pivot table) it filters, how its items are
    /// sorted and filtered across, and the items themselves.
    /// </summary>
    internal class SlicerCache : ISlicerCache
    {
        private List<SlicerCacheItemCollection> m_itemCollections = new List<SlicerCacheItemCollection>();

        /// <summary>
        /// The cache of a slicer of a table column (one-based); it takes the column's items and
        /// joins the caches of the workbook.
        /// </summary>
        internal SlicerCache(IListObject table, int columnIndex)
        {
            TableIndex = table.Index;
            ColumnIndex = columnIndex;
            SourceName = table.Columns[columnIndex - 1].Name;
            IsAscending = true;
            SlicerCacheItemCollection items = new SlicerCacheItemCollection(table.Worksheet, table.Worksheet.Application);
            items.Add(table, columnIndex, null, null);
            AddSlicerCacheItems(items);
            ((WorkbookImpl)table.Worksheet.Workbook).SlicerCacheCollection.Add(this);
        }

        /// <summary>
        /// The cache of a slicer that filters a pivot table built on the table.
        /// </summary>
        internal SlicerCache(IListObject table, int columnIndex, IPivotTable pivotTable)
            : this(table, columnIndex)
        {
            IsPivotSlicer = true;
        }

        /// <summary>
        /// The name the slicers refer to their cache by.
        /// </summary>
        internal string Name { get; set; }

        /// <summary>
        /// The index of the source table in its worksheet's tables.
        /// </summary>
        internal int TableIndex { get; set; }

        /// <summary>
        /// The one-based position of the source column in the table.
        /// </summary>
        internal int ColumnIndex { get; set; }

        internal bool IsPivotSlicer { get; set; }

        public SlicerCrossFilterType CrossFilterType { get; set; }

        public bool UseCustomListSorting { get; set; }

        /// <summary>
        /// The name of the source column.
        /// </summary>
        public string SourceName { get; private set; }

        public bool IsAscending { get; set; }

        /// <summary>
        /// The items last added to the cache.
        /// </summary>
        public ISlicerCacheItems SlicerCacheItems
        {
            get { return m_itemCollections.Count > 0 ? m_itemCollections[m_itemCollections.Count - 1] : null; }
        }

        internal void AddSlicerCacheItems(SlicerCacheItemCollection items)
        {
            m_itemCollections.Add(items);
        }

        /// <summary>
        /// A copy of the cache with its own items, for the copy of a slicer.
        /// </summary>
        internal SlicerCache Clone(Slicer slicer)
        {
            SlicerCache clone = (SlicerCache)MemberwiseClone();
            clone.m_itemCollections = new List<SlicerCacheItemCollection>();
            foreach (SlicerCacheItemCollection items in m_itemCollections)
                clone.m_itemCollections.Add(items.Clone(slicer.Worksheet));
            return clone;
        }

        internal void Dispose()
        {
            m_itemCollections.Clear();
        }
    }

    /// <summary>
    /// The items of a slicer cache: the distinct values of its source column.
    /// </summary>
    internal class SlicerCacheItemCollection : ISlicerCacheItems
    {
        private readonly List<ISlicerCacheItem> m_items = new List<ISlicerCacheItem>();

        private readonly IWorksheet m_worksheet;

        private readonly IApplication m_application;

        internal SlicerCacheItemCollection(IWorksheet worksheet, IApplication application)
        {
            m_worksheet = worksheet;
            m_application = application;
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public ISlicerCacheItem this[int index]
        {
            get { return m_items[index]; }
        }

        /// <summary>
        /// Adds an item for each distinct value of a table column (one-based), read from the given
        /// cells or, when none are given, from the column's rows of the table below its header.
        /// The items of the selected values are selected; with no values given, all are.
        /// </summary>
        internal void Add(IListObject table, int columnIndex, IRange dataRange, ICollection<string> selectedValues)
        {
            if (dataRange == null)
            {
                IRange location = table.Location;
                int column = location.Column + columnIndex - 1;
                int firstRow = table.ShowHeaderRow ? location.Row + 1 : location.Row;
                if (firstRow > location.LastRow)
                    return;
                dataRange = location.Worksheet[firstRow, column, location.LastRow, column];
            }
            HashSet<string> values = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (ISlicerCacheItem item in m_items)
                values.Add(item.Value);
            foreach (IRange cell in dataRange)
            {
                string value = cell.DisplayText ?? string.Empty;
                if (values.Add(value))
                    m_items.Add(new SlicerCacheItem(value, selectedValues == null || selectedValues.Contains(value)));
            }
        }

        internal SlicerCacheItemCollection Clone(IWorksheet worksheet)
        {
            SlicerCacheItemCollection clone = new SlicerCacheItemCollection(worksheet, m_application);
            foreach (ISlicerCacheItem item in m_items)
                clone.m_items.Add(new SlicerCacheItem(item.Value, item.IsSelected));
            return clone;
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }

    /// <summary>
    /// One value of a slicer and whether it is selected.
    /// </summary>
    internal class SlicerCacheItem : ISlicerCacheItem
    {
        internal SlicerCacheItem(string value, bool isSelected)
        {
            Value = value;
            IsSelected = isSelected;
        }

        public bool IsSelected { get; set; }

        public string Value { get; private set; }
    }
}
