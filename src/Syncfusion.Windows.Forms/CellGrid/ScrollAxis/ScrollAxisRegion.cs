/*
 * Part of a scroll axis a line belongs to: header, scrollable body, or footer.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{

    public enum ScrollAxisRegion
    {
        Header,
        Body,
        Footer
    }
}
