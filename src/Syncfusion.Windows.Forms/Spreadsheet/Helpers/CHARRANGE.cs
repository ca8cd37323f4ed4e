/*
 * Character range with start and end positions, laid out like the Win32 CHARRANGE structure.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    internal struct CHARRANGE
    {
        internal int MinRange;
        internal int MaxRange;
    };
}
