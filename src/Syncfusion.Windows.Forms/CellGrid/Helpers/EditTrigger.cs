/*
 * Gesture that starts editing a cell: a single tap or a double tap.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    public enum EditTrigger
    {
        OnTap,
        OnDoubleTap
    }
}
