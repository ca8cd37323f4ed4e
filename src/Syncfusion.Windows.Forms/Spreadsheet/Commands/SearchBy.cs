/*
 * Order in which a search scans cells: row by row or column by column.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public enum SearchBy
    {
        ByRows,
        ByColumns        
    }
}
