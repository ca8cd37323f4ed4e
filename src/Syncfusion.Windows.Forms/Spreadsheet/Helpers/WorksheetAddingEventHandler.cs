/*
 * Handler signature raised before a worksheet is added, with adding event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public delegate void WorksheetAddingEventHandler(object sender, WorksheetAddingEventArgs args);
}
