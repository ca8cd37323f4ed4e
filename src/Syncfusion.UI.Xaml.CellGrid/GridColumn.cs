using System;
using System.Collections.Generic;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Shapes;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// One shown row of the grid: the row index it shows and the cells (columns) in it.
    /// </summary>
    public class GridRow
    {
        public GridRow(ObdeDex grid)
        {
            this.CellGrid = grid;
            this.ColumnElements = new List<GridColumn>();
        }

        public ObdeDex CellGrid { get; private set; }

        public int Index { get; internal set; }

        public ScrollAxisRegion Region { get; internal set; }

        public List<GridColumn> ColumnElements { get; private set; }

        public bool IsCurrentRow
        {
            get { return CellGrid != null && CellGrid.CurrentCell != null && CellGrid.CurrentCell.RowIndex == Index; }
        }
    }

    /// <summary>
    /// One shown cell of the grid: its position, the element that draws it, its text, and the
    /// state of text that spills (floats) over the empty cells beside it. The grid's cells derive
    /// from it and fill the element in <see cref="OnUpdateColumn"/>.
    /// </summary>
    public class GridColumn : IDisposable
    {
        private bool isDisposed;

        public GridColumn(ObdeDex grid)
        {
            this.CellGrid = grid;
            this.IsDirty = true;
            this.FloatingCellRange = GridRangeInfo.Empty;
            this.FloatingCellSize = Size.Empty;
            this.DisplayTextSize = Size.Empty;
            this.DisplayText = string.Empty;
        }

        internal ObdeDex CellGrid { get; private set; }

        public GridRow GridRow { get; internal set; }

        public int RowIndex { get; internal set; }

        public int ColumnIndex { get; internal set; }

        public RowColumnIndex CellRowColumnIndex
        {
            get { return new RowColumnIndex(RowIndex, ColumnIndex); }
        }

        /// <summary>
        /// The element that shows the cell.
        /// </summary>
        public GridCell Element { get; protected internal set; }

        public bool IsEditing { get; set; }

        /// <summary>
        /// True when the cell must be updated from its data before it is shown again.
        /// </summary>
        public bool IsDirty { get; set; }

        public bool IsBordersDirty { get; set; }

        public string DisplayText { get; set; }

        /// <summary>
        /// The measured size of DisplayText; Size.Empty when not measured.
        /// </summary>
        public Size DisplayTextSize { get; set; }

        /// <summary>
        /// The merged block the cell belongs to; null when it is not merged.
        /// </summary>
        public CoveredCellInfo CoveredCellInfo { get; set; }

        public bool IsSpannedColum
        {
            get { return CoveredCellInfo != null; }
        }

        public bool IsFloatingCell { get; set; }

        /// <summary>
        /// True when this empty cell is covered by the text of a floating cell.
        /// </summary>
        public bool IsFloodCell { get; set; }

        public bool IsFloatingCellEditing { get; set; }

        public bool IsFloatingCellHeightChanged { get; set; }

        public bool IsAltEnterFloatingCell { get; set; }

        /// <summary>
        /// The cells the text spills over; Empty when it does not spill.
        /// </summary>
        public GridRangeInfo FloatingCellRange { get; set; }

        public Size FloatingCellSize { get; set; }

        public double FloatingCellStartPosition { get; set; }

        public double FloatingCellClippedOrigin { get; set; }

        internal Border DataBarBorder { get; set; }

        internal Line AxisBarLine { get; set; }

        public double GetColumnWidth()
        {
            return CellGrid.ColumnWidths[ColumnIndex];
        }

        public double GetRowHeight()
        {
            return CellGrid.RowHeights[RowIndex];
        }

        /// <summary>
        /// Brings the cell up to date with its data when it is dirty; oldElement is the element it
        /// replaced, if any.
        /// </summary>
        public void UpdateColumn(out FrameworkElement oldElement)
        {
            OnUpdateColumn(out oldElement);
            IsDirty = false;
        }

        /// <summary>
        /// Ties the element to this cell.
        /// </summary>
        public void SetGridColumn()
        {
            if (Element != null)
            {
                Element.GridColumn = this;
                Element.Grid = CellGrid;
                Element.RowIndex = RowIndex;
                Element.ColumnIndex = ColumnIndex;
            }
        }

        /// <summary>
        /// Highlights a header cell whose row or column is selected.
        /// </summary>
        public void UpdateHeaderCell()
        {
            var header = Element as GridHeaderCell;
            if (header == null || CellGrid == null)
            {
                return;
            }

            var line = RowIndex < CellGrid.HeaderRows ? GridRangeInfo.Col(ColumnIndex) : GridRangeInfo.Row(RowIndex);
            header.IsSelected = CellGrid.SelectedRanges.AnyRangeIntersects(line);
        }

        /// <summary>
        /// Sets the pen of one edge line: the vertical line right of (row, col) or the horizontal
        /// line below it; null gives the grid line back.
        /// </summary>
        public void UpdateBorderStyle(int row, int col, Pen pen, bool isVertical)
        {
            CellGrid.SetCellBorder(row, col, pen, isVertical);
        }

        protected virtual void OnUpdateColumn(out FrameworkElement oldElement)
        {
            oldElement = null;
        }

        protected internal virtual void UpdateCellBorders()
        {
        }

        protected internal virtual void UpdateFloatingCellBorders()
        {
        }

        protected internal virtual void UpdateSparklineBorder()
        {
        }

        protected internal virtual void EnsureFloatingCellSize(List<GridColumn> elements, Size cellSize, int arrayIndex)
        {
        }

        protected internal virtual void EnsureFloatingCellSizeOnEdit(string text)
        {
        }

        protected internal virtual Size GetDisplayTextSize(string text, Size cellSize, bool wrapText)
        {
            return Size.Empty;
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

        protected internal virtual UIElement GetCurrentCellRendererElement()
        {
            return null;
        }

        /// <summary>
        /// Pointer input on the cell goes to the grid's selection.
        /// </summary>
        protected internal virtual void PointerPressed(PointerRoutedEventArgs e)
        {
            CellGrid.SelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Pressed, e), CellRowColumnIndex);
        }

        protected internal virtual void PointerMoved(PointerRoutedEventArgs e)
        {
            CellGrid.SelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Moved, e), CellRowColumnIndex);
        }

        protected internal virtual void PointerReleased(PointerRoutedEventArgs e)
        {
            CellGrid.SelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Released, e), CellRowColumnIndex);
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                isDisposed = true;
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Element = null;
                GridRow = null;
                CoveredCellInfo = null;
            }
        }
    }
}
