using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Helpers for the selection: state of the modifier keys and the elements that show a cell.
    /// </summary>
    public static class SelectionHelper
    {
        public static bool CheckControlKeyPressed()
        {
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        public static bool CheckShiftKeyPressed()
        {
            return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }

        public static bool CheckAltKeyPressed()
        {
            return (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
        }

        /// <summary>
        /// The row of the view showing the row index, or null when it is out of view.
        /// </summary>
        public static GridRow GetGridRow(ObdeDex grid, int rowIndex)
        {
            if (grid == null || grid.VisualContainer == null || grid.VisualContainer.RowElements == null)
                return null;
            return grid.VisualContainer.RowElements.FirstOrDefault(r => r.Index == rowIndex);
        }

        /// <summary>
        /// The element showing the cell, or null when it is out of view.
        /// </summary>
        public static GridColumn GetGridColumn(ObdeDex grid, RowColumnIndex rowColumnIndex)
        {
            if (rowColumnIndex.IsEmpty)
                return null;
            GridRow row = GetGridRow(grid, rowColumnIndex.RowIndex);
            if (row == null)
                return null;
            return row.ColumnElements.FirstOrDefault(c => c.ColumnIndex == rowColumnIndex.ColumnIndex);
        }

        /// <summary>
        /// The nearest cell at or after the given one whose row and column are not hidden.
        /// </summary>
        public static RowColumnIndex GetVisibleRowColumnIndex(ObdeDex grid, int rowIndex, int columnIndex)
        {
            int row = grid.RowHeights.NextVisibleLine(rowIndex);
            int column = grid.ColumnWidths.NextVisibleLine(columnIndex);
            if (row >= grid.RowCount)
                row = grid.RowHeights.PreviousVisibleLine(grid.RowCount - 1);
            if (column >= grid.ColumnCount)
                column = grid.ColumnWidths.PreviousVisibleLine(grid.ColumnCount - 1);
            return new RowColumnIndex(row, column);
        }
    }
}
