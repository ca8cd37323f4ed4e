/*
 * Mode values for a Win32 gradient fill: horizontal or vertical rectangle, triangle, and an
 * operation mask.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.Helpers
{

    internal enum GRADIENT_FILL : uint
    {
        OP_FLAG = 0xff,
        RECT_H = 0,
        RECT_V = 1,
        TRIANGLE = 2
    }
}
