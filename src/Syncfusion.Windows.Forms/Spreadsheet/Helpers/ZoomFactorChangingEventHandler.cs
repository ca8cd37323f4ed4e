/*
 * Handler signature raised before the zoom factor changes, with changing event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void ZoomFactorChangingEventHandler(object sender, ZoomFactorChangingEventArgs args);
}
