/*
 * Internal choice of which neighbouring hidden lines count: both, previous, next, or none.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    internal enum HiddenOptions
    {
        Both,
        Previous,
        Next,
        None
    }
}
