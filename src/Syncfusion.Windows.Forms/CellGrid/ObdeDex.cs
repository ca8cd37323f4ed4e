/*
 * Builds a scrolling cell grid from two LineSizeCollection instances for row heights and column
 * widths, a VisualContainer that lays out and paints the cells, and helper parts for selection,
 * resizing, auto-scrolling, touch and comment tooltips, each created in the constructor and given
 * this control. Changes to line counts, frozen counts and sizes go to the container's row and
 * column scroll axes, which are then marked dirty and measured again. A change of either axis's
 * scroll value triggers a repaint, and the axis range is copied onto the Windows Forms scroll
 * bars; a drag of a bar writes its new position back into the axis, and isUpdatingScrollBars stops
 * the two from feeding each other. Cell events go out through virtual Raise methods, and the
 * cancellable ones return true when no handler cancelled. Keys reach the selection controller or
 * the current cell, and Enter and Tab pressed during an edit are taken as dialog keys so they end
 * the edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// The cell grid: rows and columns of cells shown in a scrolling <see cref="VisualContainer"/>,
    /// with header and frozen lines, covered (merged) cells, a current cell that can be edited,
    /// selected ranges, and resizing of rows and columns with the mouse.
    /// </summary>
    [ToolboxItem(false)]
    public class ObdeDex : UserControl
    {
        #region Fields

        /// <summary>
        /// Row sizes, with a default of 20 per row; RowCount reads and writes this collection's
        /// LineCount, so it is the only record of how many rows the grid has.
        /// </summary>
        private readonly LineSizeCollection rowHeights;
        /// <summary>
        /// Column sizes, with a default of 64 per column; ColumnCount reads and writes this
        /// collection's LineCount in the same way.
        /// </summary>
        private readonly LineSizeCollection columnWidths;
        /// <summary>
        /// Merged blocks; GetCellRect looks a cell up here, so any cell inside a block is given the
        /// rectangle of the whole block.
        /// </summary>
        private readonly CoveredCellInfoCollection coveredCells = new CoveredCellInfoCollection();
        /// <summary>
        /// The single selection list of the grid; the SelectedRanges setter copies into this object
        /// and never replaces it, so a reference a caller obtained earlier stays current.
        /// </summary>
        private readonly GridRangeInfoList selectedRanges = new GridRangeInfoList();
        private VisualContainer visualContainer;
        private VScrollBar verticalScrollBar;
        private HScrollBar horizontalScrollBar;
        private GridCurrentCell currentCell;
        private ISelectionController selectionController;
        private GridColumnResizingController columnResizingController;
        private GridRowResizingController rowResizingController;
        private GridAutoScroller autoScroller;
        private GridTouchController touchController;
        private GridCommentTooltipService commentTooltipService;
        private FormulaEngine formulaEngine;
        /// <summary>
        /// Header and frozen counts all start at 1: one header row and one header column, and these
        /// are also the only frozen lines. The frozen setters keep each frozen count at or above
        /// its header count.
        /// </summary>
        private int headerRows = 1;
        private int headerColumns = 1;
        private int frozenRows = 1;
        private int frozenColumns = 1;
        /// <summary>
        /// Stored as is, with 1 meaning 100 percent; the ZoomFactor setter does nothing beyond
        /// storing it.
        /// </summary>
        private double zoomFactor = 1d;
        /// <summary>
        /// True only while UpdateScrollBars copies axis values onto the bars, so the Scroll
        /// handlers do not write those same values back into the axes.
        /// </summary>
        private bool isUpdatingScrollBars;

        #endregion

        #region Constructor

        public ObdeDex()
        {
            // Selectable lets the control take the focus, and ContainerControl makes it a
            // container-like control for its child controls, which are the cell container and the
            // two scroll bars.
            this.SetStyle(ControlStyles.Selectable | ControlStyles.ContainerControl, true);
            rowHeights = new LineSizeCollection { DefaultLineSize = 20 };
            columnWidths = new LineSizeCollection { DefaultLineSize = 64 };
            ShowGridLines = true;
            GridLineColor = new SolidBrush(Color.FromArgb(212, 212, 212));
            SelectionBorderBrush = new SolidBrush(Color.FromArgb(33, 115, 70));
            // The four-argument FromArgb gives the selection fill an alpha of 60 out of 255, so
            // the cells under a selection stay visible.
            SelectionBrush = new SolidBrush(Color.FromArgb(60, 160, 160, 160));
            AllowEditing = true;
            AllowSelection = true;
            AllowRowResize = true;
            AllowColumnResize = true;
            AllowFloatingCell = true;
            AllowFloatingCellInEdit = true;
            AllowEditorsContextMenu = true;
            ShowComment = true;
            ShowTooltip = true;
            EditorSelectionBehavior = EditorSelectionBehavior.Default;

            // The helper parts are built before the cell container exists, so their constructors
            // run before ScrollRows or ScrollColumns can be read.
            columnResizingController = new GridColumnResizingController(this);
            rowResizingController = new GridRowResizingController(this);
            autoScroller = new GridAutoScroller(this);
            touchController = new GridTouchController(this);
            commentTooltipService = new GridCommentTooltipService(this);

            verticalScrollBar = new VScrollBar { Dock = DockStyle.Right };
            horizontalScrollBar = new HScrollBar { Dock = DockStyle.Bottom };
            // A scroll made by the user sets the value of the matching axis's ScrollInfo. The
            // ValueChanged handler attached further down then repaints the grid. The guard drops
            // Scroll events that occur while UpdateScrollBars is setting the bar values.
            verticalScrollBar.Scroll += (s, e) => { if (!isUpdatingScrollBars) ScrollRows.ScrollBar.Value = e.NewValue; };
            horizontalScrollBar.Scroll += (s, e) => { if (!isUpdatingScrollBars) ScrollColumns.ScrollBar.Value = e.NewValue; };

            // The container has to exist before the ValueChanged handlers are attached below,
            // because ScrollRows and ScrollColumns read it. The current cell and the selection
            // controller are created after it, through the virtual factories.
            visualContainer = CreateVisualContainer();
            visualContainer.Dock = DockStyle.Fill;
            currentCell = CreateCurrentCell();
            selectionController = CreateSelectionController();

            // Whatever changes an axis value, whether a bar, a key or ScrollInView, ends in
            // OnScrollBarValueChanged, which refreshes the bars and repaints.
            ScrollRows.ScrollBar.ValueChanged += OnScrollBarValueChanged;
            ScrollColumns.ScrollBar.ValueChanged += OnScrollBarValueChanged;

            // The container is docked with Fill, so it takes the space the bottom and right scroll
            // bars leave free.
            this.Controls.Add(visualContainer);
            this.Controls.Add(verticalScrollBar);
            this.Controls.Add(horizontalScrollBar);
        }

        #endregion

        #region Factories

        /// <summary>
        /// Creates the area that shows the cells.
        /// </summary>
        protected virtual VisualContainer CreateVisualContainer()
        {
            // Each factory passes this grid to the part it creates, so that part can reach the
            // grid's sizes, cells and Raise methods.
            return new VisualContainer(this);
        }

        /// <summary>
        /// Creates the current cell.
        /// </summary>
        protected virtual GridCurrentCell CreateCurrentCell()
        {
            return new GridCurrentCell(this);
        }

        /// <summary>
        /// Creates the controller that turns mouse and keys into selections.
        /// </summary>
        protected virtual ISelectionController CreateSelectionController()
        {
            return new GridSelectionController(this);
        }

        /// <summary>
        /// Creates the element of one cell of a row.
        /// </summary>
        protected internal virtual GridColumn CreateColumn()
        {
            return new GridColumn(this);
        }

        #endregion

        #region Events

        /// <summary>
        /// Inside this class each event is raised by one matching virtual Raise method, or by
        /// OnCellRequestNavigate; a subclass can override those methods to add behavior before or
        /// after the handlers.
        /// </summary>
        public event CurrentCellActivatingEventHandler CurrentCellActivating;

        public event CurrentCellActivatedEventHandler CurrentCellActivated;

        public event CurrentCellBeginEditEventHandler CurrentCellBeginEdit;

        public event CurrentCellEndEditEventHandler CurrentCellEndEdit;

        public event CurrentCellValidatingEventHandler CurrentCellValidating;

        public event CurrentCellValidatedEventHandler CurrentCellValidated;

        public event CurrentCellValueChangedEventhandler CurrentCellValueChanged;

        public event SelectionChangingEventHandler SelectionChanging;

        public event SelectionChangedEventHandler SelectionChanged;

        public event GridCellClickEventHandler CellClick;

        public event CellRequestNavigateEventHandler CellRequestNavigate;

        public event CellContextMenuOpeningEventHandler CellContextMenuOpening;

        public event CellTooltipOpeningEventHandler CellToolTipOpening;

        public event CellCommentOpeningEventHandler CellCommentOpening;

        public event ResizingColumnsEventHandler ResizingColumns;

        public event ResizingRowsEventHandler ResizingRows;

        /// <summary>
        /// Returns !e.Cancel, so true means go ahead. If no handler is attached the args come back
        /// unchanged, and the result depends only on the Cancel value the caller set when it
        /// created them.
        /// </summary>
        protected internal virtual bool RaiseCurrentCellActivating(CurrentCellActivatingEventArgs e)
        {
            if (CurrentCellActivating != null)
                CurrentCellActivating(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// The void raisers are notifications with no Cancel to read; the caller keeps going
        /// whatever the handlers do.
        /// </summary>
        protected internal virtual void RaiseCurrentCellActivated(CurrentCellActivatedEventArgs e)
        {
            if (CurrentCellActivated != null)
                CurrentCellActivated(this, e);
        }

        /// <summary>
        /// Returns false when a handler set Cancel, which tells the caller not to start the edit.
        /// </summary>
        protected internal virtual bool RaiseCurrentCellBeginEdit(CurrentCellBeginEditEventArgs e)
        {
            if (CurrentCellBeginEdit != null)
                CurrentCellBeginEdit(this, e);
            return !e.Cancel;
        }

        protected internal virtual void RaiseCurrentCellEndEdit(CurrentCellEndEditEventArgs e)
        {
            if (CurrentCellEndEdit != null)
                CurrentCellEndEdit(this, e);
        }

        /// <summary>
        /// Returns false when a handler set Cancel on the validating args; the caller decides what
        /// a rejected value leads to.
        /// </summary>
        protected internal virtual bool RaiseCurrentCellValidating(CurrentCellValidatingEventArgs e)
        {
            if (CurrentCellValidating != null)
                CurrentCellValidating(this, e);
            return !e.Cancel;
        }

        protected internal virtual void RaiseCurrentCellValidated(CurrentCellValidatedEventArgs e)
        {
            if (CurrentCellValidated != null)
                CurrentCellValidated(this, e);
        }

        protected internal virtual void RaiseCurrentCellValueChanged(CurrentCellValueChangedEventArgs e)
        {
            if (CurrentCellValueChanged != null)
                CurrentCellValueChanged(this, e);
        }

        /// <summary>
        /// Returns false when a handler set Cancel, so the caller can leave the selection as it is.
        /// </summary>
        protected internal virtual bool RaiseSelectionChanging(SelectionChangingEventArgs e)
        {
            if (SelectionChanging != null)
                SelectionChanging(this, e);
            return !e.Cancel;
        }

        protected internal virtual void RaiseSelectionChanged(SelectionChangedEventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        /// <summary>
        /// Returns false when a handler set Cancel on the click.
        /// </summary>
        protected internal virtual bool RaiseCellClick(GridCellClickEventArgs e)
        {
            if (CellClick != null)
                CellClick(this, e);
            return !e.Cancel;
        }

        protected internal virtual void RaiseCellContextMenuOpening(CellContextMenuOpeningEventArgs e)
        {
            if (CellContextMenuOpening != null)
                CellContextMenuOpening(this, e);
        }

        /// <summary>
        /// Returns false when a handler set Cancel, so the caller can skip showing the tooltip.
        /// </summary>
        protected internal virtual bool RaiseCellToolTipOpening(CellTooltipOpeningEventArgs e)
        {
            if (CellToolTipOpening != null)
                CellToolTipOpening(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// Returns false when a handler set Cancel, so the caller can skip showing the comment.
        /// </summary>
        protected internal virtual bool RaiseCellCommentOpening(CellCommentOpeningEventArgs e)
        {
            if (CellCommentOpening != null)
                CellCommentOpening(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// Returns false when a handler set Cancel on the resize.
        /// </summary>
        protected internal virtual bool RaiseResizingColumns(ResizingColumnsEventArgs e)
        {
            if (ResizingColumns != null)
                ResizingColumns(this, e);
            return !e.Cancel;
        }

        protected internal virtual bool RaiseResizingRows(ResizingRowsEventArgs e)
        {
            if (ResizingRows != null)
                ResizingRows(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// Makes the elements of the cells in view now, as the next paint would (so a cell just
        /// scrolled into view has its element for editing).
        /// </summary>
        internal void EnsureCellElements()
        {
            VisualContainer container = VisualContainer;
            // Returns without doing anything when the container has no window handle, since
            // CreateGraphics needs one, or when its client area has no width or height, since
            // measuring an empty area makes no elements.
            if (container == null || !container.IsHandleCreated || container.ClientSize.Width <= 0 || container.ClientSize.Height <= 0)
                return;
            using (Graphics graphics = container.CreateGraphics())
            {
                // MeasureNow runs with a paint object built on a new Graphics of the container,
                // swapped in for the one the container already holds.
                Syncfusion.Windows.Forms.Spreadsheet.Helpers.SpreadsheetPaint paint = new Syncfusion.Windows.Forms.Spreadsheet.Helpers.SpreadsheetPaint(graphics);
                Syncfusion.Windows.Forms.Spreadsheet.Helpers.SpreadsheetPaint previous = container.SpreadsheetPaint;
                container.SpreadsheetPaint = paint;
                try
                {
                    container.MeasureNow(container.ClientSize);
                }
                finally
                {
                    // The finally block restores the previous paint object and disposes the
                    // temporary one even if measuring throws, so the container is not left holding
                    // a disposed paint object.
                    container.SpreadsheetPaint = previous;
                    paint.Dispose();
                }
            }
        }

        /// <summary>
        /// The element of a cell in view, or null when the cell is not in view.
        /// </summary>
        public GridColumn GetGridColumn(RowColumnIndex rowColumnIndex)
        {
            return SelectionHelper.GetGridColumn(this, rowColumnIndex);
        }

        /// <summary>
        /// Raises <see cref="CellRequestNavigate"/> for a hyperlink or reference that asks to move.
        /// </summary>
        public virtual bool OnCellRequestNavigate(CellRequestNavigateEventArgs e)
        {
            if (CellRequestNavigate != null)
                CellRequestNavigate(this, e);
            // Returns Handled and not a Cancel result: true means a handler dealt with the
            // navigation.
            return e.Handled;
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VisualContainer VisualContainer
        {
            get { return visualContainer; }
        }

        [Browsable(false)]
        public ScrollAxisBase ScrollRows
        {
            // Both axis properties read through the container, so they work only once the
            // constructor has created it.
            get { return visualContainer.ScrollRows; }
        }

        [Browsable(false)]
        public ScrollAxisBase ScrollColumns
        {
            get { return visualContainer.ScrollColumns; }
        }

        /// <summary>
        /// Gets the heights of the rows.
        /// </summary>
        [Browsable(false)]
        public LineSizeCollection RowHeights
        {
            get { return rowHeights; }
        }

        /// <summary>
        /// Gets the widths of the columns.
        /// </summary>
        [Browsable(false)]
        public LineSizeCollection ColumnWidths
        {
            get { return columnWidths; }
        }

        /// <summary>
        /// Gets or sets the number of rows, the header rows included.
        /// </summary>
        public int RowCount
        {
            get
            {
                return rowHeights.LineCount;
            }
            set
            {
                // The guard compares against the raw value before clamping, and a negative value
                // is stored as 0. Example: setting -5 on a grid of 10 rows stores 0 and runs the
                // refresh.
                if (rowHeights.LineCount != value)
                {
                    rowHeights.LineCount = Math.Max(0, value);
                    OnLineCountChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of columns, the header columns included.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return columnWidths.LineCount;
            }
            set
            {
                if (columnWidths.LineCount != value)
                {
                    columnWidths.LineCount = Math.Max(0, value);
                    // Only the column count sets this container flag; changing the row count does
                    // not.
                    visualContainer.NeedToRefreshColumn = true;
                    OnLineCountChanged();
                }
            }
        }

        private void OnLineCountChanged()
        {
            // The axes recompute their scroll ranges first, then are marked dirty and the layout
            // is invalidated, and last the Windows Forms bars copy the ranges just recomputed.
            ScrollRows.UpdateScrollBar();
            ScrollColumns.UpdateScrollBar();
            ScrollRows.MarkDirty();
            ScrollColumns.MarkDirty();
            visualContainer.InvalidateMeasureInfo();
            UpdateScrollBars();
        }

        public int HeaderRows
        {
            get { return headerRows; }
            // Raising the header count also raises the frozen count through FrozenRows, so header
            // rows stay frozen. Example: with FrozenRows 1, setting HeaderRows to 3 gives
            // FrozenRows 3. Lowering the header count leaves FrozenRows as it is.
            set { headerRows = value; if (frozenRows < value) FrozenRows = value; }
        }

        public int HeaderColumns
        {
            get { return headerColumns; }
            // Same rule for columns: a header count above FrozenColumns pulls FrozenColumns up to
            // it, and a lower one changes nothing else.
            set { headerColumns = value; if (frozenColumns < value) FrozenColumns = value; }
        }

        /// <summary>
        /// Gets or sets the number of rows kept in view at the top (header rows included).
        /// </summary>
        public int FrozenRows
        {
            get
            {
                return frozenRows;
            }
            set
            {
                // Clamped to at least the header count: with 2 header rows, setting 0 gives 2. The
                // axis's HeaderLineCount is the frozen count, so GetRegion puts frozen body rows
                // in the Header region too.
                frozenRows = Math.Max(value, headerRows);
                ScrollRows.HeaderLineCount = frozenRows;
                visualContainer.InvalidateMeasureInfo();
                UpdateScrollBars();
            }
        }

        /// <summary>
        /// Gets or sets the number of columns kept in view at the left (header columns included).
        /// </summary>
        public int FrozenColumns
        {
            get
            {
                return frozenColumns;
            }
            set
            {
                // Clamped to at least the header count, and written into the column axis as its
                // header lines, just as for rows.
                frozenColumns = Math.Max(value, headerColumns);
                ScrollColumns.HeaderLineCount = frozenColumns;
                visualContainer.InvalidateMeasureInfo();
                UpdateScrollBars();
            }
        }

        public double DefaultRowHeight
        {
            get { return rowHeights.DefaultLineSize; }
            // Only the collection's default is changed; nothing here asks for a new layout or a
            // repaint.
            set { rowHeights.DefaultLineSize = value; }
        }

        public double DefaultColumnWidth
        {
            get { return columnWidths.DefaultLineSize; }
            set { columnWidths.DefaultLineSize = value; }
        }

        /// <summary>
        /// Gets or sets the zoom of the grid (1 is 100 percent).
        /// </summary>
        public virtual double ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }

        [Browsable(false)]
        public CoveredCellInfoCollection CoveredCells
        {
            get { return coveredCells; }
        }

        [Browsable(false)]
        public GridCurrentCell CurrentCell
        {
            get { return currentCell; }
        }

        [Browsable(false)]
        public GridRangeInfoList SelectedRanges
        {
            get { return selectedRanges; }
            set
            {
                // If the grid's own list were assigned, it would be cleared before it was copied,
                // so that case returns first.
                if (ReferenceEquals(value, selectedRanges))
                    return;
                // A null value empties the selection. Otherwise the ranges are copied in, and the
                // active range carries over only when it is not empty; an empty one leaves
                // ActiveRange as Clear and AddRange left it.
                GridRangeInfo active = value == null ? null : value.ActiveRange;
                List<GridRangeInfo> ranges = value == null ? new List<GridRangeInfo>() : new List<GridRangeInfo>(value);
                selectedRanges.Clear();
                selectedRanges.AddRange(ranges);
                if (active != null && !active.IsEmpty)
                    selectedRanges.ActiveRange = active;
            }
        }

        [Browsable(false)]
        public ISelectionController SelectionController
        {
            get { return selectionController; }
            // Replacing the controller changes where ProcessKeyDown and ProcessDialogKey send
            // keys; a null controller makes both skip it.
            set { selectionController = value; }
        }

        public GridColumnResizingController ColumnResizingController
        {
            get { return columnResizingController; }
        }

        public GridRowResizingController RowResizingController
        {
            get { return rowResizingController; }
        }

        public GridAutoScroller AutoScroller
        {
            get { return autoScroller; }
        }

        public GridTouchController TouchController
        {
            get { return touchController; }
        }

        public GridCommentTooltipService CommentTooltipService
        {
            get { return commentTooltipService; }
        }

        /// <summary>
        /// Gets or sets the formula engine that computes the formulas of the grid.
        /// </summary>
        [Browsable(false)]
        public FormulaEngine FormulaEngine
        {
            get { return formulaEngine; }
            set { formulaEngine = value; }
        }

        public bool ShowGridLines { get; set; }

        public Brush GridLineColor { get; set; }

        public Brush SelectionBorderBrush { get; set; }

        public Brush SelectionBrush { get; set; }

        public bool AllowEditing { get; set; }

        public bool AllowSelection { get; set; }

        public bool AllowRowResize { get; set; }

        public bool AllowColumnResize { get; set; }

        public bool AllowHiddenRowResize { get; set; }

        public bool AllowHiddenColumnResize { get; set; }

        public bool AllowFloatingCell { get; set; }

        public bool AllowFloatingCellInEdit { get; set; }

        public bool AllowEditorsContextMenu { get; set; }

        public bool AllowExcelLikeKeyNavigation { get; set; }

        public bool ShowComment { get; set; }

        public bool ShowTooltip { get; set; }

        public EditorSelectionBehavior EditorSelectionBehavior { get; set; }

        public ContextMenuStrip CellContextMenu { get; set; }

        /// <summary>
        /// Whether a row or column is being resized with the mouse.
        /// </summary>
        [Browsable(false)]
        public bool IsInResizing
        {
            // A non-null DragLine on either resizing controller means a drag is in progress.
            get { return columnResizingController.DragLine != null || rowResizingController.DragLine != null; }
        }

        #endregion

        #region Points and rectangles

        /// <summary>
        /// The cell under the point (in the coordinates of the grid), or <see cref="RowColumnIndex.Empty"/>.
        /// </summary>
        public RowColumnIndex PointToCellRowColumnIndex(Point point)
        {
            return PointToCellRowColumnIndex(point, false);
        }

        /// <summary>
        /// The cell under the point; with allowOutSideLines a point past the first or last line
        /// gives the nearest cell.
        /// </summary>
        public RowColumnIndex PointToCellRowColumnIndex(Point point, bool allowOutSideLines)
        {
            // When either axis finds no line at the point, the result is Empty; allowOutSideLines
            // controls whether a point beyond the lines still finds one.
            VisibleLineInfo row = ScrollRows.GetVisibleLineAtPoint(point.Y, allowOutSideLines, false);
            VisibleLineInfo column = ScrollColumns.GetVisibleLineAtPoint(point.X, allowOutSideLines, false);
            if (row == null || column == null)
                return RowColumnIndex.Empty;
            return new RowColumnIndex(row.LineIndex, column.LineIndex);
        }

        /// <summary>
        /// The cell under the point; a point outside the cells gives the nearest body cell.
        /// </summary>
        public RowColumnIndex PointToCellRowColumnIndexOutsideCells(Point point, bool allowOutSideLines)
        {
            RowColumnIndex index = PointToCellRowColumnIndex(point, allowOutSideLines);
            if (index.IsEmpty)
                return index;
            // An Empty index passes through unchanged; any other index is clamped into the body.
            // Example: with 1 header row and 1 header column, a point over header cell (0,3) gives
            // (1,3).
            return new RowColumnIndex(Math.Max(index.RowIndex, HeaderRows), Math.Max(index.ColumnIndex, HeaderColumns));
        }

        /// <summary>
        /// The rectangle of the cell (a merged cell gives the rectangle of its whole block), in the
        /// coordinates of the grid; empty when the cell is out of view.
        /// </summary>
        public Rectangle GetCellRect(int rowIndex, int columnIndex)
        {
            // A cell inside a merged block is replaced by the block's range, so the rectangle
            // covers the whole block.
            CoveredCellInfo covered = coveredCells.GetCoveredCell(rowIndex, columnIndex);
            GridRangeInfo range = covered != null ? covered.Range : GridRangeInfo.Cell(rowIndex, columnIndex);
            // The region of the range's top row and left column decides which part of the
            // container, header, body or footer, the rectangle is measured in.
            return visualContainer.RangeToRect(GetRegion(ScrollRows, range.Top), GetRegion(ScrollColumns, range.Left), range, true, true);
        }

        /// <summary>
        /// The rectangle of the range in the coordinates of the grid.
        /// </summary>
        public Rectangle RangeToRect(GridRangeInfo range)
        {
            return visualContainer.RangeToRect(GetRegion(ScrollRows, range.Top), GetRegion(ScrollColumns, range.Left), range, true, true);
        }

        internal static ScrollAxisRegion GetRegion(ScrollAxisBase axis, int lineIndex)
        {
            if (lineIndex < axis.HeaderLineCount)
                return ScrollAxisRegion.Header;
            if (lineIndex >= axis.LineCount - axis.FooterLineCount)
                return ScrollAxisRegion.Footer;
            return ScrollAxisRegion.Body;
        }

        #endregion

        #region Sizes

        /// <summary>
        /// Sets the height of the rows from..to.
        /// </summary>
        public virtual void SetRowHeight(int from, int to, double height)
        {
            // A height of zero or less hides the rows and keeps their stored sizes. A positive
            // height unhides them first and then sets the size. Either way, all cells are
            // refreshed and measured again.
            if (height <= 0)
            {
                rowHeights.SetHidden(from, to, true);
            }
            else
            {
                rowHeights.SetHidden(from, to, false);
                rowHeights.SetRange(from, to, height);
            }
            InvalidateCells(true);
        }

        /// <summary>
        /// Sets the width of the columns from..to.
        /// </summary>
        public virtual void SetColumnWidth(int from, int to, double width)
        {
            // Same rule for columns: a width of zero or less hides them, and a positive width
            // unhides them and sets it.
            if (width <= 0)
            {
                columnWidths.SetHidden(from, to, true);
            }
            else
            {
                columnWidths.SetHidden(from, to, false);
                columnWidths.SetRange(from, to, width);
            }
            InvalidateCells(true);
        }

        #endregion

        #region Scrolling

        /// <summary>
        /// Scrolls so the cell is in view.
        /// </summary>
        public virtual void ScrollInView(RowColumnIndex rowColumnIndex)
        {
            // An Empty index scrolls nothing; otherwise each axis scrolls its own line into view
            // on its own.
            if (rowColumnIndex.IsEmpty)
                return;
            ScrollRows.ScrollInView(rowColumnIndex.RowIndex);
            ScrollColumns.ScrollInView(rowColumnIndex.ColumnIndex);
        }

        /// <summary>
        /// Attached to the ScrollInfo of both axes: it refreshes the Windows Forms bars,
        /// invalidates the layout, and repaints the container with its children.
        /// </summary>
        private void OnScrollBarValueChanged(object sender, EventArgs e)
        {
            UpdateScrollBars();
            visualContainer.InvalidateMeasureInfo();
            visualContainer.Invalidate(true);
        }

        /// <summary>
        /// Puts the range and position of the scroll axes on the scroll bars.
        /// </summary>
        public virtual void UpdateScrollBars()
        {
            // Returns until both bars exist.
            if (verticalScrollBar == null || horizontalScrollBar == null)
                return;
            // The flag stays set for the whole copy and is cleared in finally, so an exception
            // cannot leave the Scroll handlers switched off.
            isUpdatingScrollBars = true;
            try
            {
                UpdateScrollBar(verticalScrollBar, ScrollRows.ScrollBar);
                UpdateScrollBar(horizontalScrollBar, ScrollColumns.ScrollBar);
            }
            finally
            {
                isUpdatingScrollBars = false;
            }
        }

        private static void UpdateScrollBar(System.Windows.Forms.ScrollBar bar, ScrollInfo info)
        {
            // Maximum is kept between 0 and int.MaxValue - 1, LargeChange between 1 and maximum +
            // 1, and SmallChange at 1 or more.
            int maximum = (int)Math.Min(int.MaxValue - 1, Math.Max(0, info.Maximum));
            int largeChange = (int)Math.Max(1, Math.Min(maximum + 1, info.LargeChange));
            bar.Minimum = 0;
            bar.Maximum = maximum;
            bar.LargeChange = largeChange;
            bar.SmallChange = (int)Math.Max(1, info.SmallChange);
            // Value is clamped to the last position a Windows Forms bar can reach, maximum -
            // largeChange + 1. Example: Maximum 1000, LargeChange 200 and Value 950 give 801. It
            // is set last so that it fits the range just assigned.
            bar.Value = (int)Math.Max(0, Math.Min(info.Value, Math.Max(0, maximum - largeChange + 1)));
        }

        #endregion

        #region Invalidation

        /// <summary>
        /// Repaints one cell.
        /// </summary>
        public virtual void InvalidateCell(int rowIndex, int columnIndex)
        {
            // Both short overloads go through the range overload with measuring turned on.
            InvalidateCell(GridRangeInfo.Cell(rowIndex, columnIndex), true);
        }

        public void InvalidateCell(GridRangeInfo range)
        {
            InvalidateCell(range, true);
        }

        /// <summary>
        /// Marks the cells of the range as changed so they read their values again, and repaints
        /// them; with invalidateMeasure the layout is measured again too. A closed grid (the source
        /// of a copy from a workbook since replaced) has nothing to repaint.
        /// </summary>
        public virtual void InvalidateCell(GridRangeInfo range, bool invalidateMeasure)
        {
            // A null, empty or disposed case repaints nothing.
            if (range == null || range.IsEmpty || IsDisposed)
                return;
            // The range is expanded against the grid's row and column counts before the container
            // refreshes its rows.
            GridRangeInfo expanded = range.ExpandRange(0, 0, RowCount, ColumnCount);
            visualContainer.RefreshRows(expanded);
            // With invalidateMeasure the layout is computed again; without it only the container
            // is repainted.
            if (invalidateMeasure)
                visualContainer.InvalidateMeasureInfo();
            else
                visualContainer.Invalidate();
        }

        /// <summary>
        /// Marks every cell as changed and repaints the grid.
        /// </summary>
        public virtual void InvalidateCells(bool invalidateMeasure)
        {
            // Every row is refreshed, and Invalidate(true) also repaints the container's child
            // controls.
            visualContainer.RefreshAllRows();
            if (invalidateMeasure)
                visualContainer.InvalidateMeasureInfo();
            visualContainer.Invalidate(true);
        }

        public void InvalidateCells()
        {
            InvalidateCells(true);
        }

        /// <summary>
        /// Repaints the grid.
        /// </summary>
        public void InvalidateVisual()
        {
            InvalidateVisual(true);
        }

        public virtual void InvalidateVisual(bool invalidateMeasure)
        {
            if (invalidateMeasure)
                visualContainer.InvalidateMeasureInfo();
            visualContainer.Invalidate(true);
        }

        /// <summary>
        /// Repaints the grid after marking the cells of the range as changed.
        /// </summary>
        public virtual void InvalidateVisual(bool invalidateMeasure, GridRangeInfo range)
        {
            // Only a non-empty range refreshes rows; after that the repaint is the same as
            // InvalidateVisual(bool).
            if (range != null && !range.IsEmpty)
                visualContainer.RefreshRows(range.ExpandRange(0, 0, RowCount, ColumnCount));
            InvalidateVisual(invalidateMeasure);
        }

        /// <summary>
        /// Repaints the selection.
        /// </summary>
        public virtual void InvalidateSelection()
        {
            // The selection panel may not exist, so it is repainted only when present, and the
            // container is repainted in either case.
            if (visualContainer.SelectionPanel != null)
                visualContainer.SelectionPanel.Invalidate();
            visualContainer.Invalidate();
        }

        #endregion

        #region Keys and focus

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus moves on to the container, where key input is handled; the check avoids
            // focusing it again when it already has the focus.
            if (visualContainer != null && !visualContainer.Focused)
                visualContainer.Focus();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // KeyCode strips the modifiers, so Shift+Tab or Ctrl+Arrow also count. These keys
            // arrive as key events and are not used by Windows Forms to move focus or press dialog
            // buttons.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Enter and Tab typed in a cell's editor reach the grid as dialog keys (the editor keeps
        /// only the keys it takes): they end the edit and move the current cell on.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            // Only Enter or Tab with no Control or Alt, during an edit, with a selection
            // controller present; Shift is allowed. Returning true keeps the form from also acting
            // on the key.
            if ((key == Keys.Enter || key == Keys.Tab) && (keyData & (Keys.Control | Keys.Alt)) == 0 && currentCell.IsEditing && selectionController != null)
            {
                selectionController.HandleKeyDown(new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Handles a key pressed while the grid has the focus: moves the current cell or starts,
        /// ends and cancels editing.
        /// </summary>
        protected internal virtual void ProcessKeyDown(KeyEventArgs e)
        {
            // During an edit, keys the current cell says the grid should not handle are left to
            // the editor.
            if (currentCell.IsEditing && !currentCell.GridShouldHandleKey(e))
                return;
            if (selectionController != null)
                selectionController.HandleKeyDown(e);
        }

        /// <summary>
        /// Handles a typed character: starts editing the current cell with it.
        /// </summary>
        protected internal virtual void ProcessKeyPress(KeyPressEventArgs e)
        {
            // Nothing happens when the key is already handled, an edit is running, there is no
            // current cell, or the character is a control character such as Backspace or Escape;
            // so only printable characters start an edit.
            if (e.Handled || currentCell.IsEditing || !currentCell.HasCurrentCell || char.IsControl(e.KeyChar))
                return;
            // The character goes to the current cell before BeginEdit, and Handled is set so the
            // key press is not processed again.
            currentCell.ProcessCharacter(e);
            currentCell.BeginEdit(false);
            e.Handled = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The current cell is disposed and set to null, and the tooltip service is disposed.
            // The container and scroll bars are child controls, which base.Dispose disposes.
            if (disposing)
            {
                if (currentCell != null)
                {
                    currentCell.Dispose();
                    currentCell = null;
                }
                if (commentTooltipService != null)
                    commentTooltipService.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
