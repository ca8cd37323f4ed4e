/*
 * Where the caret or selection lands in an editor: select all, move to end, or default.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    public enum EditorSelectionBehavior
    {
        SelectAll,
        MoveLast,
        Default
    }
}
