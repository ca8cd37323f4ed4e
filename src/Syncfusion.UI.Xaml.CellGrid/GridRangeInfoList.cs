using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// A list of ranges, such as the selected ranges of a grid. The active range is the one the
    /// current cell is in: the range set as active, or else the last range added.
    /// </summary>
    public class GridRangeInfoList : List<GridRangeInfo>
    {
        private GridRangeInfo activeRange;

        public GridRangeInfoList()
        {
        }

        public GridRangeInfoList(IEnumerable<GridRangeInfo> ranges)
            : base(ranges)
        {
        }

        /// <summary>
        /// A new list with no ranges.
        /// </summary>
        public static GridRangeInfoList Empty
        {
            get { return new GridRangeInfoList(); }
        }

        /// <summary>
        /// The range the current cell is in; Empty when the list has no ranges.
        /// </summary>
        public GridRangeInfo ActiveRange
        {
            get
            {
                if (activeRange != null && this.Contains(activeRange))
                {
                    return activeRange;
                }

                return this.Count > 0 ? this[this.Count - 1] : GridRangeInfo.Empty;
            }

            set
            {
                activeRange = value;
            }
        }

        /// <summary>
        /// True when any range of the list shares a cell with range.
        /// </summary>
        public bool AnyRangeIntersects(GridRangeInfo range)
        {
            return this.Any(r => r != null && r.IntersectsWith(range));
        }

        /// <summary>
        /// The ranges of the list that share a cell with range.
        /// </summary>
        public GridRangeInfoList GetRangesIntersecting(GridRangeInfo range)
        {
            return new GridRangeInfoList(this.Where(r => r != null && r.IntersectsWith(range)));
        }

        /// <summary>
        /// Every range of the list as a block of cells within the given rows and columns
        /// (see <see cref="GridRangeInfo.ExpandRange"/>).
        /// </summary>
        public GridRangeInfoList ExpandRanges(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            var list = new GridRangeInfoList(this.Select(r => r.ExpandRange(firstRow, firstColumn, lastRow, lastColumn)));
            if (activeRange != null && this.Contains(activeRange))
            {
                list.activeRange = activeRange.ExpandRange(firstRow, firstColumn, lastRow, lastColumn);
            }

            return list;
        }

        /// <summary>
        /// A copy of the list with copies of its ranges and the same active range.
        /// </summary>
        public GridRangeInfoList Clone()
        {
            var list = new GridRangeInfoList(this.Select(r => r == null ? null : r.Clone()));
            list.activeRange = activeRange;
            return list;
        }
    }
}
