/*
 * Handler signature raised when a grid cell is clicked, with click event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
}
