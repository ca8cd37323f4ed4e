/*
 * Handler signature raised when the current cell's value changes, with value-changed event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CurrentCellValueChangedEventhandler(object sender, CurrentCellValueChangedEventArgs e);
}
