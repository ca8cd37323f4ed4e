using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// The element that shows one cell of a <see cref="GridRow"/>. Elements are reused for other
    /// cells while scrolling: a dirty element reads its cell again before it is drawn.
    /// </summary>
    public class GridColumn : IDisposable
    {
        private ObdeDex grid;
        private int columnIndex = -1;

        public GridColumn(ObdeDex grid)
        {
            this.grid = grid;
            IsDirty = true;
            FloatingCellRange = GridRangeInfo.Empty;
        }

        #region Position

        /// <summary>
        /// Gets the row that holds this element.
        /// </summary>
        public GridRow GridRow { get; internal set; }

        public int RowIndex
        {
            get { return GridRow != null ? GridRow.Index : -1; }
        }

        public int ColumnIndex
        {
            get { return columnIndex; }
            internal set { columnIndex = value; }
        }

        public RowColumnIndex CellRowColumnIndex
        {
            get { return new RowColumnIndex(RowIndex, ColumnIndex); }
        }

        /// <summary>
        /// Whether this is the cell of the grid's current cell.
        /// </summary>
        public bool IsCurrentColumn
        {
            get { return grid != null && grid.CurrentCell != null && grid.CurrentCell.RowIndex == RowIndex && grid.CurrentCell.ColumnIndex == ColumnIndex; }
        }

        /// <summary>
        /// The covered (merged) block this cell belongs to, or null.
        /// </summary>
        public CoveredCellInfo CoveredCellInfo { get; internal set; }

        /// <summary>
        /// Whether the cell belongs to a covered block.
        /// </summary>
        public bool IsSpannedColum
        {
            get { return CoveredCellInfo != null; }
        }

        #endregion

        #region State

        /// <summary>
        /// Whether the element must read its cell again.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Whether the borders of the cell must be computed again.
        /// </summary>
        public bool IsBordersDirty { get; set; }

        /// <summary>
        /// Whether the cell is being edited.
        /// </summary>
        public bool IsEditing { get; set; }

        /// <summary>
        /// Gets or sets the text drawn in the cell.
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// Gets or sets the measured size of <see cref="DisplayText"/>.
        /// </summary>
        public Size DisplayTextSize { get; set; }

        #endregion

        #region Floating cells

        /// <summary>
        /// Whether the text of the cell overflows into its neighbours.
        /// </summary>
        public bool IsFloatingCell { get; set; }

        /// <summary>
        /// Whether the cell is covered by the overflowing text of a neighbour.
        /// </summary>
        public bool IsFloodCell { get; set; }

        public bool IsFloatingCellEditing { get; set; }

        public bool IsFloatingCellHeightChanged { get; set; }

        public bool IsAltEnterFloatingCell { get; set; }

        /// <summary>
        /// The cells the overflowing text takes.
        /// </summary>
        public GridRangeInfo FloatingCellRange { get; set; }

        /// <summary>
        /// The size of the area the overflowing text takes.
        /// </summary>
        public Size FloatingCellSize { get; set; }

        /// <summary>
        /// Where the area of the overflowing text starts.
        /// </summary>
        public double FloatingCellStartPosition { get; set; }

        /// <summary>
        /// How much of the overflow area is scrolled out of view at its start.
        /// </summary>
        public double FloatingCellClippedOrigin { get; set; }

        #endregion

        protected ObdeDex CellGrid
        {
            get { return grid; }
        }

        #region Update

        /// <summary>
        /// Reads the cell into the element.
        /// </summary>
        public void UpdateColumn()
        {
            CoveredCellInfo = grid.CoveredCells.GetCoveredCell(RowIndex, ColumnIndex);
            IsFloodCell = false;
            OnUpdateColumn();
            IsDirty = false;
        }

        /// <summary>
        /// Reads the cell into the element; overridden by the spreadsheet column.
        /// </summary>
        protected virtual void OnUpdateColumn()
        {
            DisplayText = string.Empty;
        }

        #endregion

        #region Render

        /// <summary>
        /// Draws the cell: background, content and grid lines.
        /// </summary>
        protected internal virtual void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, bool drawGridLines = true, bool adjustBackgroundRect = false)
        {
            OnRenderBackground(paint, clipRect != Rectangle.Empty ? clipRect : cellRect);
        }

        /// <summary>
        /// Draws the background of the cell.
        /// </summary>
        protected internal virtual void OnRenderBackground(SpreadsheetPaint paint, Rectangle cellRect)
        {
            paint.FillRectangle(Color.White, cellRect);
        }

        /// <summary>
        /// Computes the borders of the cell.
        /// </summary>
        protected internal virtual void UpdateCellBorders()
        {
        }

        /// <summary>
        /// Clears the borders inside the area of overflowing text.
        /// </summary>
        protected internal virtual void UpdateFloatingCellBorders()
        {
        }

        /// <summary>
        /// Records the border drawn on the right (isVertical) or bottom edge of the cell.
        /// </summary>
        protected internal void UpdateBorderStyle(int rowIndex, int columnIndex, Pen pen, bool isVertical)
        {
            CellBordersPanel borders = grid.VisualContainer.BordersPanel;
            if (borders == null)
                return;
            if (isVertical)
                borders.SetVerticalBorder(rowIndex, columnIndex, pen);
            else
                borders.SetHorizontalBorder(rowIndex, columnIndex, pen);
        }

        #endregion

        #region Text layout

        /// <summary>
        /// Works out how far the text of the cell overflows into the neighbours of the row.
        /// </summary>
        protected internal virtual void EnsureFloatingCellSize(List<GridColumn> elements, Size cellSize, int arrayIndex)
        {
        }

        /// <summary>
        /// Works out the overflow of the text being typed.
        /// </summary>
        protected internal virtual void EnsureFloatingCellSizeOnEdit(string text)
        {
        }

        /// <summary>
        /// Measures the text in the cell.
        /// </summary>
        protected internal virtual Size GetDisplayTextSize(string text, Size cellSize, bool wrapText)
        {
            return TextRenderer.MeasureText(text ?? string.Empty, Control.DefaultFont);
        }

        protected internal virtual void SetTextWrapping(bool setWrapText)
        {
        }

        protected internal virtual bool GetTextWrapping()
        {
            return false;
        }

        protected internal virtual HorizontalAlignment GetTextAlignment()
        {
            return HorizontalAlignment.Left;
        }

        /// <summary>
        /// The editor of the cell while it is edited, else null.
        /// </summary>
        protected internal virtual Control GetCurrentCellRendererElement()
        {
            return null;
        }

        /// <summary>
        /// The width of the column of the cell.
        /// </summary>
        public int GetColumnWidth()
        {
            return (int)grid.ColumnWidths.GetVisibleSize(ColumnIndex);
        }

        /// <summary>
        /// The height of the row of the cell.
        /// </summary>
        public int GetRowHeight()
        {
            return (int)grid.RowHeights.GetVisibleSize(RowIndex);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                GridRow = null;
                grid = null;
            }
        }

        public override string ToString()
        {
            return string.Format("Cell R{0}C{1} {2}", RowIndex, ColumnIndex, DisplayText);
        }
    }
}
