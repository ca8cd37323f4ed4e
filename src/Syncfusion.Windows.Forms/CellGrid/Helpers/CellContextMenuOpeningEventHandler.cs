/*
 * Handler signature for the moment a cell's context menu is opening, with its event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CellContextMenuOpeningEventHandler(object sender, CellContextMenuOpeningEventArgs e);
}
