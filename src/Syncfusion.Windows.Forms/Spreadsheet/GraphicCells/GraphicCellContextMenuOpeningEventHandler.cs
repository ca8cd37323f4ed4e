/*
 * Handler signature raised when a graphic cell's context menu is opening, with event data.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    using System.Runtime.CompilerServices;

    public delegate void GraphicCellContextMenuOpeningEventHandler(object sender, GraphicCellContextMenuOpeningEventArgs e);
}
