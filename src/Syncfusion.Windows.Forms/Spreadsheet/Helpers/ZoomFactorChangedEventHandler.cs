/*
 * Handler signature raised after the zoom factor has changed, with changed event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public delegate void ZoomFactorChangedEventHandler(object sender, ZoomFactorChangedEventArgs args);
}
