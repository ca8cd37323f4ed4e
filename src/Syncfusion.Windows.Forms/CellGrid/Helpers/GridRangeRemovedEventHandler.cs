/*
 * Handler signature raised after a range is removed from the grid, with removal data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void GridRangeRemovedEventHandler(object sender, GridRangeRemovedEventArgs e);
}
