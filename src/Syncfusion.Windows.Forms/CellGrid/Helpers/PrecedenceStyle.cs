/*
 * Whether row or column settings take precedence when a style is resolved.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    public enum PrecedenceStyle
    {
        Row,
        Column
    }
}
