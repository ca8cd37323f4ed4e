/*
 * Handler signature for the moment a cell tooltip is opening, with sender and event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CellTooltipOpeningEventHandler(object sender, CellTooltipOpeningEventArgs e);
}
