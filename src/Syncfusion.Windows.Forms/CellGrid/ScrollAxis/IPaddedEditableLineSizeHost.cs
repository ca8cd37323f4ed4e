/*
 * Editable line-size host with a settable padding distance, and a DeferRefresh call that returns
 * an IDisposable token.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System;

    public interface IPaddedEditableLineSizeHost : Syncfusion.Windows.Forms.CellGrid.ScrollAxis.IEditableLineSizeHost, ILineSizeHost, IDisposable
    {
        IDisposable DeferRefresh();

        double PaddingDistance { get; set; }
    }
}
