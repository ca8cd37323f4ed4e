/*
 * Tree node that carries counters: it reports its counter position and total, and invalidates
 * counters top-down, optionally notifying the counter source.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public interface ITreeTableCounterNode : ITreeTableSummaryNode, ITreeTableNode
    {
        ITreeTableCounter GetCounterPosition();
        ITreeTableCounter GetCounterTotal();
        void InvalidateCounterTopDown(bool notifyCounterSource);
    }
}
