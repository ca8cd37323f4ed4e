/*
 * Tree node that returns its summaries from a source of empty summary arrays, reports whether it
 * has any, and invalidates them top-down.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public interface ITreeTableSummaryNode : ITreeTableNode
    {
        ITreeTableSummary[] GetSummaries(ITreeTableEmptySummaryArraySource emptySummaries);
        void InvalidateSummariesTopDown(bool notifyEntrySummary);

        bool HasSummaries { get; }
    }
}
