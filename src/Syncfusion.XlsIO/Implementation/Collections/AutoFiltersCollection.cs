using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.XlsIO.Implementation.CellStructures;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The filter of a worksheet: the filter range (header row first) and a filter for each of
    /// its columns. A row below the header is shown only when it passes every column's filter.
    /// </summary>
    public class AutoFiltersCollection : IAutoFilters
    {
        private readonly WorksheetImpl m_sheet;

        private IRange m_filterRange;

        private readonly Dictionary<int, AutoFilterImpl> m_filters = new Dictionary<int, AutoFilterImpl>();

        internal AutoFiltersCollection(WorksheetImpl sheet)
        {
            m_sheet = sheet;
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return m_sheet; }
        }

        internal WorksheetImpl Sheet
        {
            get { return m_sheet; }
        }

        /// <summary>
        /// The range the filter covers; setting it drops the column filters and shows the rows.
        /// </summary>
        public IRange FilterRange
        {
            get { return m_filterRange; }
            set
            {
                if (m_filterRange != null)
                    for (int r = m_filterRange.Row + 1; r <= m_filterRange.LastRow; r++)
                        m_sheet.ShowRow(r, true);
                m_filters.Clear();
                m_filterRange = value;
            }
        }

        public int Count
        {
            get { return m_filterRange == null ? 0 : m_filterRange.LastColumn - m_filterRange.Column + 1; }
        }

        /// <summary>
        /// The filter of a column, counted from 0 at the filter range's first column.
        /// </summary>
        public IAutoFilter this[int columnIndex]
        {
            get
            {
                if (m_filterRange == null || columnIndex < 0 || columnIndex >= Count)
                    throw new ArgumentOutOfRangeException("columnIndex");
                AutoFilterImpl filter;
                if (!m_filters.TryGetValue(columnIndex, out filter))
                {
                    filter = new AutoFilterImpl(this, columnIndex);
                    m_filters[columnIndex] = filter;
                }
                return filter;
            }
        }

        internal IEnumerable<AutoFilterImpl> Filters
        {
            get { return m_filters.Values; }
        }

        public IDataSort DataSorter
        {
            get { return new DataSorter(m_sheet.ParentWorkbook) { SortRange = m_filterRange, HasHeader = true }; }
        }

        /// <summary>
        /// Shows the rows that pass every column filter and hides the others.
        /// </summary>
        internal void Apply()
        {
            if (m_filterRange == null)
                return;
            for (int r = m_filterRange.Row + 1; r <= m_filterRange.LastRow; r++)
            {
                bool visible = true;
                foreach (AutoFilterImpl filter in m_filters.Values)
                {
                    if (!filter.Passes(r))
                    {
                        visible = false;
                        break;
                    }
                }
                m_sheet.ShowRow(r, visible);
            }
        }
    }

    /// <summary>
    /// The filter of one column: a list of shown texts (a combination filter).
    /// </summary>
    public class AutoFilterImpl : IAutoFilter
    {
        private readonly AutoFiltersCollection m_parent;

        private readonly int m_index;

        private CombinationFilter m_combination;

        internal AutoFilterImpl(AutoFiltersCollection parent, int index)
        {
            m_parent = parent;
            m_index = index;
        }

        public IApplication Application
        {
            get { return m_parent.Application; }
        }

        public object Parent
        {
            get { return m_parent; }
        }

        public int Index
        {
            get { return m_index; }
        }

        public ExcelFilterType FilterType { get; set; }

        public IFilter FilteredItems
        {
            get { return m_combination; }
        }

        /// <summary>
        /// Shows the rows whose cell shows one of the texts (the empty text stands for blanks).
        /// </summary>
        public void AddTextFilter(IEnumerable<string> filterCollection)
        {
            if (m_combination == null)
                m_combination = new CombinationFilter();
            foreach (string text in filterCollection)
                if (!m_combination.TextFiltersCollection.Contains(text))
                    m_combination.TextFiltersCollection.Add(text);
            FilterType = ExcelFilterType.CombinationFilter;
            m_parent.Apply();
        }

        public void AddTextFilter(string filter)
        {
            AddTextFilter(new[] { filter });
        }

        public void RemoveText(IEnumerable<string> filterCollection)
        {
            if (m_combination == null)
                return;
            foreach (string text in new List<string>(filterCollection))
                m_combination.TextFiltersCollection.Remove(text);
            if (m_combination.TextFiltersCollection.Count == 0)
                m_combination = null;
            m_parent.Apply();
        }

        public void RemoveText(string filter)
        {
            RemoveText(new[] { filter });
        }

        /// <summary>
        /// Drops the filter of the column.
        /// </summary>
        public void RemoveDynamicFilter()
        {
            m_combination = null;
            m_parent.Apply();
        }

        internal bool Passes(int row)
        {
            if (m_combination == null)
                return true;
            int column = m_parent.FilterRange.Column + m_index;
            string text = new RangeImpl(m_parent.Sheet, row, column).DisplayText;
            return m_combination.TextFiltersCollection.Contains(text);
        }
    }

    /// <summary>
    /// The sort of a range by one or more of its columns.
    /// </summary>
    public class DataSorter : IDataSort
    {
        private readonly WorkbookImpl m_book;

        private readonly SortFields m_fields = new SortFields();

        internal DataSorter(WorkbookImpl book)
        {
            m_book = book;
        }

        public IRange SortRange { get; set; }

        public ISortFields SortFields
        {
            get { return m_fields; }
        }

        /// <summary>
        /// True when the range's first row is a header that stays in place; a range equal to its
        /// sheet's filter range has one.
        /// </summary>
        public bool HasHeader { get; set; }

        /// <summary>
        /// Sorts the rows of the range by the fields in order (a key is a zero-based column of
        /// the sheet); blanks go last.
        /// </summary>
        public void Sort()
        {
            if (SortRange == null || m_fields.Count == 0)
                return;
            WorksheetImpl sheet = (WorksheetImpl)SortRange.Worksheet;
            bool header = HasHeader || (sheet.AutoFilters.FilterRange != null && sheet.AutoFilters.FilterRange.AddressLocal == SortRange.AddressLocal);
            int firstRow = SortRange.Row + (header ? 1 : 0);
            int lastRow = Math.Min(SortRange.LastRow, sheet.LastRow);
            if (firstRow >= lastRow)
                return;
            List<int> rows = new List<int>();
            for (int r = firstRow; r <= lastRow; r++)
                rows.Add(r);
            Comparison<int> comparison = (a, b) =>
            {
                foreach (ISortField field in m_fields)
                {
                    object x = SortValue(sheet, a, field.Key + 1), y = SortValue(sheet, b, field.Key + 1);
                    int result = CompareValues(x, y);
                    if (x == null || y == null)
                    {
                        if (result != 0)
                            return result;
                        continue;
                    }
                    if (field.Order == OrderBy.Descending)
                        result = -result;
                    if (result != 0)
                        return result;
                }
                return a.CompareTo(b);
            };
            List<int> sorted = new List<int>(rows);
            sorted.Sort(comparison);
            Dictionary<int, Dictionary<int, CellData>> saved = new Dictionary<int, Dictionary<int, CellData>>();
            foreach (int r in rows)
            {
                Dictionary<int, CellData> cells = new Dictionary<int, CellData>();
                for (int c = SortRange.Column; c <= Math.Min(SortRange.LastColumn, sheet.LastColumn); c++)
                {
                    CellData cell = sheet.GetCell(r, c);
                    cells[c] = cell == null ? null : cell.Clone();
                }
                saved[r] = cells;
            }
            for (int i = 0; i < rows.Count; i++)
            {
                int target = rows[i];
                foreach (KeyValuePair<int, CellData> pair in saved[sorted[i]])
                {
                    if (pair.Value == null)
                    {
                        sheet.CellRecords.RemoveCell(target, pair.Key);
                        continue;
                    }
                    CellData cell = sheet.GetOrCreateCell(target, pair.Key);
                    CellData source = pair.Value;
                    cell.Type = source.Type;
                    cell.Value = source.Value;
                    cell.Formula = source.Formula == null ? null : FormulaUtil.FormulaReferences.Offset(source.Formula, target - sorted[i], 0);
                    cell.FormulaValue = null;
                    cell.XFIndex = source.XFIndex;
                    cell.RichText = source.RichText;
                }
            }
            m_book.OnCellChanged();
            m_book.DropInternalEngines();
        }

        private static object SortValue(WorksheetImpl sheet, int row, int column)
        {
            CellData cell = sheet.GetCell(row, column);
            if (cell == null || cell.IsBlank)
                return null;
            object value = cell.Formula != null ? sheet.GetFormulaValue(cell, row, column) : cell.Value;
            return value is CellError ? value.ToString() : value;
        }

        private static int CompareValues(object x, object y)
        {
            if (x == null && y == null) return 0;
            if (x == null) return 1;
            if (y == null) return -1;
            int rankX = x is double ? 0 : x is string ? 1 : 2, rankY = y is double ? 0 : y is string ? 1 : 2;
            if (rankX != rankY)
                return rankX.CompareTo(rankY);
            if (x is double)
                return ((double)x).CompareTo((double)y);
            if (x is string)
                return string.Compare((string)x, (string)y, StringComparison.CurrentCultureIgnoreCase);
            return x.ToString().CompareTo(y.ToString());
        }
    }

    public class SortFields : ISortFields
    {
        private readonly List<ISortField> m_list = new List<ISortField>();

        public int Count
        {
            get { return m_list.Count; }
        }

        public ISortField this[int index]
        {
            get { return m_list[index]; }
        }

        public ISortField Add(int key, SortOn sortBasedOn, OrderBy orderBy)
        {
            SortField field = new SortField(this) { Key = key, SortOn = sortBasedOn, Order = orderBy };
            m_list.Add(field);
            return field;
        }

        public void Remove(int key)
        {
            m_list.RemoveAll(f => f.Key == key);
        }

        internal void SetPriority(ISortField field, int priority)
        {
            m_list.Remove(field);
            m_list.Insert(Math.Max(0, Math.Min(m_list.Count, priority)), field);
        }

        public IEnumerator<ISortField> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SortField : ISortField
    {
        private readonly SortFields m_parent;

        internal SortField(SortFields parent)
        {
            m_parent = parent;
        }

        public int Key { get; set; }

        public SortOn SortOn { get; set; }

        public OrderBy Order { get; set; }

        public Color Color { get; set; }

        public void SetPriority(int priority)
        {
            m_parent.SetPriority(this, priority);
        }
    }
}

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// The texts a column filter shows.
    /// </summary>
    public class CombinationFilter : IFilter
    {
        private readonly List<string> m_texts = new List<string>();

        public List<string> TextFiltersCollection
        {
            get { return m_texts; }
        }

        public ExcelFilterType FilterType
        {
            get { return ExcelFilterType.CombinationFilter; }
        }
    }
}
