namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A point as the GDI calls take it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct POINT
    {
        internal int X;
        internal int Y;

        internal POINT(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
