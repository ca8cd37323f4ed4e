using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// A list of ranges, such as the selected ranges of a grid; the last added range is the
    /// active one unless another is set.
    /// </summary>
    public class GridRangeInfoList : List<GridRangeInfo>
    {
        private GridRangeInfo activeRange;

        /// <summary>
        /// An empty list.
        /// </summary>
        public static GridRangeInfoList Empty
        {
            get { return new GridRangeInfoList(); }
        }

        public GridRangeInfoList()
        {
        }

        public GridRangeInfoList(IEnumerable<GridRangeInfo> ranges)
            : base(ranges)
        {
        }

        /// <summary>
        /// Gets or sets the active range: the one set last, else the last range of the list, else
        /// <see cref="GridRangeInfo.Empty"/>.
        /// </summary>
        public GridRangeInfo ActiveRange
        {
            get
            {
                if (activeRange != null && !activeRange.IsEmpty && Contains(activeRange))
                    return activeRange;
                return Count > 0 ? this[Count - 1] : GridRangeInfo.Empty;
            }
            set
            {
                activeRange = value;
            }
        }

        public new void Clear()
        {
            base.Clear();
            activeRange = null;
        }

        /// <summary>
        /// Whether any range of the list shares a cell with the given range.
        /// </summary>
        public bool AnyRangeIntersects(GridRangeInfo range)
        {
            return this.Any(r => r.IntersectsWith(range));
        }

        /// <summary>
        /// Whether any range of the list holds the given range.
        /// </summary>
        public bool AnyRangeContains(GridRangeInfo range)
        {
            return this.Any(r => r.Contains(range));
        }

        /// <summary>
        /// The ranges of the list that share a cell with the given range.
        /// </summary>
        public GridRangeInfoList GetRangesIntersecting(GridRangeInfo range)
        {
            return new GridRangeInfoList(this.Where(r => r.IntersectsWith(range)));
        }

        /// <summary>
        /// A copy of the list with the same active range.
        /// </summary>
        public GridRangeInfoList Clone()
        {
            GridRangeInfoList list = new GridRangeInfoList(this);
            list.activeRange = activeRange;
            return list;
        }

        /// <summary>
        /// Every range turned into cells within the given bounds (see <see cref="GridRangeInfo.ExpandRange"/>).
        /// </summary>
        public GridRangeInfoList ExpandRanges(int minRow, int minColumn, int maxRow, int maxColumn)
        {
            return new GridRangeInfoList(this.Select(r => r.ExpandRange(minRow, minColumn, maxRow, maxColumn)));
        }
    }
}
