/*
 * Handler signature for spreadsheet range queries, receiving the query-range event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void SpreadsheetQueryRangeEventHandler(object sender, SpreadsheetQueryRangeEventArgs e);
}
