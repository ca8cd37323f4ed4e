/*
 * Supplies a counter and invalidates cached counters either bottom-up or top-down, with optional
 * source notification.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public interface ITreeTableCounterSource
    {
        ITreeTableCounter GetCounter();
        void InvalidateCounterBottomUp();
        void InvalidateCounterTopDown(bool notifyCounterSource);
    }
}
