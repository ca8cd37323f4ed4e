/*
 * Summary that merges with another summary through Combine and returns the result.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public interface ITreeTableSummary
    {
        ITreeTableSummary Combine(ITreeTableSummary other);
    }
}
