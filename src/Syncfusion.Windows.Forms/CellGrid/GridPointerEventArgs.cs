using System;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// What the pointer (mouse, pen or touch) did.
    /// </summary>
    public enum PointerOperation
    {
        Pressed,
        Press = Pressed,
        Released,
        Tapped,
        DoubleTapped,
        Move,
        Entered,
        Exited,
        Wheel
    }

    /// <summary>
    /// A pointer operation handed to the grid controllers, with the event that caused it.
    /// </summary>
    public class GridPointerEventArgs : EventArgs
    {
        public GridPointerEventArgs(PointerOperation operation, EventArgs originalEventArgs)
        {
            Operation = operation;
            OriginalEventArgs = originalEventArgs;
        }

        public PointerOperation Operation { get; private set; }

        public EventArgs OriginalEventArgs { get; private set; }

        /// <summary>
        /// Gets or sets whether a controller has dealt with the operation.
        /// </summary>
        public bool Handled { get; set; }
    }
}
