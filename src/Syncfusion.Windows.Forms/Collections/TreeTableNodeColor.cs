/*
 * Node colour of a red-black tree table: red or black.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public enum TreeTableNodeColor
    {
        Red,
        Black
    }
}
