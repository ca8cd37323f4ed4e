namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A corner of a gradient fill: its position and its colour (16 bits a channel).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct TRIVERTEX
    {
        internal int X;
        internal int Y;
        internal ushort Red;
        internal ushort Green;
        internal ushort Blue;
        internal ushort Alpha;

        internal TRIVERTEX(int x, int y, byte red, byte green, byte blue, byte alpha)
        {
            X = x;
            Y = y;
            Red = (ushort)(red << 8);
            Green = (ushort)(green << 8);
            Blue = (ushort)(blue << 8);
            Alpha = (ushort)(alpha << 8);
        }
    }
}
