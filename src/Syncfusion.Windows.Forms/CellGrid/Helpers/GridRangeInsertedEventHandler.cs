/*
 * Handler signature raised after a range is inserted into the grid, with insertion data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void GridRangeInsertedEventHandler(object sender, GridRangeInsertedEventArgs e);
}
