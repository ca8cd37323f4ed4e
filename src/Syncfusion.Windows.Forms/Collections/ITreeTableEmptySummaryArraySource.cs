/*
 * Returns an array of empty summaries for tree-table summary calculations.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public interface ITreeTableEmptySummaryArraySource
    {
        ITreeTableSummary[] GetEmptySummaries();
    }
}
