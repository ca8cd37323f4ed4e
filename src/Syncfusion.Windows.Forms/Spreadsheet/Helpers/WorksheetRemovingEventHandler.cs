/*
 * Handler signature raised before a worksheet is removed, with removing event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public delegate void WorksheetRemovingEventHandler(object sender, WorksheetRemovingEventArgs args);
}
