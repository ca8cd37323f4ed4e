using Syncfusion;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// This enumeration used to represent the various cursor types.
    /// </summary>
    internal enum CursorsType
    {
        /// <summary>
        /// Cursor kinds shown over graphic cells; the diagonal sizes pair with the corner resize
        /// handles.
        /// </summary>
        Arrow,
        SizeAll,
        SizeNorthSouth,
        SizeWestEast,
        SizeNortheastSouthwest,
        SizeNorthwestSoutheast
    }
}
