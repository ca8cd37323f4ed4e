/*
 * Combinable bit flags; each member is a distinct power of two.
 */
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    [Flags]
    public enum GraphicRegion
    {
        Normal = 1,
        Frozen = 2,
        FrozenRow = 4,
        FrozenColumn = 8,       
    }
}
