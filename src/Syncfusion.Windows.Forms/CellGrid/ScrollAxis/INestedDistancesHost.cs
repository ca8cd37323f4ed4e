/*
 * Disposable host that returns the nested distance counters for a given line index.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    using System;

    public interface INestedDistancesHost : IDisposable
    {
        IDistanceCounterCollection GetDistances(int line);
    }
}
