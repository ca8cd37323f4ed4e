/*
 * Runs a cell grid control. It owns the sizes of rows and columns, the merged (covered) cells, the
 * selected ranges and the current cell, and hands display to a VisualContainer that is made on
 * first use and placed in the template's scroll viewer. Every change to the count of rows,
 * columns, header, frozen or footer lines goes through UpdateAxisRegions, which keeps the line
 * collections and scroll axes in step and asks for a new layout. Selection changes pass through
 * ChangeSelection, which raises a cancellable Changing event and then a Changed event.
 * GridCurrentCell raises its events through the internal Raise methods, and Dispose releases the
 * helpers only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.GridCommon;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The cell grid: rows and columns of cells with header and frozen lines, merged blocks, a
    /// current cell, a selection of ranges, resizing and scrolling. It shows its cells through a
    /// <see cref="VisualContainer"/> hosted in the template part PART_ScrollViewer; the cells
    /// themselves come from <see cref="CreateGridColumn"/>, which a grid over a data source
    /// replaces with its own cells.
    /// </summary>
    public class ObdeDex : Control, IDisposable
    {
        /// <summary>
        /// Pens for single cell edges, keyed by BorderKey. Each key stands for one edge of one
        /// cell, and SetCellBorder adds or removes the entry.
        /// </summary>
        private readonly Dictionary<long, Pen> cellBorders = new Dictionary<long, Pen>();
        private VisualContainer visualContainer;
        private GridCurrentCell currentCell;
        private GridCopyPaste copyPaste;
        /// <summary>
        /// Header and frozen counts start at 1, so the first row and the first column are fixed by
        /// default. The axes use the larger value of each header and frozen pair.
        /// </summary>
        private int headerRows = 1;
        private int headerColumns = 1;
        private int frozenRows = 1;
        private int frozenColumns = 1;
        private int footerRows;
        private int footerColumns;

        public ObdeDex()
        {
            this.DefaultStyleKey = typeof(ObdeDex);
            this.IsTabStop = true;
            // 20 and 64 are the sizes of every row and column that has no size of its own.
            this.RowHeights = new LineSizeCollection { DefaultLineSize = 20 };
            this.ColumnWidths = new LineSizeCollection { DefaultLineSize = 64 };
            this.CoveredCells = new CoveredCellInfoCollection();
            this.SelectedRanges = new GridRangeInfoList();
            this.SelectionController = new GridSelectionController(this);
            this.AutoScroller = new GridAutoScroller(this);
            this.RowResizingController = new RowResizingController(this);
            this.ColumnResizingController = new ColumnResizingController(this);
            this.CopyPaste = new GridCopyPaste();
            // By default the cells are plain GridColumn objects tied to this grid. Assigning
            // another factory changes what the container is given as cells.
            this.CreateGridColumn = () => new GridColumn(this);
            this.AllowEditing = true;
            this.AllowSelection = true;
            this.AllowRowResize = true;
            this.AllowColumnResize = true;
            this.ShowGridLines = true;
            this.ShowComment = true;
            this.ShowTooltip = true;
            this.AllowFloatingCell = true;
            this.AllowEditorsContextMenu = true;
            this.EditTrigger = EditTrigger.OnDoubleTap;
            this.EditorSelectionBehavior = EditorSelectionBehavior.Default;
            this.GridLineColor = new SolidColorBrush(Colors.LightGray);
            this.SelectionBorderBrush = new SolidColorBrush(Colors.Black);
            this.SelectionBrush = new SolidColorBrush(Color.FromArgb(0x40, 0x80, 0x80, 0x80));
            this.SelectionBorderThickness = 2;
            // A typed character can start editing the current cell; OnCharacterReceived decides
            // when.
            this.CharacterReceived += (s, e) => OnCharacterReceived(e);
        }

        /// <summary>
        /// Raised by ChangeSelection before the ranges change. Setting Cancel keeps the old
        /// selection, and replacing NewRanges changes what gets stored.
        /// </summary>
        public event SelectionChangingEventHandler SelectionChanging;

        /// <summary>
        /// Raised after the selected ranges changed; RemovedItems holds the ranges before and
        /// AddedItems the ranges after.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        public event CurrentCellActivatedEventHandler CurrentCellActivated;

        public event CurrentCellValidatingEventHandler CurrentCellValidating;

        public event CurrentCellBeginEditEventHandler CurrentCellBeginEdit;

        public event CurrentCellEndEditEventHandler CurrentCellEndEdit;

        public event CurrentCellValueChangedEventhandler CurrentCellValueChanged;

        /// <summary>
        /// Raised through OnCellClick; a handler that sets Cancel stops the click.
        /// </summary>
        public event GridCellClickEventHandler CellClick;

        public event CellRequestNavigateEventHandler CellRequestNavigate;

        /// <summary>
        /// Makes the cells of the grid; the grid reuses them as lines scroll.
        /// </summary>
        public Func<GridColumn> CreateGridColumn { get; set; }

        public VisualContainer VisualContainer
        {
            get
            {
                // The container is made on first access and attached to this grid. ScrollRows,
                // ScrollColumns and every invalidate call therefore create it, even before the
                // template has placed it. A subclass can supply its own container through
                // CreateVisualContainer.
                if (visualContainer == null)
                {
                    visualContainer = CreateVisualContainer();
                    visualContainer.Attach(this);
                }

                return visualContainer;
            }
        }

        public ScrollAxisBase ScrollRows
        {
            get { return VisualContainer.ScrollRows; }
        }

        public ScrollAxisBase ScrollColumns
        {
            get { return VisualContainer.ScrollColumns; }
        }

        /// <summary>
        /// Gets or sets the engine that computes the formulas of the grid's cells.
        /// </summary>
        public FormulaEngine FormulaEngine { get; protected set; }

        public GridCurrentCell CurrentCell
        {
            // Made on first access through CreateCurrentCell, which a subclass can override.
            get { return currentCell ?? (currentCell = CreateCurrentCell()); }
        }

        public GridCopyPaste CopyPaste
        {
            get
            {
                return copyPaste;
            }

            set
            {
                copyPaste = value;
                // A new helper is pointed back to this grid. Null leaves the grid without one, and
                // Dispose then skips it.
                if (copyPaste != null)
                {
                    copyPaste.Grid = this;
                }
            }
        }

        public GridSelectionController SelectionController { get; set; }

        public GridAutoScroller AutoScroller { get; set; }

        public RowResizingController RowResizingController { get; set; }

        public ColumnResizingController ColumnResizingController { get; set; }

        public ContextMenu CellContextMenu { get; set; }

        public GridRangeInfoList SelectedRanges { get; set; }

        public CoveredCellInfoCollection CoveredCells { get; private set; }

        public LineSizeCollection RowHeights { get; private set; }

        public LineSizeCollection ColumnWidths { get; private set; }

        public int RowCount
        {
            get
            {
                return RowHeights.LineCount;
            }

            set
            {
                // A negative count is stored as 0. The header and footer lines are then applied
                // again to the new count.
                RowHeights.LineCount = Math.Max(0, value);
                UpdateAxisRegions();
            }
        }

        public int ColumnCount
        {
            get
            {
                return ColumnWidths.LineCount;
            }

            set
            {
                ColumnWidths.LineCount = Math.Max(0, value);
                UpdateAxisRegions();
            }
        }

        public int HeaderRows
        {
            get { return headerRows; }
            // Each count setter refreshes the axes at once, so setting several counts lays the
            // grid out again for each one.
            set { headerRows = value; UpdateAxisRegions(); }
        }

        public int HeaderColumns
        {
            get { return headerColumns; }
            set { headerColumns = value; UpdateAxisRegions(); }
        }

        /// <summary>
        /// The rows at the top that do not scroll, header rows included.
        /// </summary>
        public int FrozenRows
        {
            get { return frozenRows; }
            set { frozenRows = value; UpdateAxisRegions(); }
        }

        /// <summary>
        /// The columns at the left that do not scroll, header columns included.
        /// </summary>
        public int FrozenColumns
        {
            get { return frozenColumns; }
            set { frozenColumns = value; UpdateAxisRegions(); }
        }

        public int FooterRows
        {
            get { return footerRows; }
            set { footerRows = value; UpdateAxisRegions(); }
        }

        public int FooterColumns
        {
            get { return footerColumns; }
            set { footerColumns = value; UpdateAxisRegions(); }
        }

        public double DefaultRowHeight
        {
            get { return RowHeights.DefaultLineSize; }
            set { RowHeights.DefaultLineSize = value; }
        }

        public double DefaultColumnWidth
        {
            get { return ColumnWidths.DefaultLineSize; }
            set { ColumnWidths.DefaultLineSize = value; }
        }

        public bool ShowGridLines { get; set; }

        public Brush GridLineColor { get; set; }

        public double SelectionBorderThickness { get; set; }

        public Brush SelectionBorderBrush { get; set; }

        public Brush SelectionBrush { get; set; }

        public bool AllowEditing { get; set; }

        public bool AllowSelection { get; set; }

        public bool AllowRowResize { get; set; }

        public bool AllowColumnResize { get; set; }

        public bool AllowHiddenRowResize { get; set; }

        public bool AllowHiddenColumnResize { get; set; }

        public bool ShowComment { get; set; }

        public bool ShowTooltip { get; set; }

        public bool AllowFloatingCell { get; set; }

        public bool AllowFloatingCellInEdit { get; set; }

        public bool AllowExcelLikeKeyNavigation { get; set; }

        public bool AllowEditorsContextMenu { get; set; }

        public EditTrigger EditTrigger { get; set; }

        public EditorSelectionBehavior EditorSelectionBehavior { get; set; }

        public bool IsInResizing
        {
            // True while the row controller or the column controller is in resizing.
            get { return RowResizingController.IsInResizing || ColumnResizingController.IsInResizing; }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Makes a cell show its data again; with measure the view is laid out again as well.
        /// </summary>
        public void InvalidateCell(GridRangeInfo range, bool measure)
        {
            // Only the given range is marked for refresh. With measure, the container is also laid
            // out again, and the overloads without a measure flag always ask for that.
            VisualContainer.InvalidateCells(range);
            if (measure)
            {
                VisualContainer.InvalidateMeasure();
            }
        }

        public void InvalidateCell(GridRangeInfo range)
        {
            InvalidateCell(range, true);
        }

        public void InvalidateCell(int rowIndex, int columnIndex)
        {
            InvalidateCell(GridRangeInfo.Cell(rowIndex, columnIndex), true);
        }

        public void InvalidateCells()
        {
            InvalidateCells(true);
        }

        /// <summary>
        /// Makes every shown cell show its data again.
        /// </summary>
        public void InvalidateCells(bool measure)
        {
            VisualContainer.InvalidateMeasureInfo();
        }

        public void InvalidateVisual()
        {
            InvalidateVisual(true);
        }

        public void InvalidateVisual(bool measure)
        {
            // Arrange and the selection panel are refreshed on every call; measure runs only when
            // asked for.
            if (measure)
            {
                VisualContainer.InvalidateMeasure();
            }

            VisualContainer.InvalidateArrange();
            InvalidateSelection();
        }

        public void InvalidateVisual(bool measure, GridRangeInfo range)
        {
            InvalidateCell(range, measure);
            VisualContainer.InvalidateArrange();
        }

        public void InvalidateSelection()
        {
            // Before the container has a selection panel there is nothing to arrange.
            if (VisualContainer.SelectionPanel != null)
            {
                VisualContainer.SelectionPanel.InvalidateArrange();
            }
        }

        /// <summary>
        /// Scrolls as little as needed for the cell to be in view.
        /// </summary>
        public void ScrollInView(RowColumnIndex rowColumnIndex)
        {
            if (rowColumnIndex.IsEmpty)
            {
                return;
            }

            // Each index is kept within 0 and the line count minus 1, so row 500 in a grid of 100
            // rows scrolls row 99 into view.
            ScrollRows.ScrollInView(Math.Min(Math.Max(rowColumnIndex.RowIndex, 0), RowCount - 1));
            ScrollColumns.ScrollInView(Math.Min(Math.Max(rowColumnIndex.ColumnIndex, 0), ColumnCount - 1));
        }

        public void SetRowHeight(int fromRow, int toRow, double height)
        {
            // Sets the lines from fromRow to toRow to one height, then lays the cells out again.
            RowHeights.SetRange(fromRow, toRow, height);
            InvalidateCells(true);
        }

        public void SetRowHeight(int rowIndex, double height)
        {
            SetRowHeight(rowIndex, rowIndex, height);
        }

        public void SetColumnWidth(int fromColumn, int toColumn, double width)
        {
            ColumnWidths.SetRange(fromColumn, toColumn, width);
            InvalidateCells(true);
        }

        /// <summary>
        /// The cell at a point of the grid's view; Empty when there is none.
        /// </summary>
        public RowColumnIndex PointToCellRowColumnIndex(Point point)
        {
            return VisualContainer.PointToCellRowColumnIndex(point, false);
        }

        /// <summary>
        /// The cell at a point of the view, with points outside the cells taken to the nearest
        /// shown line when allowOutsideLines is set.
        /// </summary>
        public RowColumnIndex PointToCellRowColumnIndexOutsideCells(Point point, bool allowOutsideLines)
        {
            return VisualContainer.PointToCellRowColumnIndex(point, allowOutsideLines);
        }

        /// <summary>
        /// Where a cell (or its merged block) shows, in view coordinates.
        /// </summary>
        public Rect GetCellRect(int rowIndex, int columnIndex)
        {
            // A cell inside a merged block stands for the whole block. The region comes from the
            // block's top row and left column, so with FrozenRows 1 a block over rows 0 to 2 is
            // placed as a header region.
            var span = CoveredCells.GetCoveredCell(rowIndex, columnIndex);
            var range = span != null ? span.Range : GridRangeInfo.Cell(rowIndex, columnIndex);
            var rowRegion = range.Top < FrozenRows ? ScrollAxisRegion.Header : ScrollAxisRegion.Body;
            var columnRegion = range.Left < FrozenColumns ? ScrollAxisRegion.Header : ScrollAxisRegion.Body;
            return VisualContainer.RangeToRect(rowRegion, columnRegion, range, true, true);
        }

        /// <summary>
        /// The cell itself when its row and column show, else the next cell to the right and
        /// below whose row and column are not hidden.
        /// </summary>
        public RowColumnIndex GetVisibleRowColumnIndex(int rowIndex, int columnIndex)
        {
            // GetNextVisibleIndex returns a negative value when no later line shows. The original
            // index is then kept, so the result can still be a hidden line.
            int row = RowHeights.GetHidden(rowIndex) ? RowHeights.GetNextVisibleIndex(rowIndex) : rowIndex;
            int column = ColumnWidths.GetHidden(columnIndex) ? ColumnWidths.GetNextVisibleIndex(columnIndex) : columnIndex;
            return new RowColumnIndex(row < 0 ? rowIndex : row, column < 0 ? columnIndex : column);
        }

        /// <summary>
        /// The shown cell at a position; null when it is out of view.
        /// </summary>
        public GridColumn GetGridColumn(RowColumnIndex rowColumnIndex)
        {
            // Only the rows and cells the container has realised are searched, so a position out
            // of view gives null.
            var row = VisualContainer.RowElements.FirstOrDefault(r => r.Index == rowColumnIndex.RowIndex);
            return row == null ? null : row.ColumnElements.FirstOrDefault(c => c.ColumnIndex == rowColumnIndex.ColumnIndex);
        }

        /// <summary>
        /// The pen of an edge line set through GridColumn.UpdateBorderStyle; null for a grid line.
        /// </summary>
        public Pen GetCellBorder(int rowIndex, int columnIndex, bool isVertical)
        {
            Pen pen;
            return cellBorders.TryGetValue(BorderKey(rowIndex, columnIndex, isVertical), out pen) ? pen : null;
        }

        public void InitializeContextMenu()
        {
            if (CellContextMenu == null)
            {
                CellContextMenu = new ContextMenu();
            }

            CellContextMenu.CellGrid = this;
        }

        /// <summary>
        /// Shows or hides the grid's popups (its context menu).
        /// </summary>
        public void ShowHidePopup(bool show)
        {
            if (CellContextMenu != null)
            {
                CellContextMenu.ShowHidePopup(show);
            }
        }

        /// <summary>
        /// Raises CellClick; false when a handler cancelled the click.
        /// </summary>
        public bool OnCellClick(GridCellClickEventArgs args)
        {
            var handler = CellClick;
            if (handler != null)
            {
                handler(this, args);
            }

            // Cancel is inverted into the result, so with no handler the click always goes ahead.
            return !args.Cancel;
        }

        /// <summary>
        /// Raises CellRequestNavigate; true when a handler followed the link.
        /// </summary>
        public bool OnCellRequestNavigate(CellRequestNavigateEventArgs args)
        {
            var handler = CellRequestNavigate;
            if (handler != null)
            {
                handler(this, args);
            }

            // With no handler, the Handled value the caller put on the args is returned unchanged.
            return args.Handled;
        }

        public void Dispose()
        {
            // A second call returns at once. IsDisposed is set before anything is released, so a
            // call made during the release does not repeat it.
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called when the current cell's editor opened.
        /// </summary>
        protected internal virtual void OnCurrentCellEditing()
        {
        }

        protected virtual VisualContainer CreateVisualContainer()
        {
            return new VisualContainer();
        }

        protected virtual GridCurrentCell CreateCurrentCell()
        {
            return new GridCurrentCell(this);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Without a ScrollableContentViewer named PART_ScrollViewer in the template, the
            // container is never placed in the view.
            var viewer = GetTemplateChild("PART_ScrollViewer") as ScrollableContentViewer;
            if (viewer != null)
            {
                viewer.Owner = this;
                viewer.Content = VisualContainer;
                VisualContainer.ScrollOwner = viewer;
            }
        }

        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            // The current cell gets the key first and marks it handled when it used it. Base
            // handling still runs afterwards.
            if (!e.Handled && CurrentCell.ProcessKeyDown(e))
            {
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the managed helpers are released, so a call with false does nothing.
            if (!disposing)
            {
                return;
            }

            // The current cell and the container exist only once first used, and the copy-paste
            // helper can be set to null, hence these checks.
            if (currentCell != null)
            {
                currentCell.Dispose();
            }

            if (copyPaste != null)
            {
                copyPaste.Dispose();
            }

            SelectionController.Dispose();
            AutoScroller.Dispose();
            RowResizingController.Dispose();
            ColumnResizingController.Dispose();
            if (visualContainer != null)
            {
                visualContainer.Dispose();
            }

            cellBorders.Clear();
            SelectedRanges.Clear();
            CoveredCells.Clear();
        }

        /// <summary>
        /// Replaces the selected ranges: SelectionChanging may cancel, SelectionChanged follows.
        /// </summary>
        internal bool ChangeSelection(GridRangeInfoList newRanges, ActivationTrigger trigger)
        {
            // The old ranges are cloned because SelectedRanges is cleared and refilled in place.
            // The clone feeds both events.
            var oldRanges = SelectedRanges.Clone();
            var changing = new SelectionChangingEventArgs
            {
                ActiveRange = newRanges.ActiveRange,
                NewRanges = newRanges,
                OldRanges = oldRanges,
                SelectionTrigger = trigger
            };
            var changingHandler = SelectionChanging;
            if (changingHandler != null)
            {
                changingHandler(this, changing);
                if (changing.Cancel)
                {
                    return false;
                }
            }

            // The ranges stored are those on the args after the Changing handlers ran, together
            // with their active range.
            SelectedRanges.Clear();
            SelectedRanges.AddRange(changing.NewRanges);
            SelectedRanges.ActiveRange = changing.NewRanges.ActiveRange;
            // Every realised cell gets UpdateHeaderCell under the new ranges before the selection
            // panel is arranged again.
            foreach (var column in VisualContainer.RowElements.SelectMany(row => row.ColumnElements))
            {
                column.UpdateHeaderCell();
            }

            InvalidateSelection();
            var changedHandler = SelectionChanged;
            if (changedHandler != null)
            {
                // The old ranges are the removed items and the new ranges the added items, each as
                // an object list as the event args take them.
                changedHandler(this, new SelectionChangedEventArgs(oldRanges.Cast<object>().ToList(), SelectedRanges.Cast<object>().ToList()));
            }

            return true;
        }

        internal void SetCellBorder(int rowIndex, int columnIndex, Pen pen, bool isVertical)
        {
            long key = BorderKey(rowIndex, columnIndex, isVertical);
            // A null pen removes the entry, so GetCellBorder then returns null for that edge.
            if (pen == null)
            {
                cellBorders.Remove(key);
            }
            else
            {
                cellBorders[key] = pen;
            }
        }

        internal void RaiseCurrentCellActivated(CurrentCellActivatedEventArgs args)
        {
            var handler = CurrentCellActivated;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void RaiseCurrentCellValidating(CurrentCellValidatingEventArgs args)
        {
            var handler = CurrentCellValidating;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void RaiseCurrentCellBeginEdit(CurrentCellBeginEditEventArgs args)
        {
            var handler = CurrentCellBeginEdit;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void RaiseCurrentCellEndEdit(CurrentCellEndEditEventArgs args)
        {
            var handler = CurrentCellEndEdit;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void RaiseCurrentCellValueChanged(CurrentCellValueChangedEventArgs args)
        {
            var handler = CurrentCellValueChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private static long BorderKey(int rowIndex, int columnIndex, bool isVertical)
        {
            // The row goes in the high 32 bits and the column, as unsigned, in the low bits.
            // Doubling and adding 1 for a vertical edge gives each cell two keys. For row 1,
            // column 2, vertical: (4294967296 | 2) * 2 + 1 = 8589934597.
            return (((long)rowIndex << 32) | (uint)columnIndex) * 2 + (isVertical ? 1 : 0);
        }

        /// <summary>
        /// A typed character opens the editor of the current cell and goes to it.
        /// </summary>
        private void OnCharacterReceived(CharacterReceivedRoutedEventArgs e)
        {
            // Control characters are left to key handling, and nothing happens when there is no
            // current cell.
            if (e.Handled || char.IsControl(e.Character) || !CurrentCell.HasCurrentCell)
            {
                return;
            }

            // The character is marked handled if the cell is already editing; otherwise only when
            // BeginEdit succeeds.
            if (CurrentCell.IsEditing || CurrentCell.BeginEdit())
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the axes' fixed lines in step with the header, frozen and footer counts.
        /// </summary>
        private void UpdateAxisRegions()
        {
            // Header lines are the larger of the header and frozen counts, so 1 header row and 3
            // frozen rows fix 3 rows at the top.
            RowHeights.HeaderLineCount = Math.Max(headerRows, frozenRows);
            RowHeights.FooterLineCount = footerRows;
            ColumnWidths.HeaderLineCount = Math.Max(headerColumns, frozenColumns);
            ColumnWidths.FooterLineCount = footerColumns;
            // The scroll axes are set only once the container exists, because reading ScrollRows
            // earlier would create it here.
            if (visualContainer != null)
            {
                ScrollRows.HeaderLineCount = RowHeights.HeaderLineCount;
                ScrollColumns.HeaderLineCount = ColumnWidths.HeaderLineCount;
                visualContainer.InvalidateMeasureInfo();
            }
        }
    }
}
