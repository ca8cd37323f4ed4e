/*
 * Handler signature raised after the graphic selection has changed, with selection event data.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    using System.Runtime.CompilerServices;

    public delegate void GraphicSelectionChangedEventHandler(object sender, GraphicSelectionChangedEventArgs args);
}
