/*
 * Handle a resize grabs on a graphic: None, or one of the eight corner and edge-midpoint
 * positions.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{

    internal enum ResizeLocation
    {
        None,
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
