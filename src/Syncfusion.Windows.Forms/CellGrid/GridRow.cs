using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// A row of the view: the elements of its visible cells. Rows are reused for other row
    /// indexes while scrolling.
    /// </summary>
    public class GridRow : IDisposable
    {
        private ObdeDex grid;
        private int index = -1;

        public GridRow(ObdeDex grid)
        {
            this.grid = grid;
            ColumnElements = new List<GridColumn>();
            Element = new GridRowElement(this);
            IsDirty = true;
        }

        /// <summary>
        /// Gets the grid that owns the row.
        /// </summary>
        public ObdeDex CellGrid
        {
            get { return grid; }
        }

        /// <summary>
        /// Gets or sets the index of the row shown (-1 when the row is free).
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                // A row given another index reads its cells again, so it shows that row's cells.
                if (index != value)
                    ColumnElements.ForEach(column => column.IsDirty = true);
                index = value;
            }
        }

        public int RowIndex
        {
            get { return index; }
        }

        public ScrollAxisRegion Region { get; set; }

        public List<GridColumn> ColumnElements { get; private set; }

        /// <summary>
        /// Gets the element that lays out and draws the cells of the row.
        /// </summary>
        public GridRowElement Element { get; private set; }

        public bool IsDirty { get; set; }

        public bool IsEnsured { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Whether the current cell is in this row.
        /// </summary>
        public bool IsCurrentRow
        {
            get { return grid != null && grid.CurrentCell != null && index >= 0 && grid.CurrentCell.RowIndex == index; }
        }

        /// <summary>
        /// Whether a cell of the row is being edited.
        /// </summary>
        public bool IsEditing
        {
            get { return ColumnElements.Any(c => c.IsEditing); }
        }

        /// <summary>
        /// Whether a cell of the row belongs to a covered block.
        /// </summary>
        public bool HaveSpannedCell
        {
            get { return ColumnElements.Any(c => c.CoveredCellInfo != null); }
        }

        /// <summary>
        /// Whether a covered block of the row spans more than one row.
        /// </summary>
        public bool IsSpannedRow
        {
            get { return ColumnElements.Any(c => c.CoveredCellInfo != null && c.CoveredCellInfo.Bottom > c.CoveredCellInfo.Top); }
        }

        /// <summary>
        /// Height of the tallest covered block that starts in this row.
        /// </summary>
        public double RowSpanHeight
        {
            get
            {
                double height = 0;
                foreach (GridColumn column in ColumnElements)
                {
                    CoveredCellInfo covered = column.CoveredCellInfo;
                    if (covered != null && covered.Top == index)
                        height = Math.Max(height, grid.RowHeights.GetRangeSize(covered.Top, covered.Bottom));
                }
                return height;
            }
        }

        /// <summary>
        /// Creates an element for each visible column.
        /// </summary>
        public void GenerateVisibleCells()
        {
            ColumnElements.Clear();
            foreach (VisibleLineInfo line in grid.ScrollColumns.GetVisibleLines())
                ColumnElements.Add(CreateElement(line.LineIndex));
            UpdateCells();
        }

        private GridColumn CreateElement(int columnIndex)
        {
            GridColumn column = grid.CreateColumn();
            column.GridRow = this;
            column.ColumnIndex = columnIndex;
            column.IsDirty = true;
            return column;
        }

        /// <summary>
        /// Matches the elements to the visible columns: elements of columns scrolled away are given
        /// to the columns that came into view, but for the one being edited and the current cell's,
        /// which the current cell keeps holding (as the current row is kept).
        /// </summary>
        public void EnsureColumns()
        {
            VisibleLinesCollection lines = grid.ScrollColumns.GetVisibleLines();
            HashSet<int> visible = new HashSet<int>(lines.Select(l => l.LineIndex));
            Queue<GridColumn> free = new Queue<GridColumn>(ColumnElements.Where(c => !visible.Contains(c.ColumnIndex) && !c.IsEditing && !c.IsCurrentColumn));
            HashSet<int> present = new HashSet<int>(ColumnElements.Select(c => c.ColumnIndex));
            foreach (VisibleLineInfo line in lines)
            {
                if (present.Contains(line.LineIndex))
                    continue;
                GridColumn column;
                if (free.Count > 0)
                {
                    column = free.Dequeue();
                    column.ColumnIndex = line.LineIndex;
                    column.IsDirty = true;
                }
                else
                {
                    column = CreateElement(line.LineIndex);
                    ColumnElements.Add(column);
                }
            }
            while (free.Count > 0)
            {
                GridColumn column = free.Dequeue();
                ColumnElements.Remove(column);
                column.Dispose();
            }
            UpdateCells();
        }

        /// <summary>
        /// Reads again every dirty element of the row.
        /// </summary>
        public void UpdateCells()
        {
            if (index < 0)
                return;
            foreach (GridColumn column in ColumnElements)
            {
                if (column.IsDirty)
                    column.UpdateColumn();
            }
            IsDirty = false;
        }

        public void Dispose()
        {
            foreach (GridColumn column in ColumnElements)
                column.Dispose();
            ColumnElements.Clear();
            grid = null;
        }

        public override string ToString()
        {
            return "Row " + index;
        }
    }

    /// <summary>
    /// Lays out and draws the cells of a <see cref="GridRow"/>.
    /// </summary>
    public class GridRowElement
    {
        private readonly GridRow row;

        public GridRowElement(GridRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// Draws the cells of the row inside the clip rectangle: works out the text that
        /// overflows into neighbouring cells, then draws each cell (a covered block once, at its
        /// first visible cell).
        /// </summary>
        public void ArrangeItems(Rectangle clip, SpreadsheetPaint paint)
        {
            ObdeDex grid = row.CellGrid;
            if (grid == null || row.Index < 0)
                return;
            VisibleLineInfo rowLine = grid.ScrollRows.GetVisibleLineAtLineIndex(row.Index);
            if (rowLine == null)
                return;
            if (row.IsDirty || row.ColumnElements.Any(c => c.IsDirty))
                row.UpdateCells();

            VisibleLinesCollection columnLines = grid.ScrollColumns.GetVisibleLines();
            List<GridColumn> elements = row.ColumnElements.OrderByDescending(c => c.ColumnIndex).ToList();

            // Text overflow is worked out before any cell is drawn, since a cell's neighbours
            // decide how far its text may run.
            if (grid.AllowFloatingCell || grid.AllowFloatingCellInEdit)
            {
                for (int i = 0; i < elements.Count; i++)
                {
                    GridColumn column = elements[i];
                    VisibleLineInfo line = columnLines.GetVisibleLineAtLineIndex(column.ColumnIndex);
                    if (line == null)
                        continue;
                    GridFloatingCellHelper.EnsureFloatingCellClippedOrgin(elements, line);
                    column.EnsureFloatingCellSize(elements, new Size((int)line.Size, (int)rowLine.Size), i);
                }
            }

            foreach (GridColumn column in elements.OrderBy(c => c.ColumnIndex))
            {
                VisibleLineInfo line = columnLines.GetVisibleLineAtLineIndex(column.ColumnIndex);
                if (line == null)
                    continue;
                Rectangle cellRect;
                Rectangle clipRect;
                CoveredCellInfo covered = column.CoveredCellInfo;
                if (covered != null)
                {
                    if (!IsFirstVisibleCellOfBlock(grid, covered, row.Index, column.ColumnIndex))
                        continue;
                    cellRect = grid.VisualContainer.RangeToRect(rowLine.Region, line.Region, covered.Range, true, true);
                    clipRect = Rectangle.Intersect(cellRect, GetRegionClip(grid, rowLine.Region, line.Region));
                }
                else if (column.IsFloodCell && FloatingOwnerIsVisible(column))
                {
                    // The neighbour's overflowing text is drawn over this cell, so the cell itself
                    // is given no area.
                    cellRect = new Rectangle((int)line.Origin, (int)rowLine.Origin, 0, (int)rowLine.Size);
                    clipRect = Rectangle.Empty;
                }
                else
                {
                    cellRect = new Rectangle((int)line.Origin, (int)rowLine.Origin, (int)line.Size, (int)rowLine.Size);
                    clipRect = new Rectangle((int)line.ClippedOrigin, (int)rowLine.ClippedOrigin, (int)line.ClippedSize, (int)rowLine.ClippedSize);
                    if (column.IsFloatingCell && !column.FloatingCellSize.IsEmpty && !column.IsEditing)
                    {
                        int start = (int)column.FloatingCellStartPosition;
                        cellRect = new Rectangle(start, cellRect.Y, column.FloatingCellSize.Width, cellRect.Height);
                        clipRect = Rectangle.Intersect(cellRect, GetRegionClip(grid, rowLine.Region, line.Region));
                    }
                }
                column.OnRender(paint, cellRect, clipRect);
            }
        }

        private static bool FloatingOwnerIsVisible(GridColumn floodCell)
        {
            GridColumn owner = GridFloatingCellHelper.GetFloatingCell(floodCell);
            return owner != null;
        }

        /// <summary>
        /// Whether the cell is the first cell of the covered block in view (rows and columns
        /// before it may be scrolled away).
        /// </summary>
        private static bool IsFirstVisibleCellOfBlock(ObdeDex grid, CoveredCellInfo covered, int rowIndex, int columnIndex)
        {
            int firstRow = FirstVisibleLine(grid.ScrollRows, covered.Top, covered.Bottom);
            int firstColumn = FirstVisibleLine(grid.ScrollColumns, covered.Left, covered.Right);
            return rowIndex == firstRow && columnIndex == firstColumn;
        }

        private static int FirstVisibleLine(ScrollAxisBase axis, int first, int last)
        {
            foreach (VisibleLineInfo line in axis.GetVisibleLines())
            {
                if (line.LineIndex >= first && line.LineIndex <= last)
                    return line.LineIndex;
            }
            return first;
        }

        private static Rectangle GetRegionClip(ObdeDex grid, ScrollAxisRegion rowRegion, ScrollAxisRegion columnRegion)
        {
            return grid.VisualContainer.GetClipRect(rowRegion, columnRegion);
        }
    }
}
