/*
 * None is first, so it is zero and the default; the other eight name corner and side-centre
 * positions.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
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
