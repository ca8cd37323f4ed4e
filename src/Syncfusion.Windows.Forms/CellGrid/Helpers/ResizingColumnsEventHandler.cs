/*
 * Handler signature raised while columns are being resized, with resizing event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void ResizingColumnsEventHandler(object sender, ResizingColumnsEventArgs e);
}
