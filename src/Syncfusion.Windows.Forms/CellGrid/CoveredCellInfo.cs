using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// A block of cells spanned as one, given by its inclusive corners.
    /// </summary>
    public class CellSpanInfoBase
    {
        public CellSpanInfoBase()
        {
        }

        public CellSpanInfoBase(int top, int left, int bottom, int right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public int Top { get; set; }

        public int Left { get; set; }

        public int Bottom { get; set; }

        public int Right { get; set; }

        /// <summary>
        /// The block as a range of cells.
        /// </summary>
        public GridRangeInfo Range
        {
            get { return GridRangeInfo.Cells(Top, Left, Bottom, Right); }
        }

        /// <summary>
        /// Whether the cell lies in the block.
        /// </summary>
        public bool Contains(int rowIndex, int columnIndex)
        {
            return rowIndex >= Top && rowIndex <= Bottom && columnIndex >= Left && columnIndex <= Right;
        }

        /// <summary>
        /// Whether the two blocks share a cell.
        /// </summary>
        public bool IntersectsWith(CellSpanInfoBase other)
        {
            return other != null && Top <= other.Bottom && other.Top <= Bottom && Left <= other.Right && other.Left <= Right;
        }
    }

    /// <summary>
    /// A merged (covered) block of cells, shown as one cell from its top-left cell.
    /// </summary>
    public class CoveredCellInfo : CellSpanInfoBase
    {
        public CoveredCellInfo(int top, int left, int bottom, int right)
            : base(top, left, bottom, right)
        {
        }

        public override string ToString()
        {
            return Range.ToString();
        }
    }

    /// <summary>
    /// The covered cells of a grid; no two blocks overlap.
    /// </summary>
    public class CoveredCellInfoCollection : IEnumerable<CoveredCellInfo>
    {
        private readonly List<CoveredCellInfo> items = new List<CoveredCellInfo>();

        public int Count
        {
            get { return items.Count; }
        }

        public CoveredCellInfo this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>
        /// The blocks as ranges of cells.
        /// </summary>
        public GridRangeInfoList Ranges
        {
            get { return new GridRangeInfoList(items.Select(c => c.Range)); }
        }

        public void Add(CoveredCellInfo coveredCell)
        {
            if (coveredCell != null && !items.Contains(coveredCell))
                items.Add(coveredCell);
        }

        public bool Remove(CoveredCellInfo coveredCell)
        {
            return coveredCell != null && items.Remove(coveredCell);
        }

        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// Removes every block that shares a cell with the range.
        /// </summary>
        public void Clear(GridRangeInfo range)
        {
            items.RemoveAll(c => c.Range.IntersectsWith(range));
        }

        /// <summary>
        /// The block holding the cell, or null.
        /// </summary>
        public CoveredCellInfo GetCoveredCell(int rowIndex, int columnIndex)
        {
            return items.FirstOrDefault(c => c.Contains(rowIndex, columnIndex));
        }

        public bool IsCoveredCell(int rowIndex, int columnIndex)
        {
            return GetCoveredCell(rowIndex, columnIndex) != null;
        }

        /// <summary>
        /// Whether a block sharing a cell with the given one is already in the collection.
        /// </summary>
        public bool CheckExistCellSpan(CellSpanInfoBase span)
        {
            return items.Any(c => c.IntersectsWith(span));
        }

        /// <summary>
        /// The blocks that share a cell with the given one.
        /// </summary>
        public List<CoveredCellInfo> SearchCellSpan(CellSpanInfoBase span)
        {
            return items.Where(c => c.IntersectsWith(span)).ToList();
        }

        /// <summary>
        /// Moves the blocks at or below the inserted rows down, and grows blocks the insert falls in.
        /// </summary>
        public void InsertRows(int insertAt, int count)
        {
            foreach (CoveredCellInfo c in items)
            {
                if (c.Top >= insertAt)
                {
                    c.Top += count;
                    c.Bottom += count;
                }
                else if (c.Bottom >= insertAt)
                {
                    c.Bottom += count;
                }
            }
        }

        public void InsertColumns(int insertAt, int count)
        {
            foreach (CoveredCellInfo c in items)
            {
                if (c.Left >= insertAt)
                {
                    c.Left += count;
                    c.Right += count;
                }
                else if (c.Right >= insertAt)
                {
                    c.Right += count;
                }
            }
        }

        /// <summary>
        /// Drops the blocks inside the removed rows, shrinks the ones they cut and moves the ones below up.
        /// </summary>
        public void RemoveRows(int removeAt, int count)
        {
            int last = removeAt + count - 1;
            items.RemoveAll(c => c.Top >= removeAt && c.Bottom <= last);
            foreach (CoveredCellInfo c in items)
            {
                c.Top = Shift(c.Top, removeAt, last, count, true);
                c.Bottom = Shift(c.Bottom, removeAt, last, count, false);
            }
            items.RemoveAll(c => c.Top == c.Bottom && c.Left == c.Right);
        }

        public void RemoveColumns(int removeAt, int count)
        {
            int last = removeAt + count - 1;
            items.RemoveAll(c => c.Left >= removeAt && c.Right <= last);
            foreach (CoveredCellInfo c in items)
            {
                c.Left = Shift(c.Left, removeAt, last, count, true);
                c.Right = Shift(c.Right, removeAt, last, count, false);
            }
            items.RemoveAll(c => c.Top == c.Bottom && c.Left == c.Right);
        }

        private static int Shift(int index, int first, int last, int count, bool isStart)
        {
            if (index > last)
                return index - count;
            if (index >= first)
                return isStart ? first : first - 1;
            return index;
        }

        public IEnumerator<CoveredCellInfo> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
