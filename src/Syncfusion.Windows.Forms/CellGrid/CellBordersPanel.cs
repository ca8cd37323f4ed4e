using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Holds the borders of the cells in view and draws them over the cells: vertical borders on
    /// the right edge of a cell, horizontal borders on its bottom edge.
    /// </summary>
    public class CellBordersPanel : IDisposable
    {
        private VisualContainer container;
        private readonly Dictionary<long, Pen> verticalBorders = new Dictionary<long, Pen>();
        private readonly Dictionary<long, Pen> horizontalBorders = new Dictionary<long, Pen>();

        public CellBordersPanel(VisualContainer container)
        {
            this.container = container;
        }

        private static long Key(int rowIndex, int columnIndex)
        {
            return ((long)rowIndex << 32) | (uint)columnIndex;
        }

        private static int RowOf(long key)
        {
            return (int)(key >> 32);
        }

        private static int ColumnOf(long key)
        {
            return (int)(key & 0xffffffff);
        }

        /// <summary>
        /// Sets (or clears, with a null pen) the border on the right edge of the cell.
        /// </summary>
        public void SetVerticalBorder(int rowIndex, int columnIndex, Pen pen)
        {
            if (pen == null)
                verticalBorders.Remove(Key(rowIndex, columnIndex));
            else
                verticalBorders[Key(rowIndex, columnIndex)] = pen;
        }

        /// <summary>
        /// Sets (or clears, with a null pen) the border on the bottom edge of the cell.
        /// </summary>
        public void SetHorizontalBorder(int rowIndex, int columnIndex, Pen pen)
        {
            if (pen == null)
                horizontalBorders.Remove(Key(rowIndex, columnIndex));
            else
                horizontalBorders[Key(rowIndex, columnIndex)] = pen;
        }

        /// <summary>
        /// Drops the borders of rows no longer in view.
        /// </summary>
        public void EnsureHorizontalBorders()
        {
            Drop(horizontalBorders, key => container.ScrollRows.GetVisibleLineAtLineIndex(RowOf(key)) == null);
            Drop(verticalBorders, key => container.ScrollRows.GetVisibleLineAtLineIndex(RowOf(key)) == null);
        }

        /// <summary>
        /// Drops the borders of columns no longer in view.
        /// </summary>
        public void EnsureVerticalBorders()
        {
            Drop(horizontalBorders, key => container.ScrollColumns.GetVisibleLineAtLineIndex(ColumnOf(key)) == null);
            Drop(verticalBorders, key => container.ScrollColumns.GetVisibleLineAtLineIndex(ColumnOf(key)) == null);
        }

        private static void Drop(Dictionary<long, Pen> borders, Func<long, bool> isOutOfView)
        {
            foreach (long key in borders.Keys.Where(isOutOfView).ToList())
                borders.Remove(key);
        }

        public void RenderVerticalBorders(SpreadsheetPaint paint)
        {
            foreach (KeyValuePair<long, Pen> border in verticalBorders)
            {
                VisibleLineInfo row = container.ScrollRows.GetVisibleLineAtLineIndex(RowOf(border.Key));
                VisibleLineInfo column = container.ScrollColumns.GetVisibleLineAtLineIndex(ColumnOf(border.Key));
                if (row == null || column == null)
                    continue;
                int x = (int)column.Corner;
                paint.DrawLine(border.Value, x, (int)row.Origin, x, (int)row.Corner);
            }
        }

        public void RenderHorizontalBorders(SpreadsheetPaint paint)
        {
            foreach (KeyValuePair<long, Pen> border in horizontalBorders)
            {
                VisibleLineInfo row = container.ScrollRows.GetVisibleLineAtLineIndex(RowOf(border.Key));
                VisibleLineInfo column = container.ScrollColumns.GetVisibleLineAtLineIndex(ColumnOf(border.Key));
                if (row == null || column == null)
                    continue;
                int y = (int)row.Corner;
                paint.DrawLine(border.Value, (int)column.Origin, y, (int)column.Corner, y);
            }
        }

        public void Dispose()
        {
            verticalBorders.Clear();
            horizontalBorders.Clear();
            container = null;
        }
    }
}
