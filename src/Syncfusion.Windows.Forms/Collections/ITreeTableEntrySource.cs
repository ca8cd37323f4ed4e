/*
 * Exposes a settable tree-table entry associated with the implementing object.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public interface ITreeTableEntrySource
    {
        ITreeTableEntry Entry { get; set; }
    }
}
