/*
 * Handler signature raised while the selection is changing, before the change takes effect.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System.Runtime.CompilerServices;
    
    public delegate void SelectionChangingEventHandler(object sender, SelectionChangingEventArgs e);

}
