/*
 * Handler signature raised while the graphic selection is changing, before it takes effect.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    using System.Runtime.CompilerServices;

    public delegate void GraphicSelectionChangingEventHandler(object sender, GraphicSelectionChangingEventArgs args);
}
