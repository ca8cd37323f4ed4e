/*
 * Gets and sets tree-table entries on a host, each addressed by an integer kind.
 */
namespace Syncfusion.Windows.Forms.Collections.Generic
{
    public interface ITreeTableEntryHost
    {
        Collections.ITreeTableEntry GetTreeTableEntry(int kind);
        void SetTreeTableEntry(int kind, Collections.ITreeTableEntry entry);
    }
}
