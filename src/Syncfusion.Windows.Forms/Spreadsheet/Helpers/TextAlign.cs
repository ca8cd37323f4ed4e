/*
 * Win32 GDI text-alignment flags; TA_LEFT and TA_TOP equal 0, so they apply when no other
 * horizontal or vertical bit is set, and TA_MASK joins the baseline, center, update and
 * right-to-left bits.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System;

    [Flags]
    internal enum TextAlign : uint
    {
        TA_NOUPDATECP = 0,
        TA_UPDATECP = 1,
        TA_LEFT = TA_NOUPDATECP,
        TA_RIGHT = 2,
        TA_CENTER = 6,
        TA_TOP = TA_NOUPDATECP,
        TA_BOTTOM = 8,
        TA_BASELINE = 0x18,
        TA_RTLREADING = 256,
        TA_MASK = (TA_BASELINE | TA_CENTER | TA_UPDATECP | TA_RTLREADING)
    }
}
