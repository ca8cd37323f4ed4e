/*
 * Internal choice of which bound a grid query asks for: height or width.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    internal enum GridQueryBounds
    {
        Height,
        Width
    }
}
