/*
 * Handler signature raised when a scroll axis changes, with the change event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System.Runtime.CompilerServices;

    public delegate void ScrollChangedEventHandler(object sender, ScrollChangedEventArgs e);
}
