namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Defines the possible types of supported Cursor resources
    /// </summary>
    internal enum CursorsType
    {
        Arrow,
        SizeAll,
        SizeNorthSouth,
        SizeWestEast,
        SizeNortheastSouthwest,
        SizeNorthwestSoutheast,
    }

}
