/*
 * Handler signature raised while rows are being resized, with resizing event data.
 */
namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void ResizingRowsEventHandler(object sender, ResizingRowsEventArgs e);

}
