using System;
using System.Collections.Generic;
using Syncfusion.XlsIO.Implementation.CellStructures;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The cells of a worksheet, kept row by row.
    /// </summary>
    public class CellRecordCollection
    {
        private readonly RecordTable m_table = new RecordTable();

        public RecordTable Table
        {
            get { return m_table; }
        }

        /// <summary>
        /// Gets the array formula that covers a cell, or null.
        /// </summary>
        public ArrayRecord GetArrayRecord(int iRow, int iColumn)
        {
            CellData cell = GetCell(iRow, iColumn);
            return cell != null ? cell.Array : null;
        }

        internal CellData GetCell(int row, int column)
        {
            RowStorage storage = m_table.Rows[row - 1];
            if (storage == null)
                return null;
            CellData cell;
            storage.Cells.TryGetValue(column, out cell);
            return cell;
        }

        internal CellData GetOrCreateCell(int row, int column)
        {
            RowStorage storage = m_table.Rows.GetOrCreate(row - 1);
            CellData cell;
            if (!storage.Cells.TryGetValue(column, out cell))
            {
                cell = new CellData();
                cell.XFIndex = storage.IsFormatted ? storage.ExtendedFormatIndex : 0;
                storage.Cells[column] = cell;
            }
            return cell;
        }

        internal void RemoveCell(int row, int column)
        {
            RowStorage storage = m_table.Rows[row - 1];
            if (storage != null)
                storage.Cells.Remove(column);
        }

        /// <summary>
        /// Every stored cell, row by row and left to right: (row, column, cell).
        /// </summary>
        internal IEnumerable<KeyValuePair<long, CellData>> EnumerateCells()
        {
            int count = m_table.Rows.GetCount();
            for (int i = 0; i < count; i++)
            {
                RowStorage storage = m_table.Rows[i];
                if (storage == null)
                    continue;
                foreach (KeyValuePair<int, CellData> pair in storage.Cells)
                    yield return new KeyValuePair<long, CellData>(((long)(i + 1) << 32) | (uint)pair.Key, pair.Value);
            }
        }
    }

    /// <summary>
    /// The row records of a worksheet.
    /// </summary>
    public class RecordTable
    {
        private readonly RowsList m_rows = new RowsList();

        public RowsList Rows
        {
            get { return m_rows; }
        }
    }

    /// <summary>
    /// Rows by zero-based index; a row that was never written is null.
    /// </summary>
    public class RowsList
    {
        private readonly List<RowStorage> m_list = new List<RowStorage>();

        public RowStorage this[int index]
        {
            get { return index >= 0 && index < m_list.Count ? m_list[index] : null; }
            set
            {
                while (m_list.Count <= index)
                    m_list.Add(null);
                m_list[index] = value;
            }
        }

        /// <summary>
        /// The number of rows up to the last one written.
        /// </summary>
        public int GetCount()
        {
            return m_list.Count;
        }

        internal RowStorage GetOrCreate(int index)
        {
            RowStorage row = this[index];
            if (row == null)
            {
                row = new RowStorage();
                this[index] = row;
            }
            return row;
        }

        internal void Insert(int index, int count)
        {
            if (index >= m_list.Count)
                return;
            m_list.InsertRange(index, new RowStorage[count]);
        }

        internal void Remove(int index, int count)
        {
            if (index >= m_list.Count)
                return;
            m_list.RemoveRange(index, Math.Min(count, m_list.Count - index));
        }
    }

    /// <summary>
    /// One row: its cells by one-based column, its height in twips, its format and its outline.
    /// </summary>
    public class RowStorage
    {
        internal SortedDictionary<int, CellData> Cells = new SortedDictionary<int, CellData>();

        /// <summary>The height in twips (a twentieth of a point).</summary>
        public ushort Height { get; set; }

        public bool HasRowHeight { get; set; }

        public bool AutoHeight { get; set; }

        public bool IsBadFontHeight { get; set; }

        public bool IsWrapText { get; set; }

        public bool IsHidden { get; set; }

        public bool IsCollapsed { get; set; }

        public ushort OutlineLevel { get; set; }

        public bool IsFormatted { get; set; }

        public int ExtendedFormatIndex { get; set; }

        internal RowStorage Clone()
        {
            RowStorage copy = (RowStorage)MemberwiseClone();
            copy.Cells = new SortedDictionary<int, CellData>();
            foreach (KeyValuePair<int, CellData> pair in Cells)
                copy.Cells[pair.Key] = pair.Value.Clone();
            return copy;
        }
    }
}
