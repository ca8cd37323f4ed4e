/*
 * Handler signature raised after the current cell has been activated, with activation event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CurrentCellActivatedEventHandler(object sender, CurrentCellActivatedEventArgs e);
}
