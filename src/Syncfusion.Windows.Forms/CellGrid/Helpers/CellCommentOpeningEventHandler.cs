/*
 * Handler signature for the moment a cell comment is opening, with sender and event data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CellCommentOpeningEventHandler(object sender, CellCommentOpeningEventArgs e);
}
