/*
 * Which side of a corner a value refers to: both, left, right, top, or bottom.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{

    public enum CornerSide
    {
        Both,
        Left,
        Right,
        Top,
        Bottom
    }
}
