/*
 * Handler signature raised after a worksheet has been removed, with removed event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void WorksheetRemovedEventHandler(object sender, WorksheetRemovedEventArgs args);
}
