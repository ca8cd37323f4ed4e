/*
 * Managed layout of the Win32 BLENDFUNCTION structure used by alpha blending calls. Sequential
 * layout keeps the four bytes in declared order, as the native side reads them.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// How an alpha blend mixes the source with the destination.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct BLENDFUNCTION
    {
        internal byte BlendOp;
        internal byte BlendFlags;
        internal byte SourceConstantAlpha;
        internal byte AlphaFormat;

        internal BLENDFUNCTION(byte blendOp, byte blendFlags, byte sourceConstantAlpha, byte alphaFormat)
        {
            BlendOp = blendOp;
            BlendFlags = blendFlags;
            SourceConstantAlpha = sourceConstantAlpha;
            AlphaFormat = alphaFormat;
        }
    }
}
