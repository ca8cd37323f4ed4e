/*
 * Handler signature raised before content is pasted into the spreadsheet, receiving pasting event
 * data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;
    using Syncfusion.Windows.Forms.CellGrid;

    public delegate void SpreadsheetPastingEventHandler(object sender, SpreadsheetPastingEventArgs e);
}
