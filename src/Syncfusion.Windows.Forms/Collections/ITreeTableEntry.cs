/*
 * Disposable tree-table leaf holding a settable value and a sort key, able to create a branch for
 * a given TreeTable.
 */
namespace Syncfusion.Windows.Forms.Collections
{
    using System;
    using System.Runtime.CompilerServices;

    public interface ITreeTableEntry : ITreeTableNode, IDisposable
    {
        ITreeTableBranch CreateBranch(TreeTable tree);
        object GetSortKey();

        object Value { get; set; }
    }
}
