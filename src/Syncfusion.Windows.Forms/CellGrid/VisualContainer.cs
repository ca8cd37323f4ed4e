/*
 * Keeps a pool of GridRow objects matched to the rows visible on the ScrollRows axis, and paints
 * them as a scrollable grid. Each paint first calls MeasureOverride, which records the scroll
 * positions and then calls MeasureChildPanels. On first use that builds the row pool; after that
 * EnsureItems runs EnsureRows, which reassigns row objects to the visible line indices of the
 * header, body and footer regions and recycles surplus rows. When the size changed or columns
 * scrolled, it also runs EnsureColumns. ArrangeRows then draws each visible row, followed by the
 * frozen divider lines and the cell borders from BordersPanel. Mouse and gesture input is routed
 * to the grid's resize, tooltip, autoscroll and touch controllers.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.CellGrid.Utility;
using Syncfusion.Windows.Shared;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.ComponentModel;
using System.Collections;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet;
namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Represents a <see cref="VisualContainer"/> for <see cref="ObdeDex"/>.
    /// </summary>
    public class VisualContainer : ScrollableFrame
    {
        #region Fields

        /// <summary>
        /// WM_GESTURE and WM_GESTURENOTIFY are the Win32 message ids that WndProc intercepts so it
        /// can hand touch gestures to the grid's TouchController.
        /// </summary>
        private const int WM_GESTURE = 0x0119;

        private const int WM_GESTURENOTIFY = 0x011A;

        /// <summary>
        /// Holds rows detached from RowElements through weak references, so the garbage collector
        /// may reclaim them; when a dequeued Target is gone, CreateOrRecycleRow builds a new row
        /// instead.
        /// </summary>
        private Queue<WeakReference> recycleRowElementsBin;

        /// <summary>
        /// Points at the wrapper built for the most recent paint; OnPaint disposes that wrapper
        /// when it finishes, so it is only usable while a paint is running.
        /// </summary>
        internal SpreadsheetPaint SpreadsheetPaint;

        internal bool IsInZooming = false;

        /// <summary>
        /// Set by OnScrollColumns_Changed and read by MeasureChildPanels, which runs EnsureColumns
        /// once and then clears it.
        /// </summary>
        internal bool NeedToRefreshColumn = false;

        /// <summary>
        /// The live row pool. A row whose Index is -1 is parked for reuse and is not bound to a
        /// line. List order carries no meaning, which is why MeasureRows and ArrangeRows sort by
        /// Index.
        /// </summary>
        internal List<GridRow> RowElements;

        /// <summary>
        /// Gets or sets the <see cref="CellBordersPanel"/> that holds cell borders.
        /// </summary>
        internal CellBordersPanel BordersPanel;

        /// <summary>
        /// Gets or sets the <see cref="SelectionPanel"/> that holds current Cell.
        /// </summary>
        internal SelectionPanel SelectionPanel;

        /// <summary>
        /// Size from the previous measure; Empty means no measure has happened yet, so the first
        /// measure is not treated as a resize.
        /// </summary>
        internal System.Drawing.Size PreviousAvailableSize = Size.Empty;

        /// <summary>
        /// This field and the next three are snapshots of the row and column scroll state,
        /// refreshed in every MeasureOverride after the base measure returns.
        /// </summary>
        internal int RowScrollLineIndex;

        internal int RowLastBodyVisibleIndex;

        internal int ColScrollLineIndex;

        internal int ColLastBodyVisibleIndex;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize a new instance of <see cref="VisualContainer" />.
        /// </summary>
        /// <param name="grid"><see cref="ObdeDex"/> that holds this <see cref="VisualContainer"/>.</param>
        public VisualContainer(ObdeDex grid) : base(grid)
        {
            // InitializeChildPanels is virtual and runs inside this constructor, so a derived
            // override executes before any derived constructor body has run.
            this.RowElements = new List<GridRow>();
            this.recycleRowElementsBin = new Queue<WeakReference>();
            InitializeChildPanels();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Pregenerates the Rows.
        /// </summary>
        private void PregenerateRows(VisibleLinesCollection visibleRows, VisibleLinesCollection visibleColumns)
        {
            // Fills the pool only when it is empty and the grid has rows; once rows exist,
            // EnsureRows maintains them instead.
            if (this.RowElements.Count != 0 || this.Grid.RowCount <= 0)
            {
                return;
            }
            foreach (VisibleLineInfo visibleRow in visibleRows)
            {
                // Each visible line gets one row tagged with its region; for example, 21 visible
                // lines with indices 0 to 20 give 21 rows.
                GridRow row = CreateOrRecycleRow(visibleRow.LineIndex, visibleRow.Region);
                this.RowElements.Add(row);
            }
        }

        private GridRow CreateOrRecycleRow(int rowIndex, ScrollAxisRegion region)
        {
            GridRow row = null;
            if (this.recycleRowElementsBin.Count > 0)
            {
                // A dequeued entry whose target was already collected yields null and is simply
                // dropped, so the else branch builds a fresh row.
                row = recycleRowElementsBin.Dequeue().Target as GridRow;
            }
            if (row != null)
            {
                // Cells of a recycled row are flagged dirty before UpdateCells, so they are
                // refreshed for the new index rather than keeping what the previous row showed.
                row.ColumnElements.ForEach((GridColumn col) => { col.IsDirty = true; });
                row.Index = rowIndex;
                row.Region = region;
                row.UpdateCells();
            }
            else
            {
                // A brand-new row builds cells for the currently visible columns instead of
                // updating existing ones.
                row = new GridRow(this.Grid) { Index = rowIndex, Region = region };
                row.GenerateVisibleCells();
            }

            return row;
        }

        /// <summary>
        /// Draws dark gray separator lines across the full view: one after the last header column,
        /// one under the last header row, and extra lines where the scrolling body starts when
        /// frozen lines go beyond the headers.
        /// </summary>
        private void ArrangeFrozenLines(SpreadsheetPaint paint)
        {
            DoubleSpan colRange = this.ScrollColumns.GetClipPoints(ScrollAxisRegion.Body, false);
            DoubleSpan rowRange = this.ScrollRows.GetClipPoints(ScrollAxisRegion.Body, false);
            // HeaderColumns - 1 and HeaderRows - 1 address the last header line; when no such
            // visible line is found, the separator falls back to the left or top edge at 0.
            VisibleLineInfo headerCols = this.ScrollColumns.GetVisibleLineAtLineIndex(this.Grid.HeaderColumns - 1);
            VisibleLineInfo headerRows = this.ScrollRows.GetVisibleLineAtLineIndex(this.Grid.HeaderRows - 1);
            if (headerCols != null)
            {
                paint.DrawLine(new Pen(Color.DarkGray, 1), (int)headerCols.Corner, 0, (int)headerCols.Corner, (int)this.ScrollRows.ViewSize);
            }
            else
            {
                paint.DrawLine(new Pen(Color.DarkGray, 1), 0, 0, 0, (int)this.ScrollRows.ViewSize);
            }
            if (headerRows != null)
            {
                paint.DrawLine(new Pen(Color.DarkGray, 1), 0, (int)headerRows.Corner, (int)this.ScrollColumns.ViewSize, (int)headerRows.Corner);
            }
            else
            {
                paint.DrawLine(new Pen(Color.DarkGray, 1), 0, 0, (int)this.ScrollColumns.ViewSize, 0);
            }

            // When the frozen count equals the header count, the header separator already marks
            // the body boundary. Otherwise a second line is drawn at the start of the body clip
            // span.
            if (this.Grid.FrozenColumns != this.Grid.HeaderColumns)
            {
                paint.DrawLine(new Pen(Color.DarkGray, 1), (int)colRange.Start, 0, (int)colRange.Start, (int)this.ScrollRows.ViewSize);
            }
            if (this.Grid.FrozenRows != this.Grid.HeaderRows)
            {
                paint.DrawLine(new Pen(Color.DarkGray, 1), 0, (int)rowRange.Start, (int)this.ScrollColumns.ViewSize, (int)rowRange.Start);
            }
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// InitializeChildPanels method
        /// </summary>
        protected virtual void InitializeChildPanels()
        {
            // The selection panel is the only child control added here; BordersPanel is never
            // placed in Controls and is instead rendered directly in OnPaint.
            this.SelectionPanel = CreateSelectionPanel();
            this.BordersPanel = new CellBordersPanel(this);
            this.SelectionPanel.Grid = this.Grid;
            this.SelectionPanel.Size = this.ClientSize;
            this.Controls.Add(this.SelectionPanel);
        }

        /// <summary>
        /// Rows are always brought up to date; columns are only brought up to date on request, and
        /// only when at least one column line is visible.
        /// </summary>
        internal void EnsureItems(bool ensureColumns)
        {
            var visibleRows = this.ScrollRows.GetVisibleLines();
            EnsureRows(visibleRows);
            if (ensureColumns)
            {
                var visibleColumns = this.ScrollColumns.GetVisibleLines();
                if (visibleColumns.Count > 0)
                    EnsureColumns(visibleColumns);
            }
        }

        internal void PreGenerateItems()
        {
            var visibleRows = this.ScrollRows.GetVisibleLines();

            var visibleColumns = this.ScrollColumns.GetVisibleLines();

            PregenerateRows(visibleRows, visibleColumns);
        }

        /// <summary>
        /// Measures the Rows.
        /// </summary>
        internal void MeasureRows()
        {
            // Hides rows whose line has left the view, except the current row. Rows are never made
            // visible here, because EnsureRows does that.
            foreach (GridRow row in this.RowElements.OrderBy(row => row.Index))
            {
                if (this.ScrollRows.GetVisibleLineAtLineIndex(row.Index) == null && !row.IsCurrentRow)
                {
                    row.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Arranges the Rows.
        /// </summary>
        internal void ArrangeRows(SpreadsheetPaint paint)
        {
            // Rows are drawn from the highest index to the lowest, so a row's extra height, which
            // extends downward, is painted over the rows beneath it rather than being overdrawn by
            // them.
            foreach (GridRow row in this.RowElements.OrderByDescending(row => row.Index))
            {
                VisibleLineInfo rowLine = this.ScrollRows.GetVisibleLineAtLineIndex(row.Index);
                if (rowLine != null)
                {
                    double x = 0;
                    double y = rowLine.Origin;
                    GridColumn column = row.ColumnElements.Find(col => col.IsFloatingCell && col.IsEditing);
                    // Height example: with a line Size and ClippedSize of 20, an editing floating
                    // cell 50 high gives 20 + 50 = 70; a spanned row with RowSpanHeight 60 gives
                    // 20 + (60 - 20) = 60.
                    double height = rowLine.ClippedSize;
                    // These adjustments to height are passed on to the clip rectangle below.
                    if (column != null && column.FloatingCellSize.Height > rowLine.Size)
                        height += column.FloatingCellSize.Height;
                    if (row.IsSpannedRow && row.RowSpanHeight > 0)
                        height += row.RowSpanHeight - rowLine.Size;
                    // The clip starts at x 0 and spans the full column view width, so a row draws
                    // all of its cells inside one rectangle.
                    Rectangle clip = new Rectangle((int)x, (int)y, (int)this.ScrollColumns.ViewSize, (int)height);
                    row.Element.ArrangeItems(clip, paint);
                }
                else
                {
                    // When the current row is scrolled out of view while the selection panel hosts
                    // controls, the current cell's editor control is shrunk to 0x0 so it no longer
                    // shows at its old position.
                    if (row.IsCurrentRow && this.Grid.VisualContainer.SelectionPanel.Controls.Count > 0)
                    {
                        Control currentcell = this.Grid.CurrentCell.Column.GetCurrentCellRendererElement();
                        if (currentcell != null)
                        {
                            currentcell.Size = new Size(0, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ensures the Rows.
        /// </summary>
        internal void EnsureRows(VisibleLinesCollection visibleRows)
        {
            // Horizontal borders are ensured before any row is rebound.
            this.BordersPanel.EnsureHorizontalBorders();
            var visibleColumnIndices = this.ScrollColumns.GetVisibleLines();
            // Reset pass: every row loses IsEnsured, and dirty rows that are not being edited are
            // detached with Index -1 so the loop below rebinds them; the dirty flag is then
            // cleared.
            this.RowElements.ForEach(row => { row.IsEnsured = false; if (row.IsDirty && !row.IsEditing) { row.Index = -1; } row.IsDirty = false; });
            // Three passes cover Header, Body and Footer in that order, each bounded by
            // FindStartEndIndex. A region with no visible lines yields 0 and -1, so its inner loop
            // does not run.
            for (int j = 0; j < 3; j++)
            {
                var actualStartIndex = 0;
                var actualEndIndex = 0;
                ScrollAxisRegion region;
                if (j == 0)
                {
                    region = ScrollAxisRegion.Header;
                    FindStartEndIndex(visibleRows, region, out actualStartIndex, out actualEndIndex);
                }
                else if (j == 1)
                {
                    region = ScrollAxisRegion.Body;
                    FindStartEndIndex(visibleRows, region, out actualStartIndex, out actualEndIndex);
                }
                else
                {
                    region = ScrollAxisRegion.Footer;
                    FindStartEndIndex(visibleRows, region, out actualStartIndex, out actualEndIndex);
                }

                for (int rowIndex = actualStartIndex; rowIndex <= actualEndIndex; rowIndex++)
                {
                    // Indices inside the range that are not visible lines are skipped.
                    if (visibleRows.All(r => r.LineIndex != rowIndex))
                        continue;
                    else
                    {
                        // No row holds this index yet, so an existing row is reused before any new
                        // row is created.
                        if (this.RowElements.All(row => rowIndex != row.Index))
                        {
                            GridRow currentRow = null;
                            if (rowIndex == this.Grid.CurrentCell.RowIndex)
                            {
                                // For the current cell's row index, the current row object is
                                // preferred, so that row keeps being used for that index.
                                currentRow = this.RowElements.Find(r => r.IsCurrentRow);
                            }
                            if (currentRow == null)
                                currentRow = this.RowElements.Find(r => (r.Index < actualStartIndex || r.Index > actualEndIndex) && r.Region == region);
                            if (currentRow != null)
                            {
                                // The current row was found but the target is another index, so it
                                // is detached (only when its Index is above zero) and the search
                                // repeats, this time excluding current rows.
                                if (currentRow.IsCurrentRow)
                                {
                                    if (this.Grid.CurrentCell.RowIndex == rowIndex)
                                    {
                                        currentRow.Index = this.Grid.CurrentCell.RowIndex;
                                        currentRow.IsEnsured = true;
                                        currentRow.UpdateCells();
                                        currentRow.IsVisible = true;
                                        continue;
                                    }
                                    if (currentRow.Index > 0)
                                    {
                                        currentRow.Index = -1;
                                        currentRow.IsDirty = true;
                                        currentRow.ColumnElements.ForEach(cell => { cell.IsDirty = true; });
                                    }
                                    currentRow = this.RowElements.Find(r => ((r.Index < actualStartIndex || r.Index > actualEndIndex) && r.Region == region && !r.IsCurrentRow));
                                }
                                if (currentRow != null)
                                {
                                    currentRow.Index = rowIndex;
                                    currentRow.IsEnsured = true;
                                    currentRow.UpdateCells();
                                    currentRow.IsVisible = true;
                                    continue;
                                }
                            }
                        }
                        // A row already bound to this index and region is kept; a row with spanned
                        // cells is refreshed only once per pass, guarded by IsEnsured.
                        GridRow row = this.RowElements.Find(r => r.Index == rowIndex && r.Region == region);
                        if (row != null)
                        {
                            if (row.HaveSpannedCell && !row.IsEnsured)
                            {
                                row.UpdateCells();
                            }
                            row.IsEnsured = true;
                            row.IsVisible = true;
                        }
                        else
                        {
                            row = CreateOrRecycleRow(rowIndex, region);
                            row.IsEnsured = true;
                            row.IsVisible = true;
                            this.RowElements.Add(row);
                        }
                    }
                }
            }

            // Surplus rows are those not claimed in this pass or left detached; the current row is
            // never removed.
            var removableRows = this.RowElements.Where(row => (!row.IsEnsured || row.Index < 0) && !row.IsCurrentRow).ToList();
            foreach (var row in removableRows)
            {
                // The count is fixed before the loop. With more than 3 surplus rows, all of them
                // move to the recycle bin and leave the pool. With 3 or fewer, for example after
                // scrolling by two rows, they stay in RowElements detached with Index -1 and
                // borders dirty, ready for the next pass.
                if (removableRows.Count > 3)
                {
                    this.recycleRowElementsBin.Enqueue(new WeakReference(row, true));
                    this.RowElements.Remove(row);
                }
                else
                {
                    row.Index = -1;
                    row.ColumnElements.ForEach(col => { col.IsBordersDirty = true; });
                }
            }
        }

        /// <summary>
        /// Ensures the Columns.
        /// </summary>
        internal void EnsureColumns(VisibleLinesCollection visibleColumns)
        {
            // Vertical borders are ensured first; then each row bound to a line, meaning Index >=
            // 0, updates its own columns, while detached rows are skipped.
            this.BordersPanel.EnsureVerticalBorders();
            foreach (GridRow row in this.RowElements.Where(row => row.Index >= 0))
            {
                row.EnsureColumns();
            }
        }

        internal void FindStartEndIndex(VisibleLinesCollection visibleLines, ScrollAxisRegion region, out int startIndex, out int endIndex)
        {
            startIndex = 0;
            endIndex = -1;
            switch (region)
            {
                case ScrollAxisRegion.Header:
                    if (visibleLines.FirstBodyVisibleIndex > 0)
                    {
                        startIndex = 0;
                        endIndex = visibleLines[visibleLines.FirstBodyVisibleIndex - 1].LineIndex;
                        return;
                    }
                    break;
                case ScrollAxisRegion.Body:
                    if (visibleLines.FirstBodyVisibleIndex > 0 || visibleLines.LastBodyVisibleIndex >= 0)
                    {
                        if (visibleLines.Count > visibleLines.FirstBodyVisibleIndex)
                        {
                            startIndex = visibleLines[visibleLines.FirstBodyVisibleIndex].LineIndex;
                            endIndex = visibleLines[visibleLines.LastBodyVisibleIndex].LineIndex;
                            return;
                        }
                    }
                    break;
                case ScrollAxisRegion.Footer:
                    if (visibleLines.FirstFooterVisibleIndex < visibleLines.Count)
                    {
                        startIndex = visibleLines[visibleLines.FirstFooterVisibleIndex].LineIndex;
                        endIndex = visibleLines[visibleLines.Count - 1].LineIndex;
                    }
                    break;
            }
        }

        internal void InvalidateRowElements(GridRangeInfo range)
        {

        }

        internal void InvalidateRowElements()
        {

        }

        internal void RefreshRows(GridRangeInfo range)
        {
            // Rows between Top and Bottom are flagged dirty, along with their cells between Left
            // and Right; on the next EnsureRows the dirty rows that are not being edited are
            // detached and rebound.
            RowElements.ForEach(row => {
                if (row.Index < range.Top || row.Index > range.Bottom)
                    return;
                row.IsDirty = true;
                row.ColumnElements.ForEach(col => { if (col.ColumnIndex >= range.Left && col.ColumnIndex <= range.Right) { col.IsDirty = true; } });
            });
        }

        /// <summary>
        /// Flags every row and cell dirty, so the next EnsureRows detaches and rebinds every row
        /// that is not being edited.
        /// </summary>
        internal void RefreshAllRows()
        {
            RowElements.ForEach(row =>
            {

                row.IsDirty = true;
                row.ColumnElements.ForEach(col => { col.IsDirty = true; });
            });
        }

        /// <summary>
        /// Called when [scroll columns changed].
        /// </summary>
        protected override void OnScrollColumns_Changed(object sender, ScrollChangedEventArgs e)
        {
            // Only reacts when column lines are visible; the flag makes the next measure run
            // EnsureColumns as well.
            if (this.ScrollColumns.GetVisibleLines().Count > 0)
            {
                NeedToRefreshColumn = true;
                InvalidateMeasureInfo();
            }
        }

        /// <summary>
        /// Invalidates the measure info and repaints the container.
        /// </summary>
        public override void InvalidateMeasureInfo()
        {
            // The selection panel is a separate child control, and Control.Invalidate() without
            // arguments does not repaint children, so it is invalidated explicitly.
            base.InvalidateMeasureInfo();
            this.Invalidate();
            this.SelectionPanel.Invalidate();
        }

        public System.Drawing.Rectangle RangeToRect(ScrollAxisRegion rowRegion, ScrollAxisRegion columnRegion, RowColumnIndex rowcolumn, bool allowEstimatesForOutOfViewRows, bool allowEstimatesForOutOfViewColumns)
        {
            // An empty RowColumnIndex gives Rectangle.Empty; otherwise the cell is treated as a
            // one-cell range.
            if (!rowcolumn.IsEmpty)
            {
                return RangeToRect(rowRegion, columnRegion,
                    GridRangeInfo.Cell(rowcolumn.RowIndex, rowcolumn.ColumnIndex),
                    allowEstimatesForOutOfViewRows,
                    allowEstimatesForOutOfViewColumns);
            }
            return Rectangle.Empty;
        }

        public System.Drawing.Rectangle RangeToRect(ScrollAxisRegion rowRegion, ScrollAxisRegion columnRegion, GridRangeInfo range, bool allowEstimatesForOutOfViewRows, bool allowEstimatesForOutOfViewColumns)
        {
            if (range.IsEmpty) return Rectangle.Empty;
            // Each axis converts its line range into a pixel span. If either span is empty the
            // result is Rectangle.Empty, and the double values are truncated by the int casts, so
            // a start of 10.7 becomes 10.
            DoubleSpan rows = this.ScrollRows.RangeToPoints(rowRegion, range.Top, range.Bottom, allowEstimatesForOutOfViewRows);
            DoubleSpan cols = this.ScrollColumns.RangeToPoints(columnRegion, range.Left, range.Right, allowEstimatesForOutOfViewColumns);
            if (rows.IsEmpty || cols.IsEmpty) return Rectangle.Empty;
            return new System.Drawing.Rectangle((int)cols.Start, (int)rows.Start, (int)cols.Length, (int)rows.Length);
        }

        /// <summary>
        /// Returns the on-screen area that the given row and column regions occupy, or
        /// Rectangle.Empty when either region has no visible span.
        /// </summary>
        public System.Drawing.Rectangle GetClipRect(ScrollAxisRegion rowRegion, ScrollAxisRegion columnRegion)
        {
            DoubleSpan rows = this.ScrollRows.GetClipPoints(rowRegion, false);
            DoubleSpan cols = this.ScrollColumns.GetClipPoints(columnRegion, false);
            if (rows.IsEmpty || cols.IsEmpty) return Rectangle.Empty;
            return new System.Drawing.Rectangle((int)cols.Start, (int)rows.Start, (int)cols.Length, (int)rows.Length);
        }
       
        #endregion

        protected virtual void MeasureChildPanels(Size availableSize)
        {
            // With no rows or no columns nothing is generated, but the size is still recorded
            // below.
            if(Grid.RowCount > 0 && Grid.ColumnCount > 0)
            {
                PreGenerateItems();
                // Columns are ensured only on a real resize, where the previous size is not Empty
                // and differs (for example 800x600 to 900x600), or after a column scroll; the very
                // first measure ensures rows only.
                if ((!PreviousAvailableSize.IsEmpty && PreviousAvailableSize != availableSize) || NeedToRefreshColumn)
                {
                    EnsureItems(true);
                    NeedToRefreshColumn = false;
                }
                else
                {
                    EnsureItems(false);
                }
            }
            PreviousAvailableSize = availableSize;
        }

        protected virtual void ArrangeChildPanels(Rectangle rect)
        {

        }

        #region Protected

        /// <summary>
        /// A virtual factory so derived containers can supply their own panel; it runs during
        /// construction through InitializeChildPanels.
        /// </summary>
        protected virtual SelectionPanel CreateSelectionPanel()
        {
            return new SelectionPanel("SelectionPanel");
        }

        protected virtual FormulaRangeSelectionPanel CreateFormulaRangeSelectionPanel()
        {
            return new FormulaRangeSelectionPanel();
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// Gesture messages go to the TouchController, and every message, gesture or not, is then
        /// passed to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_GESTURENOTIFY:
                    {
                        Grid.TouchController.OnGestureNotify(ref m); break;
                    }
                case WM_GESTURE:
                    {
                        Grid.TouchController.OnGesture(ref m); break;
                    }
            }
            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Order matters: the clip bounds are stored first, then the pool is measured against
            // ClientSize so the rows match the scroll state before drawing. Rows are drawn, then
            // frozen lines, then borders on top, and finally the wrapper is disposed.
            VisibleClipBounds = e.Graphics.VisibleClipBounds;
            SpreadsheetPaint paint = new SpreadsheetPaint(e.Graphics);
            this.SpreadsheetPaint = paint;
            MeasureOverride(ClientSize);
            ArrangeRows(paint);
            ArrangeFrozenLines(paint);
            BordersPanel.RenderVerticalBorders(paint);
            BordersPanel.RenderHorizontalBorders(paint);
            paint.Dispose();
            paint = null;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // When both resize modes are allowed, the double-click goes to both controllers in
            // turn.
            if (Grid.AllowColumnResize)
            {
                Grid.ColumnResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.DoubleTapped, e));
            }
            if (Grid.AllowRowResize)
            {
                Grid.RowResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.DoubleTapped, e));
            }
            base.OnMouseDoubleClick(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Grid.AllowColumnResize)
            {
                Grid.ColumnResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Pressed, e));
            }
            if (Grid.AllowRowResize)
            {
                Grid.RowResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Pressed, e));
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Resolves the cell under the pointer; the comment and tooltip calls differ only in
            // their bool flag, and both can fire for the same move.
            if (Grid.CommentTooltipService != null)
            {
                var rowColumnIndex = Grid.PointToCellRowColumnIndex(e.Location);
                var gridColumn = SelectionHelper.GetGridColumn(Grid, rowColumnIndex);
                if (gridColumn != null)
                {
                    var cellRect = Grid.GetCellRect(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
                    if (Grid.ShowComment)
                        Grid.CommentTooltipService.PointerMoved(e, gridColumn, true, e.Location, cellRect);

                    if (Grid.ShowTooltip)
                        Grid.CommentTooltipService.PointerMoved(e, gridColumn, false, e.Location, cellRect);
                }
            }
            // CanAllowRowResize chooses which resizer gets the move. If column resize is allowed
            // and the flag is false, the column controller receives it; otherwise the flag is set
            // to true. The row controller then receives the move when it is allowed and the flag
            // is true; otherwise the flag is reset to false.
            if (Grid.AllowColumnResize && !Grid.RowResizingController.CanAllowRowResize)
            {
                Grid.ColumnResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Move, e));
            }
            else
            {
                Grid.RowResizingController.CanAllowRowResize = true;
            }
            if (Grid.AllowRowResize && Grid.RowResizingController.CanAllowRowResize)
            {
                Grid.RowResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Move, e));
            }
            else
            {
                Grid.RowResizingController.CanAllowRowResize = false;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            Grid.AutoScroller.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Entered, e));
            base.OnMouseEnter(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The two conditions need opposite values of CanAllowRowResize, so at most one
            // controller receives the release, and only one that holds a DragLine.
            if (Grid.AllowColumnResize && Grid.ColumnResizingController.DragLine != null && !Grid.RowResizingController.CanAllowRowResize)
            {
                Grid.ColumnResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Released, e));
            }
            if (Grid.AllowRowResize && Grid.RowResizingController.DragLine != null && Grid.RowResizingController.CanAllowRowResize)
            {
                Grid.RowResizingController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Released, e));
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // The cursor is restored on leave unless a resize is in progress, so a resize cursor
            // stays while dragging outside the container.
            if (this.Cursor != Cursors.Arrow && !Grid.IsInResizing)
            {
                this.Cursor = Cursors.Arrow;
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Measures the content of the panel.
        /// </summary>
        /// <param name="availableSize">The size that is available to the panel.Its value is infinity both width and height, VisualContainer is in the Auto mode.
        /// With explicit sizing, it's practically equal to the actual size available to the control, because view box size is already defined.</param>
        /// <returns>
        /// The desired size.
        /// </returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // With no grid, for example after Dispose has cleared it, measuring yields Size.Empty.
            if (this.Grid == null)
                return Size.Empty;

            // The base result replaces availableSize and is both passed to MeasureChildPanels and
            // returned.
            availableSize = base.MeasureOverride(availableSize);
            RowScrollLineIndex = ScrollRows.ScrollLineIndex;
            RowLastBodyVisibleIndex = ScrollRows.LastBodyVisibleLineIndex;
            ColScrollLineIndex = ScrollColumns.ScrollLineIndex;
            ColLastBodyVisibleIndex = ScrollColumns.LastBodyVisibleLineIndex;

            MeasureChildPanels(availableSize);
            return availableSize;
        }
        #endregion

        public override void UpdateAxis(Size availableSize)
        {
            base.UpdateAxis(availableSize);
            // The selection panel is kept the same size as the new available area.
            this.SelectionPanel.Size = availableSize;
        }

        internal void RaiseMouseUp(MouseEventArgs args)
        {
            // This method and the next two let other grid code push synthesized mouse events
            // through the same handlers as real input.
            this.OnMouseUp(args);
        }

        internal void RaiseMouseDown(MouseEventArgs args)
        {
            this.OnMouseDown(args);
        }

        internal void RaiseMouseMove(MouseEventArgs args)
        {
            this.OnMouseMove(args);
        }

        /// <summary>
        /// Refreshed from the Graphics at the start of every paint and hidden from designer
        /// serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal RectangleF VisibleClipBounds { get; set; }
        /// <summary>
        /// Dispose the visual contiainer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Base cleanup runs first. Pooled rows are then disposed and the recycle queue is
            // emptied. Clearing Grid makes any later MeasureOverride return Size.Empty.
            base.Dispose(disposing);
            if (RowElements != null)
            {
                RowElements.ForEach(row => row.Dispose());
                RowElements.Clear();
                RowElements = null;
            }
            if (recycleRowElementsBin != null)
            {
                recycleRowElementsBin.Clear();
                recycleRowElementsBin = null;
            }
            if (BordersPanel != null)
            {
                BordersPanel.Dispose();
            }
            if (SelectionPanel != null)
            {
                SelectionPanel.Dispose();
            }
            Grid = null;
        }
    }
}
