/*
 * Options for resizing to fit content: none, no shrinking, or include headers; values are distinct
 * bits.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System;

    [Flags]
    public enum GridResizeToFitOptions
    {
        None = 0,
        NoShrinkSize = 2,
        IncludeHeaders = 4
    }
}
