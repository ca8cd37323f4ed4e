/*
 * Handler signature raised after a worksheet has been added, with added event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void WorksheetAddedEventHandler(object sender, WorksheetAddedEventArgs args);
}
