namespace Syncfusion.XlsIO.Implementation.XmlSerialization
{
    /// <summary>
    /// What a sheet keeps of the package it was read from. The sheets the model does not read,
    /// dialog and macro sheets, name one (<see cref="DialogSheet.DataHolder"/>,
    /// <see cref="MacroSheet.DataHolder"/>); the parser creates no such sheet, so nothing fills it.
    /// </summary>
    internal class WorksheetDataHolder
    {
    }
}
