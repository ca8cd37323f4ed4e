using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    /// <summary>
    /// Sizes and hidden state of the lines of an axis.
    /// </summary>
    public interface ILineSizeHost : IDisposable
    {
        int LineCount { get; }
        double DefaultLineSize { get; }
        double GetSize(int index, out int repeatValueCount);
        bool GetHidden(int index, out int repeatValueCount);
        event DefaultLineSizeChangedEventHandler DefaultLineSizeChanged;
        event HiddenRangeChangedEventHandler LineHiddenChanged;
        event RangeChangedEventHandler LineSizeChanged;
        event LinesInsertedEventHandler LinesInserted;
        event LinesRemovedEventHandler LinesRemoved;
    }

    /// <summary>
    /// A line size host whose sizes, hidden state and lines can be changed.
    /// </summary>
    public interface IEditableLineSizeHost : ILineSizeHost
    {
        new int LineCount { get; set; }
        new double DefaultLineSize { get; set; }
        double this[int index] { get; set; }
        bool SupportsInsertRemove { get; }
        void SetRange(int from, int to, double size);
        void SetHidden(int from, int to, bool hide);
        void InsertLines(int insertAtLine, int count);
        void RemoveLines(int removeAtLine, int count);
    }

    /// <summary>
    /// Row heights or column widths of a grid: a default size for every line, the lines with
    /// their own size, and the hidden lines (which take no space).
    /// </summary>
    public class LineSizeCollection : IEditableLineSizeHost
    {
        private readonly SortedDictionary<int, double> sizes = new SortedDictionary<int, double>();
        private readonly SortedSet<int> hidden = new SortedSet<int>();
        private double defaultLineSize = 20;
        private int lineCount;
        private int suspendCount;

        // The lines hidden or shown while updates were suspended (-1 when none), told on resume.
        private int suspendedHiddenFrom = -1;
        private int suspendedHiddenTo = -1;

        // Cached cumulated sizes of the lines that do not have the default size.
        private int[] exceptionLines;
        private double[] exceptionDeltaBefore;

        public event DefaultLineSizeChangedEventHandler DefaultLineSizeChanged;
        public event HiddenRangeChangedEventHandler LineHiddenChanged;
        public event RangeChangedEventHandler LineSizeChanged;
        public event LinesInsertedEventHandler LinesInserted;
        public event LinesRemovedEventHandler LinesRemoved;

        public int LineCount
        {
            get { return lineCount; }
            set { lineCount = value; Invalidate(); }
        }

        public double DefaultLineSize
        {
            get
            {
                return defaultLineSize;
            }
            set
            {
                if (defaultLineSize != value)
                {
                    double old = defaultLineSize;
                    defaultLineSize = value;
                    Invalidate();
                    if (DefaultLineSizeChanged != null && suspendCount == 0)
                        DefaultLineSizeChanged(this, new DefaultLineSizeChangedEventArgs(old, value));
                }
            }
        }

        public bool SupportsInsertRemove
        {
            get { return true; }
        }

        /// <summary>
        /// Whether updates are suspended (events are not raised).
        /// </summary>
        public bool IsSuspendUpdates
        {
            get { return suspendCount > 0; }
        }

        /// <summary>
        /// The size of the line as set, whether or not it is hidden.
        /// </summary>
        public double this[int index]
        {
            get
            {
                double size;
                return sizes.TryGetValue(index, out size) ? size : defaultLineSize;
            }
            set
            {
                SetRange(index, index, value);
            }
        }

        public void SuspendUpdates()
        {
            suspendCount++;
        }

        /// <summary>
        /// Ends one suspension; when the last ends, the lines hidden or shown meanwhile are told
        /// as one range, so that the axes lay out again.
        /// </summary>
        public void ResumeUpdates()
        {
            if (suspendCount > 0)
                suspendCount--;
            if (suspendCount > 0 || suspendedHiddenFrom < 0)
                return;
            int from = suspendedHiddenFrom, to = suspendedHiddenTo;
            suspendedHiddenFrom = suspendedHiddenTo = -1;
            if (LineHiddenChanged != null)
                LineHiddenChanged(this, new HiddenRangeChangedEventArgs(from, to, IsHidden(from)));
        }

        public double GetSize(int index, out int repeatValueCount)
        {
            repeatValueCount = 1;
            return this[index];
        }

        /// <summary>
        /// Whether the line is hidden; repeatValueCount tells how many lines from it share that state.
        /// </summary>
        public bool GetHidden(int index, out int repeatValueCount)
        {
            bool isHidden = hidden.Contains(index);
            repeatValueCount = 1;
            while (hidden.Contains(index + repeatValueCount) == isHidden && index + repeatValueCount < Math.Max(lineCount, index + 1))
                repeatValueCount++;
            return isHidden;
        }

        public bool IsHidden(int index)
        {
            return hidden.Contains(index);
        }

        public void SetRange(int from, int to, double size)
        {
            for (int i = from; i <= to; i++)
            {
                if (size == defaultLineSize)
                    sizes.Remove(i);
                else
                    sizes[i] = size;
            }
            Invalidate();
            if (LineSizeChanged != null && suspendCount == 0)
                LineSizeChanged(this, new RangeChangedEventArgs(from, to, size));
        }

        public void SetHidden(int from, int to, bool hide)
        {
            for (int i = from; i <= to; i++)
            {
                if (hide)
                    hidden.Add(i);
                else
                    hidden.Remove(i);
            }
            Invalidate();
            if (suspendCount > 0)
            {
                suspendedHiddenFrom = suspendedHiddenFrom < 0 ? from : Math.Min(suspendedHiddenFrom, from);
                suspendedHiddenTo = Math.Max(suspendedHiddenTo, to);
            }
            else if (LineHiddenChanged != null)
                LineHiddenChanged(this, new HiddenRangeChangedEventArgs(from, to, hide));
        }

        public void InsertLines(int insertAtLine, int count)
        {
            Shift(insertAtLine, count);
            lineCount += count;
            Invalidate();
            if (LinesInserted != null && suspendCount == 0)
                LinesInserted(this, new LinesInsertedEventArgs(insertAtLine, count));
        }

        public void RemoveLines(int removeAtLine, int count)
        {
            for (int i = removeAtLine; i < removeAtLine + count; i++)
            {
                sizes.Remove(i);
                hidden.Remove(i);
            }
            Shift(removeAtLine + count, -count);
            lineCount = Math.Max(0, lineCount - count);
            Invalidate();
            if (LinesRemoved != null && suspendCount == 0)
                LinesRemoved(this, new LinesRemovedEventArgs(removeAtLine, count));
        }

        private void Shift(int from, int delta)
        {
            var movedSizes = sizes.Where(p => p.Key >= from).ToList();
            foreach (var p in movedSizes)
                sizes.Remove(p.Key);
            foreach (var p in movedSizes)
                sizes[p.Key + delta] = p.Value;
            var movedHidden = hidden.Where(h => h >= from).ToList();
            foreach (int h in movedHidden)
                hidden.Remove(h);
            foreach (int h in movedHidden)
                hidden.Add(h + delta);
        }

        private void Invalidate()
        {
            exceptionLines = null;
            exceptionDeltaBefore = null;
        }

        /// <summary>
        /// The space the line takes: 0 when hidden.
        /// </summary>
        public double GetVisibleSize(int index)
        {
            return hidden.Contains(index) ? 0 : this[index];
        }

        private void EnsureExceptions()
        {
            if (exceptionLines != null)
                return;
            SortedSet<int> lines = new SortedSet<int>(sizes.Keys);
            lines.UnionWith(hidden);
            exceptionLines = lines.ToArray();
            exceptionDeltaBefore = new double[exceptionLines.Length + 1];
            double delta = 0;
            for (int i = 0; i < exceptionLines.Length; i++)
            {
                exceptionDeltaBefore[i] = delta;
                delta += GetVisibleSize(exceptionLines[i]) - defaultLineSize;
            }
            exceptionDeltaBefore[exceptionLines.Length] = delta;
        }

        /// <summary>
        /// The total space taken by the lines before the given line.
        /// </summary>
        public double GetCumulatedSize(int lineIndex)
        {
            if (lineIndex <= 0)
                return 0;
            EnsureExceptions();
            int pos = Array.BinarySearch(exceptionLines, lineIndex);
            if (pos < 0)
                pos = ~pos;
            return lineIndex * defaultLineSize + exceptionDeltaBefore[pos];
        }

        /// <summary>
        /// The total space taken by the lines from first to last, both included.
        /// </summary>
        public double GetRangeSize(int first, int last)
        {
            return last < first ? 0 : GetCumulatedSize(last + 1) - GetCumulatedSize(first);
        }

        /// <summary>
        /// The line holding the given distance from the start of the axis (lines with no size are
        /// skipped); the line count when the distance is past the last line.
        /// </summary>
        public int GetLineAtDistance(double distance)
        {
            if (distance <= 0)
                return NextVisibleLine(0);
            int lo = 0, hi = Math.Max(lineCount, 1);
            while (GetCumulatedSize(hi) <= distance && hi < int.MaxValue / 4)
                hi *= 2;
            // First line whose end lies beyond the distance.
            while (lo < hi)
            {
                int mid = lo + (hi - lo) / 2;
                if (GetCumulatedSize(mid + 1) > distance)
                    hi = mid;
                else
                    lo = mid + 1;
            }
            return lo;
        }

        /// <summary>
        /// The first line at or after the index that takes space.
        /// </summary>
        public int NextVisibleLine(int index)
        {
            while (index < lineCount && GetVisibleSize(index) <= 0)
                index++;
            return index;
        }

        /// <summary>
        /// The last line at or before the index that takes space, or -1.
        /// </summary>
        public int PreviousVisibleLine(int index)
        {
            while (index >= 0 && GetVisibleSize(index) <= 0)
                index--;
            return index;
        }

        public void Dispose()
        {
            sizes.Clear();
            hidden.Clear();
        }
    }
}
