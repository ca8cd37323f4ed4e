/*
 * Handler signature raised before spreadsheet content is copied, receiving the copying event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;
    using Syncfusion.Windows.Forms.CellGrid;

    public delegate void SpreadsheetCopyingEventHandler(object sender, SpreadsheetCopyingEventArgs e);
}
