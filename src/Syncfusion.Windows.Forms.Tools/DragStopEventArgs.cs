/*
 * Declares the handler types for starting a drag and for a drag stop, and the data a drag stop
 * carries: the active container, the screen point and the dragged control, all set by the
 * constructor and left as public fields that handlers may change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

#pragma warning disable 1591

namespace Syncfusion.Windows.Forms.Tools
{
    public delegate void StartDragHandler(object sender, EventArgs e);
    public delegate void DragStopEvent(object sender, DragStopEventArgs e);

    public class DragStopEventArgs : EventArgs
    {
        public Point ScreenPoint = Point.Empty;
        public Control ActiveContainer;
        public Control DraggingControl;
        public DragStopEventArgs(Control container,Point screenPoint,Control draggingControl)
        {
            ActiveContainer = container;
            ScreenPoint = screenPoint;
            DraggingControl = draggingControl;
        }

    }
}
#pragma warning restore 1591
