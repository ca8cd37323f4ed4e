/*
 * Handler signature raised when lines are inserted on a scroll axis, with insertion data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System.Runtime.CompilerServices;

    public delegate void LinesInsertedEventHandler(object sender, LinesInsertedEventArgs e);
}
