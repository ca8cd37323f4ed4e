/*
 * Handler signature raised while the current cell's value is being validated, with event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CurrentCellValidatingEventHandler(object sender, CurrentCellValidatingEventArgs e);
}
