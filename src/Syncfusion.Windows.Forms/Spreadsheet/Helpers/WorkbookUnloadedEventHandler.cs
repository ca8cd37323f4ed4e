/*
 * Handler signature raised after a workbook has been unloaded, with unloaded event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public delegate void WorkbookUnloadedEventHandler(object sender, WorkbookUnloadedEventArgs args);
}
