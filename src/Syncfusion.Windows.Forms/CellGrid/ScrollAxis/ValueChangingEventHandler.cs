/*
 * Handler signature raised while a value is changing, before the new value is applied.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System.Runtime.CompilerServices;

    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);
}
