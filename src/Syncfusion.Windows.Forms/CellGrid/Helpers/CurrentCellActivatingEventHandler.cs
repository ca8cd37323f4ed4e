/*
 * Handler signature raised while the current cell is activating, before activation completes.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CurrentCellActivatingEventHandler(object sender, CurrentCellActivatingEventArgs e);
}
