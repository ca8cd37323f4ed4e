/*
 * Handler signature raised when the default line size of a scroll axis changes.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System.Runtime.CompilerServices;

    public delegate void DefaultLineSizeChangedEventHandler(object sender, DefaultLineSizeChangedEventArgs e);
}
