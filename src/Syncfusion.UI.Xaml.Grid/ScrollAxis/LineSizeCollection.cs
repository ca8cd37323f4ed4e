using System;
using System.Collections.Generic;

namespace Syncfusion.UI.Xaml.Grid.ScrollAxis
{
    /// <summary>
    /// The sizes of the lines (rows or columns) of one axis. Lines keep the default size unless
    /// a size is set for them; a hidden line keeps its size but counts as 0 wide. The lines are
    /// stored as runs of equal lines, so a sheet of a million rows with a few changed costs a
    /// few runs.
    /// </summary>
    public class LineSizeCollection
    {
        private readonly List<Run> runs = new List<Run>();
        private double defaultLineSize = 20d;
        private int lineCount;
        private int suspendCount;
        private bool changedWhileSuspended;
        private double[] extentBefore;

        /// <summary>
        /// Raised after sizes, hidden states or the line count changed (once on ResumeUpdates
        /// for changes made while suspended).
        /// </summary>
        public event EventHandler LineSizeChanged;

        public int LineCount
        {
            get
            {
                return lineCount;
            }

            set
            {
                if (value == lineCount)
                {
                    return;
                }

                if (value > lineCount)
                {
                    runs.Add(new Run(lineCount, value - lineCount, null, false));
                }
                else
                {
                    Split(value);
                    runs.RemoveAll(r => r.Start >= value);
                }

                lineCount = value;
                OnChanged();
            }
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
                    defaultLineSize = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// Number of lines at the start that do not scroll (headers and frozen lines).
        /// </summary>
        public int HeaderLineCount { get; set; }

        /// <summary>
        /// Number of lines at the end that do not scroll.
        /// </summary>
        public int FooterLineCount { get; set; }

        public bool SupportsInsertRemove
        {
            get { return true; }
        }

        /// <summary>
        /// The size of a line: 0 when it is hidden.
        /// </summary>
        public double this[int index]
        {
            get { return GetSize(index); }
            set { SetRange(index, index, value); }
        }

        /// <summary>
        /// The sum of the sizes of all lines.
        /// </summary>
        public double TotalExtent
        {
            get { return GetCumulatedSize(lineCount); }
        }

        public double GetSize(int index)
        {
            var run = FindRun(index);
            return run == null ? 0 : EffectiveSize(run);
        }

        public bool GetHidden(int index)
        {
            var run = FindRun(index);
            return run != null && run.Hidden;
        }

        /// <summary>
        /// Gives lines from..to (both included) the size.
        /// </summary>
        public void SetRange(int from, int to, double size)
        {
            Update(from, to, run => run.Size = size);
        }

        public void SetHidden(int from, int to, bool hidden)
        {
            Update(from, to, run => run.Hidden = hidden);
        }

        /// <summary>
        /// Inserts count lines of the default size before line insertAt.
        /// </summary>
        public void InsertLines(int insertAt, int count)
        {
            if (count <= 0)
            {
                return;
            }

            insertAt = Math.Max(0, Math.Min(insertAt, lineCount));
            int position = Split(insertAt);
            for (int i = position; i < runs.Count; i++)
            {
                runs[i].Start += count;
            }

            runs.Insert(position, new Run(insertAt, count, null, false));
            lineCount += count;
            Merge();
            OnChanged();
        }

        /// <summary>
        /// Removes the lines removeAt..removeAt + count - 1; the lines after them move up.
        /// </summary>
        public void RemoveLines(int removeAt, int count)
        {
            if (count <= 0 || removeAt >= lineCount)
            {
                return;
            }

            count = Math.Min(count, lineCount - removeAt);
            int first = Split(removeAt);
            int last = Split(removeAt + count);
            runs.RemoveRange(first, last - first);
            for (int i = first; i < runs.Count; i++)
            {
                runs[i].Start -= count;
            }

            lineCount -= count;
            Merge();
            OnChanged();
        }

        /// <summary>
        /// Holds LineSizeChanged back until as many ResumeUpdates calls have been made.
        /// </summary>
        public void SuspendUpdates()
        {
            suspendCount++;
        }

        public void ResumeUpdates()
        {
            if (suspendCount > 0 && --suspendCount == 0 && changedWhileSuspended)
            {
                changedWhileSuspended = false;
                OnChanged();
            }
        }

        /// <summary>
        /// The sum of the sizes of the lines before line index, i.e. where line index starts.
        /// </summary>
        public double GetCumulatedSize(int index)
        {
            EnsureExtents();
            index = Math.Max(0, Math.Min(index, lineCount));
            int position = FindRunPosition(index);
            if (position < 0)
            {
                return extentBefore[runs.Count];
            }

            var run = runs[position];
            return extentBefore[position] + ((index - run.Start) * EffectiveSize(run));
        }

        /// <summary>
        /// The line that holds the position; hidden lines never do. -1 before the first line,
        /// LineCount past the last.
        /// </summary>
        public int IndexOfCumulatedSize(double position)
        {
            if (position < 0)
            {
                return -1;
            }

            EnsureExtents();
            for (int i = 0; i < runs.Count; i++)
            {
                var run = runs[i];
                double size = EffectiveSize(run);
                if (size > 0 && position < extentBefore[i + 1])
                {
                    return run.Start + (int)Math.Floor((position - extentBefore[i]) / size);
                }
            }

            return lineCount;
        }

        /// <summary>
        /// The next line after index that is not hidden; -1 when there is none.
        /// </summary>
        public int GetNextVisibleIndex(int index)
        {
            for (int i = Math.Max(index + 1, 0); i < lineCount; i++)
            {
                var run = FindRun(i);
                if (!run.Hidden)
                {
                    return i;
                }

                i = run.Start + run.Count - 1;
            }

            return -1;
        }

        /// <summary>
        /// The last line before index that is not hidden; -1 when there is none.
        /// </summary>
        public int GetPreviousVisibleIndex(int index)
        {
            for (int i = Math.Min(index - 1, lineCount - 1); i >= 0; i--)
            {
                var run = FindRun(i);
                if (!run.Hidden)
                {
                    return i;
                }

                i = run.Start;
            }

            return -1;
        }

        private double EffectiveSize(Run run)
        {
            return run.Hidden ? 0 : (run.Size ?? defaultLineSize);
        }

        private void Update(int from, int to, Action<Run> change)
        {
            from = Math.Max(0, from);
            to = Math.Min(to, lineCount - 1);
            if (from > to)
            {
                return;
            }

            int first = Split(from);
            int last = Split(to + 1);
            for (int i = first; i < last; i++)
            {
                change(runs[i]);
            }

            Merge();
            OnChanged();
        }

        /// <summary>
        /// Makes a run start at index and answers the position of that run (runs.Count when
        /// index is LineCount).
        /// </summary>
        private int Split(int index)
        {
            int position = FindRunPosition(index);
            if (position < 0)
            {
                return runs.Count;
            }

            var run = runs[position];
            if (run.Start == index)
            {
                return position;
            }

            var tail = new Run(index, run.Start + run.Count - index, run.Size, run.Hidden);
            run.Count = index - run.Start;
            runs.Insert(position + 1, tail);
            return position + 1;
        }

        private void Merge()
        {
            for (int i = runs.Count - 1; i > 0; i--)
            {
                var previous = runs[i - 1];
                var run = runs[i];
                if (previous.Size == run.Size && previous.Hidden == run.Hidden)
                {
                    previous.Count += run.Count;
                    runs.RemoveAt(i);
                }
            }
        }

        private Run FindRun(int index)
        {
            int position = FindRunPosition(index);
            return position < 0 ? null : runs[position];
        }

        private int FindRunPosition(int index)
        {
            int low = 0, high = runs.Count - 1;
            while (low <= high)
            {
                int middle = (low + high) / 2;
                var run = runs[middle];
                if (index < run.Start)
                {
                    high = middle - 1;
                }
                else if (index >= run.Start + run.Count)
                {
                    low = middle + 1;
                }
                else
                {
                    return middle;
                }
            }

            return -1;
        }

        private void EnsureExtents()
        {
            if (extentBefore != null)
            {
                return;
            }

            extentBefore = new double[runs.Count + 1];
            for (int i = 0; i < runs.Count; i++)
            {
                extentBefore[i + 1] = extentBefore[i] + (runs[i].Count * EffectiveSize(runs[i]));
            }
        }

        private void OnChanged()
        {
            extentBefore = null;
            if (suspendCount > 0)
            {
                changedWhileSuspended = true;
                return;
            }

            var handler = LineSizeChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private sealed class Run
        {
            public Run(int start, int count, double? size, bool hidden)
            {
                Start = start;
                Count = count;
                Size = size;
                Hidden = hidden;
            }

            public int Start;
            public int Count;
            public double? Size;
            public bool Hidden;
        }
    }
}
