/*
 * Handler signature raised after the selection has changed, with selection-changed event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
