/*
 * Handler signature raised after a workbook has been loaded, with loaded event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void WorkbookLoadedEventHandler(object sender, WorkbookLoadedEventArgs args);
}
