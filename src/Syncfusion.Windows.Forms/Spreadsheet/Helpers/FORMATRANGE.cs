/*
 * Mirrors the Win32 FORMATRANGE layout: rendering and target device contexts, the drawing area,
 * the whole page, and the character range to format. Field order matters for that layout.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System;
    using RECT = Syncfusion.WinForms.Core.NativePaint.RECT;

    internal struct FORMATRANGE
    {
        internal IntPtr Hdc;
        internal IntPtr TargetHdc;
        internal RECT Rect;
        internal RECT WholeRect;
        internal CHARRANGE CharRange;
    }
}
