/*
 * Keeps row and cell objects in step with the visible lines of the row and column scroll axes and
 * lays their elements out. Attach must run first: it sets Grid, builds the axes and adds the
 * selection panel, and until then layout returns an empty size and pointer input is ignored. Each
 * measure sets the axes' view sizes, then EnsureItems reuses, creates or drops rows and cells, and
 * updates any that are dirty. Arrange places each element at its CellRect shifted by the scroll
 * offsets, so cells and child panels share content coordinates. Pointer input is mapped to a cell
 * index and passed to that cell's GridColumn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The panel that shows the cells of a grid. It keeps one <see cref="GridRow"/> for each
    /// shown row, holding one <see cref="GridColumn"/> for each shown column; rows and cells that
    /// scroll out of view are reused for the lines that scroll in. Overlays such as the
    /// selection are child panels laid over the cells.
    /// </summary>
    public class VisualContainer : ScrollableFrame
    {
        /// <summary>
        /// One entry per shown row, looked up by its Index rather than by position; EnsureItems
        /// reuses, adds and removes entries as lines scroll.
        /// </summary>
        private readonly List<GridRow> rowElements = new List<GridRow>();
        /// <summary>
        /// Makes Dispose run once; a second call returns before touching cells, children or the
        /// base.
        /// </summary>
        private bool isDisposed;

        public VisualContainer()
        {
            // The lambdas call the virtual handlers, so overrides in derived containers receive
            // these events.
            this.PointerWheelChanged += (s, e) => OnContainerPointerWheelChanged(s, e);
            this.ManipulationDelta += (s, e) => OnContainerOnManipulationDelta(s, e);
            this.PointerPressed += (s, e) => RoutePointer(e, PointerOperation.Pressed);
            this.PointerMoved += (s, e) => RoutePointer(e, PointerOperation.Moved);
            this.PointerReleased += (s, e) => RoutePointer(e, PointerOperation.Released);
            this.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY | ManipulationModes.Scale;
        }

        /// <summary>
        /// The panel that draws the selection over the cells.
        /// </summary>
        public SelectionPanel SelectionPanel { get; protected set; }

        /// <summary>
        /// True while a pinch zoom is in progress.
        /// </summary>
        public bool IsInZooming { get; set; }

        /// <summary>
        /// The shown rows.
        /// </summary>
        internal List<GridRow> RowElements
        {
            get { return rowElements; }
        }

        /// <summary>
        /// These four properties pass through the axes' first scrolled line and last visible body
        /// line.
        /// </summary>
        public int RowScrollLineIndex
        {
            get { return ScrollRows.ScrollLineIndex; }
        }

        public int ColScrollLineIndex
        {
            get { return ScrollColumns.ScrollLineIndex; }
        }

        public int RowLastBodyVisibleIndex
        {
            get { return ScrollRows.LastBodyVisibleLineIndex; }
        }

        public int ColLastBodyVisibleIndex
        {
            get { return ScrollColumns.LastBodyVisibleLineIndex; }
        }

        /// <summary>
        /// Marks every shown cell for an update from its data and lays the view out again.
        /// </summary>
        public virtual void InvalidateMeasureInfo()
        {
            // Dirty cells are refreshed through UpdateColumn in EnsureColumns during the next
            // measure.
            foreach (var column in rowElements.SelectMany(row => row.ColumnElements))
            {
                column.IsDirty = true;
            }

            ScrollRows.MarkDirty();
            ScrollColumns.MarkDirty();
            InvalidateMeasure();
            // SelectionPanel is null until Attach has run.
            if (SelectionPanel != null)
            {
                SelectionPanel.InvalidateMeasure();
            }
        }

        /// <summary>
        /// Marks the shown cells of the range for an update and lays the view out again.
        /// </summary>
        internal void InvalidateCells(GridRangeInfo range)
        {
            foreach (var column in rowElements.SelectMany(row => row.ColumnElements))
            {
                // A null range marks every cell. Otherwise each shown cell is tested as a one-cell
                // range. With range rows 2–3, column 1, cell (3,1) is marked and (4,1) is not.
                if (range == null || range.IntersectsWith(GridRangeInfo.Cell(column.RowIndex, column.ColumnIndex)))
                {
                    column.IsDirty = true;
                }
            }

            // Unlike InvalidateMeasureInfo, this leaves the axes and the selection panel alone.
            InvalidateMeasure();
        }

        /// <summary>
        /// The rectangle of a range in view coordinates, with the rows laid out as in rowRegion
        /// and the columns as in columnRegion. Lines out of view are placed where they would be.
        /// </summary>
        public Rect RangeToRect(ScrollAxisRegion rowRegion, ScrollAxisRegion columnRegion, GridRangeInfo range, bool allowEstimatesForOutOfViewRows, bool allowEstimatesForOutOfViewColumns)
        {
            if (range == null || range.IsEmpty)
            {
                return Rect.Empty;
            }

            // The bounds are limited to the grid's first and last row and column before their
            // edges are looked up.
            var cells = range.ExpandRange(0, 0, Grid.RowCount - 1, Grid.ColumnCount - 1);
            // Each edge is a line's origin. The far edges add that line's size. Suppose body rows
            // are 20 high, the cumulated size at row 10 is 200 and the scroll value is 100. Rows
            // 10–11 then give top 100, bottom 120 + 20 = 140 and height 40.
            double top = LineOrigin(ScrollRows, rowRegion, cells.Top);
            double bottom = LineOrigin(ScrollRows, rowRegion, cells.Bottom) + ScrollRows.LineSizes.GetSize(cells.Bottom);
            double left = LineOrigin(ScrollColumns, columnRegion, cells.Left);
            double right = LineOrigin(ScrollColumns, columnRegion, cells.Right) + ScrollColumns.LineSizes.GetSize(cells.Right);
            // Edges that come out reversed give Rect.Empty instead of a rectangle with negative
            // size.
            if (bottom < top || right < left)
            {
                return Rect.Empty;
            }

            return new Rect(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// The part of the view where lines of the given regions show.
        /// </summary>
        public Rect GetClipRect(ScrollAxisRegion rowRegion, ScrollAxisRegion columnRegion)
        {
            double top, bottom, left, right;
            ClipPoints(ScrollRows, rowRegion, out top, out bottom);
            ClipPoints(ScrollColumns, columnRegion, out left, out right);
            // Math.Max keeps the size at zero or more when a band has no room.
            return new Rect(left, top, Math.Max(0, right - left), Math.Max(0, bottom - top));
        }

        /// <summary>
        /// The cell whose element lies under a point of the view; Empty when none does.
        /// </summary>
        public RowColumnIndex PointToCellRowColumnIndex(Point point, bool allowOutsideLines)
        {
            var row = ScrollRows.GetVisibleLineAtPoint(point.Y, allowOutsideLines);
            var column = ScrollColumns.GetVisibleLineAtPoint(point.X, allowOutsideLines);
            if (row == null || column == null)
            {
                return RowColumnIndex.Empty;
            }

            // A point on any cell of a merged block resolves to the block's top-left cell, the
            // only cell of the block whose element CellRect gives a place.
            var covered = Grid.CoveredCells.GetCoveredCell(row.LineIndex, column.LineIndex);
            return covered != null ? new RowColumnIndex(covered.Top, covered.Left) : new RowColumnIndex(row.LineIndex, column.LineIndex);
        }

        public virtual void MouseWheelDown()
        {
            // Each wheel notch moves three small changes; the scroll bar's own range handling
            // decides what happens past its ends.
            VScrollBar.Value += VScrollBar.SmallChange * 3;
        }

        public virtual void MouseWheelUp()
        {
            VScrollBar.Value -= VScrollBar.SmallChange * 3;
        }

        /// <summary>
        /// Ties the container to its grid: builds the axes over the grid's line sizes and the
        /// child panels.
        /// </summary>
        internal void Attach(ObdeDex grid)
        {
            // Grid is set before the child panels are made, because InitializeChildPanels hands it
            // to the selection panel.
            this.Grid = grid;
            CreateAxes(grid.RowHeights, grid.ColumnWidths);
            InitializeChildPanels();
        }

        /// <summary>
        /// Overrides that add panels must also extend MeasureChildPanels and ArrangeChildPanels.
        /// Those two methods use SelectionPanel without a null check.
        /// </summary>
        protected virtual void InitializeChildPanels()
        {
            this.SelectionPanel = CreateSelectionPanel();
            this.SelectionPanel.Grid = this.Grid;
            this.SelectionPanel.VisualContainer = this;
            this.Children.Add(this.SelectionPanel);
        }

        protected virtual SelectionPanel CreateSelectionPanel()
        {
            return new SelectionPanel("SelectionPanel");
        }

        protected virtual void MeasureChildPanels(Size availableSize)
        {
            SelectionPanel.Measure(availableSize);
        }

        protected virtual void ArrangeChildPanels(Rect rect)
        {
            SelectionPanel.Arrange(rect);
        }

        protected virtual void OnContainerPointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            // A negative delta scrolls down and a positive one scrolls up; zero scrolls nothing
            // but still marks the event handled.
            int delta = e.GetCurrentPoint(this).Properties.MouseWheelDelta;
            if (delta < 0)
            {
                MouseWheelDown();
            }
            else if (delta > 0)
            {
                MouseWheelUp();
            }

            e.Handled = true;
        }

        protected virtual void OnContainerOnManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            // The offset moves against the finger. With offset 300 and a drag of +40 in X, the new
            // horizontal offset is 260.
            SetHorizontalOffset(HorizontalOffset - e.Delta.Translation.X);
            SetVerticalOffset(VerticalOffset - e.Delta.Translation.Y);
            e.Handled = true;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            if (Grid == null)
            {
                return new Size(0, 0);
            }

            // With an unbounded size, the view takes the axis's total extent, so every line counts
            // as visible; 30 rows of 20 give a height of 600.
            double width = double.IsInfinity(availableSize.Width) ? ScrollColumns.LineSizes.TotalExtent : availableSize.Width;
            double height = double.IsInfinity(availableSize.Height) ? ScrollRows.LineSizes.TotalExtent : availableSize.Height;
            // The view sizes are set before EnsureItems, because they decide which lines are
            // visible.
            ScrollColumns.ViewSize = width;
            ScrollRows.ViewSize = height;
            EnsureItems();
            foreach (var column in rowElements.SelectMany(row => row.ColumnElements))
            {
                if (column.Element != null)
                {
                    var rect = CellRect(column);
                    // Math.Max turns the negative infinite size of Rect.Empty into zero for hidden
                    // cells of a merged block.
                    column.Element.Measure(new Size(Math.Max(0, rect.Width), Math.Max(0, rect.Height)));
                }
            }

            MeasureChildPanels(new Size(width, height));
            return new Size(width, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (Grid == null)
            {
                return finalSize;
            }

            foreach (var column in rowElements.SelectMany(row => row.ColumnElements))
            {
                if (column.Element == null)
                {
                    continue;
                }

                var rect = CellRect(column);
                if (rect.IsEmpty)
                {
                    // Cells with no place, such as the non-top-left cells of a merged block, are
                    // arranged at zero size so they take no room.
                    column.Element.Arrange(new Rect(0, 0, 0, 0));
                    continue;
                }

                // Adding the scroll offsets turns view coordinates into content coordinates. This
                // matches how SelectionPanel offsets its rectangles.
                rect.X += HorizontalOffset;
                rect.Y += VerticalOffset;
                column.Element.Arrange(rect);
            }

            // Child panels cover the content from its origin, so their coordinates are content
            // coordinates like those of the cells.
            ArrangeChildPanels(new Rect(0, 0, finalSize.Width + HorizontalOffset, finalSize.Height + VerticalOffset));
            return finalSize;
        }

        protected override void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            isDisposed = true;
            if (disposing)
            {
                // Every cell is disposed before the rows and children are dropped; the base
                // dispose runs whether or not disposing is true.
                foreach (var column in rowElements.SelectMany(row => row.ColumnElements).ToList())
                {
                    column.Dispose();
                }

                rowElements.Clear();
                Children.Clear();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes the shown rows and cells match the visible lines: rows and cells for lines that
        /// left the view are reused for lines that came into it, and cells that are dirty are
        /// updated from their data.
        /// </summary>
        private void EnsureItems()
        {
            var visibleRows = ScrollRows.GetVisibleLines();
            var visibleColumns = ScrollColumns.GetVisibleLines();
            var wanted = new HashSet<int>(visibleRows.Select(line => line.LineIndex));
            var spare = new Queue<GridRow>(rowElements.Where(row => !wanted.Contains(row.Index)));
            foreach (var line in visibleRows)
            {
                var row = rowElements.FirstOrDefault(r => r.Index == line.LineIndex);
                if (row == null)
                {
                    row = spare.Count > 0 ? spare.Dequeue() : AddRow();
                    row.Index = line.LineIndex;
                    row.ColumnElements.ForEach(c => c.IsDirty = true);
                }

                row.Region = line.Region;
                EnsureColumns(row, visibleColumns);
            }

            foreach (var row in spare)
            {
                foreach (var column in row.ColumnElements)
                {
                    if (column.Element != null)
                    {
                        Children.Remove(column.Element);
                    }

                    column.Dispose();
                }

                rowElements.Remove(row);
            }
        }

        private GridRow AddRow()
        {
            var row = new GridRow(Grid);
            rowElements.Add(row);
            return row;
        }

        private void EnsureColumns(GridRow row, VisibleLinesCollection visibleColumns)
        {
            // Cells follow the same pattern inside a row: spares are cells whose column left the
            // view. A new cell is made through the grid only when no spare remains.
            var wanted = new HashSet<int>(visibleColumns.Select(line => line.LineIndex));
            var spare = new Queue<GridColumn>(row.ColumnElements.Where(c => !wanted.Contains(c.ColumnIndex)));
            foreach (var line in visibleColumns)
            {
                var column = row.ColumnElements.FirstOrDefault(c => c.ColumnIndex == line.LineIndex);
                if (column == null)
                {
                    column = spare.Count > 0 ? spare.Dequeue() : null;
                    if (column == null)
                    {
                        column = Grid.CreateGridColumn();
                        column.GridRow = row;
                        row.ColumnElements.Add(column);
                    }

                    column.ColumnIndex = line.LineIndex;
                    column.IsDirty = true;
                }

                // This catches cells that kept their column in a row that moved to a new index.
                if (column.RowIndex != row.Index)
                {
                    column.RowIndex = row.Index;
                    column.IsDirty = true;
                }

                // The merge information is refreshed for every shown cell on each pass, dirty or
                // not, since CellRect depends on it.
                column.CoveredCellInfo = Grid.CoveredCells.GetCoveredCell(column.RowIndex, column.ColumnIndex);
                if (column.IsDirty)
                {
                    FrameworkElement oldElement;
                    // UpdateColumn may replace the element. The old one is taken out of Children
                    // so it stops showing.
                    column.UpdateColumn(out oldElement);
                    if (oldElement != null && oldElement != column.Element)
                    {
                        Children.Remove(oldElement);
                    }
                }

                if (column.Element != null && !Children.Contains(column.Element))
                {
                    // Inserting at index 0 keeps cell elements below the child panels, which are
                    // added after them and so draw on top.
                    Children.Insert(0, column.Element);
                }
            }

            // Spare cells not reused in this pass lose their element and are disposed.
            foreach (var column in spare)
            {
                if (column.Element != null)
                {
                    Children.Remove(column.Element);
                }

                row.ColumnElements.Remove(column);
                column.Dispose();
            }
        }

        /// <summary>
        /// Where a cell shows in the view: the whole merged block for its top-left cell, nothing
        /// for the other cells of a block.
        /// </summary>
        private Rect CellRect(GridColumn column)
        {
            // In a block over rows 2–3 and columns 1–2, cell (2,1) gets the rectangle of the whole
            // block, and (3,2) gets Rect.Empty.
            var covered = column.CoveredCellInfo;
            if (covered != null && (covered.Top != column.RowIndex || covered.Left != column.ColumnIndex))
            {
                return Rect.Empty;
            }

            var range = covered != null ? covered.Range : GridRangeInfo.Cell(column.RowIndex, column.ColumnIndex);
            var rowLine = ScrollRows.GetVisibleLineAtLineIndex(column.RowIndex);
            var columnLine = ScrollColumns.GetVisibleLineAtLineIndex(column.ColumnIndex);
            // A cell whose row or column line is not visible gets no place.
            if (rowLine == null || columnLine == null)
            {
                return Rect.Empty;
            }

            // The whole block is laid out with the regions of its top-left cell's lines.
            return RangeToRect(rowLine.Region, columnLine.Region, range, true, true);
        }

        private static double LineOrigin(ScrollAxisBase axis, ScrollAxisRegion region, int lineIndex)
        {
            var lines = axis.LineSizes;
            switch (region)
            {
                case ScrollAxisRegion.Header:
                    return lines.GetCumulatedSize(lineIndex);
                case ScrollAxisRegion.Footer:
                    double footerStart = axis.ViewSize - axis.FooterExtent;
                    return footerStart + lines.GetCumulatedSize(lineIndex) - lines.GetCumulatedSize(lines.LineCount - lines.FooterLineCount);
                default:
                    return lines.GetCumulatedSize(lineIndex) - axis.ScrollBar.Value;
            }
        }

        private static void ClipPoints(ScrollAxisBase axis, ScrollAxisRegion region, out double start, out double end)
        {
            // Each band is clamped so that none runs past the view or has negative length. With
            // ViewSize 300, header 40 and footer 30, the bands are 0–40, 40–270 and 270–300. With
            // ViewSize 30, the header takes 0–30 and the body and footer are empty.
            double header = Math.Min(axis.HeaderExtent, axis.ViewSize);
            double footerStart = Math.Max(header, axis.ViewSize - axis.FooterExtent);
            switch (region)
            {
                case ScrollAxisRegion.Header:
                    start = 0;
                    end = header;
                    break;
                case ScrollAxisRegion.Footer:
                    start = footerStart;
                    end = axis.ViewSize;
                    break;
                default:
                    start = header;
                    end = footerStart;
                    break;
            }
        }

        private void RoutePointer(PointerRoutedEventArgs e, PointerOperation operation)
        {
            if (Grid == null)
            {
                return;
            }

            var point = e.GetCurrentPoint(this).Position;
            // The scroll offsets added in ArrangeOverride are taken off again before the lookup.
            // Presses pass false for allowOutsideLines; moves and releases pass true.
            var cell = PointToCellRowColumnIndex(new Point(point.X - HorizontalOffset, point.Y - VerticalOffset), operation != PointerOperation.Pressed);
            var column = Grid.GetGridColumn(cell);
            // The event is dropped when no cell object exists for the resolved index.
            if (column == null)
            {
                return;
            }

            switch (operation)
            {
                case PointerOperation.Pressed:
                    column.PointerPressed(e);
                    break;
                case PointerOperation.Moved:
                    column.PointerMoved(e);
                    break;
                // Only three operations are wired in the constructor, so this branch handles
                // releases.
                default:
                    column.PointerReleased(e);
                    break;
            }
        }
    }
}
