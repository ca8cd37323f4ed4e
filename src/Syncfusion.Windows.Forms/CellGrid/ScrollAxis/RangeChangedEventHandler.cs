/*
 * Handler signature raised when a range changes, receiving the sender and range-changed event
 * data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System.Runtime.CompilerServices;

    public delegate void RangeChangedEventHandler(object sender, RangeChangedEventArgs e);
}
