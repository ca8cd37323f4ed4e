/*
 * Returns the tree table that backs the implementing object.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    public interface ITreeTableSource
    {
        ITreeTable GetTreeTable();
    }
}
