/*
 * Reasons a scroll axis reports a change: lines inserted or removed, header, footer or total count
 * changes, default size, hidden lines, resizing, or scrollbar moves.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{

    public enum ScrollChangedAction
    {
        LinesInserted,
        LinesRemoved,
        HeaderLineCountChanged,
        FooterLineCountChanged,
        DefaultLineSizeChanged,
        LineCountChanged,
        HiddenLineChanged,
        LineResized,
        ScrollBarValueChanged
    }
}
