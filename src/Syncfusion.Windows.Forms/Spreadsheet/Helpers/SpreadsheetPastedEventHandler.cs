/*
 * Handler signature raised after content has been pasted into the spreadsheet, receiving pasted
 * event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;
    using Syncfusion.Windows.Forms.CellGrid;

    public delegate void SpreadsheetPastedEventHandler(object sender, SpreadsheetPastedEventArgs e);
}
