/*
 * Handler signature for a cell's request to navigate, receiving sender and navigation event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CellRequestNavigateEventHandler(object sender, CellRequestNavigateEventArgs e);
}
