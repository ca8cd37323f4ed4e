/*
 * Handler signature raised while a workbook is being created, with creation event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public delegate void WorkbookCreatingEventHandler(object sender, WorkbookCreatingEventArgs args);
}
