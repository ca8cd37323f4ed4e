/*
 * Handler signature for routed grid events, receiving the sender and the routed event arguments.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void GridRoutedEventHandler(object sender, GridRoutedEventArgs args);
}
