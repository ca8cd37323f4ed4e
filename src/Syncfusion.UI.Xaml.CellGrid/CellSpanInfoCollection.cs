using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The spans of a grid. Spans are kept as added; when rows or columns are inserted or
    /// removed the spans move, grow or shrink with them.
    /// </summary>
    public class CellSpanInfoCollection<T> : Collection<T> where T : CellSpanInfoBase
    {
        /// <summary>
        /// The spans as blocks of cells.
        /// </summary>
        public GridRangeInfoList Ranges
        {
            get { return new GridRangeInfoList(this.Select(span => span.Range)); }
        }

        /// <summary>
        /// The span that holds the cell (row, column); null when the cell is in none.
        /// </summary>
        public T GetCoveredCell(int row, int column)
        {
            return this.FirstOrDefault(span => span.Contains(row, column));
        }

        public bool IsCoveredCell(int row, int column)
        {
            return GetCoveredCell(row, column) != null;
        }

        /// <summary>
        /// True when a span already held shares a cell with span.
        /// </summary>
        public bool CheckExistCellSpan(T span)
        {
            return this.Any(existing => existing.IntersectsWith(span));
        }

        /// <summary>
        /// The spans that share a cell with area.
        /// </summary>
        public List<T> SearchCellSpan(CellSpanInfoBase area)
        {
            return this.Where(span => span.IntersectsWith(area)).ToList();
        }

        /// <summary>
        /// Removes every span that shares a cell with range.
        /// </summary>
        public void Clear(GridRangeInfo range)
        {
            foreach (var span in this.Where(span => span.Range.IntersectsWith(range)).ToList())
            {
                this.Remove(span);
            }
        }

        public void InsertRows(int insertAt, int count)
        {
            foreach (var span in this)
            {
                span.Top = ShiftOnInsert(span.Top, insertAt, count);
                span.Bottom = ShiftOnInsert(span.Bottom, insertAt, count);
            }
        }

        public void InsertColumns(int insertAt, int count)
        {
            foreach (var span in this)
            {
                span.Left = ShiftOnInsert(span.Left, insertAt, count);
                span.Right = ShiftOnInsert(span.Right, insertAt, count);
            }
        }

        public void RemoveRows(int removeAt, int count)
        {
            foreach (var span in this.ToList())
            {
                int top, bottom;
                if (!ShrinkOnRemove(span.Top, span.Bottom, removeAt, count, out top, out bottom))
                {
                    this.Remove(span);
                    continue;
                }

                span.Top = top;
                span.Bottom = bottom;
            }
        }

        public void RemoveColumns(int removeAt, int count)
        {
            foreach (var span in this.ToList())
            {
                int left, right;
                if (!ShrinkOnRemove(span.Left, span.Right, removeAt, count, out left, out right))
                {
                    this.Remove(span);
                    continue;
                }

                span.Left = left;
                span.Right = right;
            }
        }

        /// <summary>
        /// Lines at or after insertAt move by count, so a span the lines are inserted into grows.
        /// </summary>
        private static int ShiftOnInsert(int index, int insertAt, int count)
        {
            return index >= insertAt ? index + count : index;
        }

        /// <summary>
        /// Removes the lines removeAt to removeAt + count - 1 from the span first..last. False
        /// when no line of the span is left.
        /// </summary>
        private static bool ShrinkOnRemove(int first, int last, int removeAt, int count, out int newFirst, out int newLast)
        {
            int removeLast = removeAt + count - 1;
            int removedBefore = Math.Max(0, Math.Min(first - 1, removeLast) - removeAt + 1);
            int removedInside = Math.Max(0, Math.Min(last, removeLast) - Math.Max(first, removeAt) + 1);
            newFirst = first - removedBefore;
            newLast = last - removedBefore - removedInside;
            return newLast >= newFirst;
        }
    }

    /// <summary>
    /// The merged blocks of a grid.
    /// </summary>
    public class CoveredCellInfoCollection : CellSpanInfoCollection<CoveredCellInfo>
    {
    }
}
