/*
 * Region of the sheet a graphic sits in: normal, frozen, frozen row, or frozen column; values are
 * distinct bits.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    using System;

    [Flags]
    public enum GraphicRegion
    {
        Frozen = 2,
        FrozenColumn = 8,
        FrozenRow = 4,
        Normal = 1
    }
}
