/*
 * Disposable host that exposes a distance counter collection through its Distances property.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System;

    public interface IDistancesHost : IDisposable
    {
        IDistanceCounterCollection Distances { get; }
    }
}
