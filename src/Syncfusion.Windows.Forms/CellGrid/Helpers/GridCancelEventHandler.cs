/*
 * Handler signature for grid events that a handler can cancel through its arguments.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void GridCancelEventHandler(object sender, GridCancelEventArgs args);
}
