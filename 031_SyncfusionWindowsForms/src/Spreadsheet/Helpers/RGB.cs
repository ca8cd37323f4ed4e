namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Drawing;

    /// <summary>
    /// A colour as a GDI COLORREF (red in the low byte).
    /// </summary>
    internal struct RGB
    {
        private readonly int value;

        internal RGB(Color color)
        {
            value = color.R | (color.G << 8) | (color.B << 16);
        }

        internal int ToInt32()
        {
            return value;
        }
    }
}
