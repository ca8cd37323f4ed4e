using System;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;

namespace Syncfusion.UI.Xaml.CellGrid.Helpers
{
    /// <summary>
    /// Base of the grid's event data.
    /// </summary>
    public class GridEventArgs : EventArgs
    {
        public GridEventArgs()
        {
        }
    }

    /// <summary>
    /// Event data of an action a handler may cancel by setting Cancel.
    /// </summary>
    public class GridCancelEventArgs : EventArgs
    {
        public GridCancelEventArgs()
        {
        }

        public GridCancelEventArgs(bool cancel)
        {
            this.Cancel = cancel;
        }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Event data a handler marks as handled so the grid skips its own handling.
    /// </summary>
    public class GridHandledEventArgs : GridEventArgs
    {
        public GridHandledEventArgs()
        {
        }

        public GridHandledEventArgs(bool handled)
        {
            this.Handled = handled;
        }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// A click on a cell, with the pointer event that caused it.
    /// </summary>
    public class GridCellClickEventArgs : GridCancelEventArgs
    {
        private readonly int row;
        private readonly int col;
        private readonly object args;

        public GridCellClickEventArgs(int row, int col, object args)
        {
            this.row = row;
            this.col = col;
            this.args = args;
        }

        public int RowIndex
        {
            get { return row; }
        }

        public int ColumnIndex
        {
            get { return col; }
        }

        public object OriginalEventArgs
        {
            get { return args; }
        }
    }

    /// <summary>
    /// Raised before an edited value is stored: a handler may replace NewValue or mark it
    /// invalid.
    /// </summary>
    public class CurrentCellValidatingEventArgs : GridCancelEventArgs
    {
        public RowColumnIndex RowcolumnIndex { get; internal set; }

        public object OldValue { get; internal set; }

        public object NewValue { get; set; }

        public bool IsValid { get; set; }
    }

    /// <summary>
    /// Raised after the current cell moved.
    /// </summary>
    public class CurrentCellActivatedEventArgs : GridEventArgs
    {
        public RowColumnIndex CurrentRowColumnIndex { get; internal set; }

        public RowColumnIndex PreviousRowColumnIndex { get; internal set; }

        public ActivationTrigger ActivationTrigger { get; internal set; }
    }

    /// <summary>
    /// Asks the host to follow a link: a sheet name and range, or an address in NavigateText.
    /// </summary>
    public class CellRequestNavigateEventArgs : GridEventArgs
    {
        public string Name { get; set; }

        public string NavigateText { get; set; }

        public bool Handled { get; set; }

        public GridRangeInfo Range { get; set; }

        public RowColumnIndex RowColumnIndex { get; set; }
    }

    /// <summary>
    /// Raised before the selection changes; a handler may cancel it.
    /// </summary>
    public class SelectionChangingEventArgs : GridCancelEventArgs
    {
        public GridRangeInfo ActiveRange { get; set; }

        public GridRangeInfoList NewRanges { get; set; }

        public GridRangeInfoList OldRanges { get; internal set; }

        public ActivationTrigger SelectionTrigger { get; internal set; }
    }

    /// <summary>
    /// Lines were inserted: Count lines starting at InsertAt.
    /// </summary>
    public class GridRangeInsertedEventArgs : GridEventArgs
    {
        public GridRangeInsertedEventArgs(int insertAt, int count)
        {
            this.InsertAt = insertAt;
            this.Count = count;
        }

        public int InsertAt { get; private set; }

        public int Count { get; private set; }
    }

    /// <summary>
    /// Lines were removed: Count lines starting at RemoveAt.
    /// </summary>
    public class GridRangeRemovedEventArgs : GridEventArgs
    {
        public GridRangeRemovedEventArgs(int removeAt, int count)
        {
            this.RemoveAt = removeAt;
            this.Count = count;
        }

        public int RemoveAt { get; private set; }

        public int Count { get; private set; }
    }

    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);

    public delegate void CurrentCellValidatingEventHandler(object sender, CurrentCellValidatingEventArgs e);

    public delegate void CurrentCellActivatedEventHandler(object sender, CurrentCellActivatedEventArgs e);

    public delegate void CellRequestNavigateEventHandler(object sender, CellRequestNavigateEventArgs e);

    public delegate void SelectionChangingEventHandler(object sender, SelectionChangingEventArgs e);

    public delegate void GridRangeInsertedEventHandler(object sender, GridRangeInsertedEventArgs e);

    public delegate void GridRangeRemovedEventHandler(object sender, GridRangeRemovedEventArgs e);
}

namespace Syncfusion.UI.Xaml.CellGrid.Helpers
{
    using Syncfusion.UI.Xaml.Grid.ScrollAxis;

    /// <summary>
    /// Raised before a cell editor opens; a handler may cancel it.
    /// </summary>
    public class CurrentCellBeginEditEventArgs : GridCancelEventArgs
    {
        public RowColumnIndex RowcolumnIndex { get; internal set; }
    }

    /// <summary>
    /// Raised after a cell editor closed.
    /// </summary>
    public class CurrentCellEndEditEventArgs : GridEventArgs
    {
        public RowColumnIndex RowcolumnIndex { get; internal set; }
    }

    public delegate void CurrentCellBeginEditEventHandler(object sender, CurrentCellBeginEditEventArgs e);

    public delegate void CurrentCellEndEditEventHandler(object sender, CurrentCellEndEditEventArgs e);
}

namespace Syncfusion.UI.Xaml.CellGrid.Helpers
{
    using Syncfusion.UI.Xaml.Grid.ScrollAxis;

    /// <summary>
    /// The text in the current cell's editor changed.
    /// </summary>
    public class CurrentCellValueChangedEventArgs : GridEventArgs
    {
        public RowColumnIndex RowcolumnIndex { get; internal set; }

        public string ControlText { get; internal set; }
    }

    public delegate void CurrentCellValueChangedEventhandler(object sender, CurrentCellValueChangedEventArgs e);
}
