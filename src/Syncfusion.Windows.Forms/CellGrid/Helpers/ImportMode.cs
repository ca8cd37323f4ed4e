/*
 * What an import brings into cells: values, styles, or text.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    public enum ImportMode
    {
        Value,
        Style,
        Text
    }
}
