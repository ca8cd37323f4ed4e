/*
 * Lets an object notify subscribers through a Disposed event when it is disposed.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel
{
    using System;

    public interface IDisposedEvent
    {
        event EventHandler Disposed;
    }
}
