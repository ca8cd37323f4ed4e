using System;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// Tells which column of a <see cref="MultiColumnTreeView"/> was selected by a click on its
    /// header.
    /// </summary>
    public class TreeViewColumnSelectedChangedEventArgs : EventArgs
    {
        public TreeViewColumnSelectedChangedEventArgs(TreeColumnAdv column, int columnIndex)
        {
            Column = column;
            ColumnIndex = columnIndex;
        }

        /// <summary>
        /// The selected column.
        /// </summary>
        public TreeColumnAdv Column { get; private set; }

        /// <summary>
        /// Its index in <see cref="MultiColumnTreeView.Columns"/>.
        /// </summary>
        public int ColumnIndex { get; private set; }
    }
}
