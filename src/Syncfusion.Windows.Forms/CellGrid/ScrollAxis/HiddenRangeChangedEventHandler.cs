/*
 * Handler signature raised when a range of hidden lines changes on a scroll axis.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System.Runtime.CompilerServices;

    public delegate void HiddenRangeChangedEventHandler(object sender, HiddenRangeChangedEventArgs e);
}
