/*
 * Handler signature raised after spreadsheet content has been copied, receiving the copied event
 * data.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;
    using Syncfusion.Windows.Forms.CellGrid;

    public delegate void SpreadsheetCopiedEventHandler(object sender, SpreadsheetCopiedEventArgs e);
}
