namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A rectangle as the GDI calls take it: left, top, right and bottom edges.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RECT
    {
        internal int Left;
        internal int Top;
        internal int Right;
        internal int Bottom;

        internal RECT(Rectangle rect)
        {
            Left = rect.Left;
            Top = rect.Top;
            Right = rect.Right;
            Bottom = rect.Bottom;
        }
    }
}
