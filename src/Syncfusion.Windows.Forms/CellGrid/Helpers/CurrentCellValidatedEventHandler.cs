/*
 * Handler signature raised after the current cell's value has been validated, with event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CurrentCellValidatedEventHandler(object sender, CurrentCellValidatedEventArgs e);
}
