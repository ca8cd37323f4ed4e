/*
 * Choices for what copy and paste carry: all, formats, values, formulas, comments, transposed
 * data, or clipboard only.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System;

    [Flags]
    public enum CopyPasteOptions
    {
        All = 0,
        ClipboardOnly = 6,
        Comments = 4,
        Formats = 1,
        Formulas = 3,
        Transpose = 5,
        Values = 2
    }
}
