/*
 * Handler signature for grid cut and paste operations, receiving the cut-paste event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void GridCutPasteEventHandler(object sender, GridCutPasteEventArgs e);
}
