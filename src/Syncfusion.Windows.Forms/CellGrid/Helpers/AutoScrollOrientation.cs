/*
 * Directions in which automatic scrolling may run: none, horizontal, vertical, or both.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    public enum AutoScrollOrientation
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
