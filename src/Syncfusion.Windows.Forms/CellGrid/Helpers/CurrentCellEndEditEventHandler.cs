/*
 * Handler signature raised when the current cell ends editing, with its end-edit event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CurrentCellEndEditEventHandler(object sender, CurrentCellEndEditEventArgs e);
}
