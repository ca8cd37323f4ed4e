/*
 * What a paste brings across: everything, formulas, values, formats, or formulas or values with
 * formats.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public enum PasteOptions
    {
        Paste,
        Formula,
        Value,
        Format,
        FormulaFormat,
        ValueFormat
    }
}
