/*
 * Why a resize notice is raised: pointer press, move or release, double tap, hiding, or hit
 * testing.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    public enum ResizingReason
    {
        PointerPressed,
        PointerMove,
        PointerReleased,
        DoubleTapped,
        Hidden,
        HitTest
    }
}
