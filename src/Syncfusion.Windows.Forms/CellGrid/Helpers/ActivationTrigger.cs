/*
 * Names the input that activated a cell: mouse, touch, pen, keyboard, or program code.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{

    public enum ActivationTrigger
    {
        Mouse,
        Touch,
        Pen,
        Keyboard,
        Program
    }
}
