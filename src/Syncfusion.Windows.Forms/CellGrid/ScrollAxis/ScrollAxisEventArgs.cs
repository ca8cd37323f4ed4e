using System;

namespace Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    /// <summary>
    /// Data of the LinesInserted event: where lines were inserted and how many.
    /// </summary>
    public class LinesInsertedEventArgs : EventArgs
    {
        public LinesInsertedEventArgs(int insertAt, int count)
        {
            InsertAt = insertAt;
            Count = count;
        }

        public int InsertAt { get; private set; }

        public int Count { get; private set; }
    }

    /// <summary>
    /// Data of the LinesRemoved event: where lines were removed and how many.
    /// </summary>
    public class LinesRemovedEventArgs : EventArgs
    {
        public LinesRemovedEventArgs(int removeAt, int count)
        {
            RemoveAt = removeAt;
            Count = count;
        }

        public int RemoveAt { get; private set; }

        public int Count { get; private set; }
    }

    /// <summary>
    /// Data of the LineHiddenChanged event: the lines hidden or shown.
    /// </summary>
    public class HiddenRangeChangedEventArgs : EventArgs
    {
        public HiddenRangeChangedEventArgs(int from, int to, bool hide)
        {
            From = from;
            To = to;
            Hide = hide;
        }

        public int From { get; private set; }

        public int To { get; private set; }

        public bool Hide { get; private set; }
    }

    /// <summary>
    /// Data of the LineSizeChanged event: the lines resized and their new size.
    /// </summary>
    public class RangeChangedEventArgs : EventArgs
    {
        public RangeChangedEventArgs(int from, int to, double newSize)
        {
            From = from;
            To = to;
            NewSize = newSize;
        }

        public int From { get; private set; }

        public int To { get; private set; }

        public double NewSize { get; private set; }
    }

    /// <summary>
    /// Data of the DefaultLineSizeChanged event.
    /// </summary>
    public class DefaultLineSizeChangedEventArgs : EventArgs
    {
        public DefaultLineSizeChangedEventArgs(double savedValue, double value)
        {
            SavedValue = savedValue;
            Value = value;
        }

        public double SavedValue { get; private set; }

        public double Value { get; private set; }
    }

    /// <summary>
    /// Data of the Changed event of a scroll axis: what changed.
    /// </summary>
    public class ScrollChangedEventArgs : EventArgs
    {
        public ScrollChangedEventArgs(ScrollChangedAction action)
        {
            Action = action;
        }

        public ScrollChangedAction Action { get; private set; }
    }

    /// <summary>
    /// Data of the ValueChanging event of a scroll bar; a handler may cancel the change.
    /// </summary>
    public class ValueChangingEventArgs : EventArgs
    {
        public ValueChangingEventArgs(double newValue, double oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }

        public double NewValue { get; private set; }

        public double OldValue { get; private set; }

        public bool Cancel { get; set; }
    }
}
