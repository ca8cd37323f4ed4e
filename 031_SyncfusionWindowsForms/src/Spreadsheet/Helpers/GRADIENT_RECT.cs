namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The two corners (indexes into the vertices) of a rectangle of a gradient fill.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct GRADIENT_RECT
    {
        internal uint UpperLeft;
        internal uint LowerRight;

        internal GRADIENT_RECT(uint upperLeft, uint lowerRight)
        {
            UpperLeft = upperLeft;
            LowerRight = lowerRight;
        }
    }
}
