/*
 * Handler signature raised when lines are removed from a scroll axis, with removal data.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System.Runtime.CompilerServices;

    public delegate void LinesRemovedEventHandler(object sender, LinesRemovedEventArgs e);
}
