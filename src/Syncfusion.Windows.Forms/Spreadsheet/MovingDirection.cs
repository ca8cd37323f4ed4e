/*
 * Direction the selection moves, for example after Enter: none, left, down, right, or up.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public enum MovingDirection
    {
        None,
        Left,
        Down,
        Right,
        Up
    }
}
