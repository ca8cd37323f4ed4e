using System;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The pointer step a <see cref="GridPointerEventArgs"/> reports. MouseDown, MouseMove and
    /// MouseUp are other names of Pressed, Moved and Released.
    /// </summary>
    public enum PointerOperation
    {
        Pressed,
        Moved,
        Released,
        Wheel,
        Exited,
        MouseDown = Pressed,
        MouseMove = Moved,
        MouseUp = Released
    }

    /// <summary>
    /// A pointer step over the grid, with the platform event that caused it.
    /// </summary>
    public class GridPointerEventArgs : EventArgs
    {
        public GridPointerEventArgs(PointerOperation operation, object originalEventArgs)
        {
            this.Operation = operation;
            this.OriginalEventArgs = originalEventArgs;
        }

        public PointerOperation Operation { get; private set; }

        public object OriginalEventArgs { get; private set; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// One step of auto-scrolling: the cell reached and the direction scrolled.
    /// </summary>
    public class AutoScrollerValueChangedEventArgs : EventArgs
    {
        public AutoScrollerValueChangedEventArgs(bool isLineDown, bool isLineUp, bool isLineRight, bool isLineLeft, RowColumnIndex rowColumnIndex)
        {
            this.IsLineDown = isLineDown;
            this.IsLineUp = isLineUp;
            this.IsLineRight = isLineRight;
            this.IsLineLeft = isLineLeft;
            this.RowColumnIndex = rowColumnIndex;
        }

        public bool IsLineDown { get; private set; }

        public bool IsLineUp { get; private set; }

        public bool IsLineRight { get; private set; }

        public bool IsLineLeft { get; private set; }

        public RowColumnIndex RowColumnIndex { get; private set; }

        public bool Cancel { get; set; }
    }
}
