namespace  Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System;

    /// <summary>
    /// These are bit flags passed to text output.
    /// </summary>
    [Flags]
    internal enum EtoOptions : uint
    {
        ETO_CLIPPED = 4,
        ETO_GLYPH_INDEX = 16,
        ETO_IGNORELANGUAGE = 0x1000,
        ETO_NUMERICSLATIN = 0x800,
        ETO_NUMERICSLOCAL = 0x400,
        ETO_OPAQUE = 2,
        ETO_PDY = 0x2000,
        ETO_RTLREADING = 0x80
    }
}
