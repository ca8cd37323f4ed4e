using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// Keyboard and pointer helpers of the grid.
    /// </summary>
    public static class SelectionHelper
    {
        public static bool CheckControlKeyPressed()
        {
            return IsKeyDown(VirtualKey.Control);
        }

        public static bool CheckShiftKeyPressed()
        {
            return IsKeyDown(VirtualKey.Shift);
        }

        public static bool CheckAltKeyPressed()
        {
            return IsKeyDown(VirtualKey.Menu);
        }

        /// <summary>
        /// The shown cell at a position; null when it is not shown.
        /// </summary>
        public static GridColumn GetGridColumn(ObdeDex grid, RowColumnIndex rowColumnIndex)
        {
            return grid == null ? null : grid.GetGridColumn(rowColumnIndex);
        }

        /// <summary>
        /// The pointer position in window coordinates.
        /// </summary>
        public static Point GetPointPosition(PointerRoutedEventArgs args)
        {
            return args.GetCurrentPoint(null).Position;
        }

        private static bool IsKeyDown(VirtualKey key)
        {
            var window = CoreWindow.GetForCurrentThread();
            return window != null && (window.GetKeyState(key) & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down;
        }
    }

    /// <summary>
    /// The frame that marks the selection on touch screens, with its drag indicators.
    /// </summary>
    public class SelectionFrame
    {
        public bool IsTouchIndicatorVisible { get; private set; }

        public void ShowHideTouchIndicator(bool show)
        {
            IsTouchIndicatorVisible = show;
        }
    }

    /// <summary>
    /// Selects cells: a press moves the current cell and starts a range (Shift extends the
    /// active range, Control adds a range), dragging grows the range, release ends it.
    /// </summary>
    public class GridSelectionController : IDisposable
    {
        private ObdeDex grid;
        private RowColumnIndex pressedCell = RowColumnIndex.Empty;

        public GridSelectionController(ObdeDex grid)
        {
            this.grid = grid;
            this.SelectionFrame = new SelectionFrame();
        }

        /// <summary>
        /// True while the pointer is dragging a selection.
        /// </summary>
        public bool IsInSelection { get; private set; }

        public SelectionFrame SelectionFrame { get; private set; }

        /// <summary>
        /// The rectangle of the active range in content coordinates.
        /// </summary>
        public Rect SelectedCellsRect
        {
            get
            {
                var panel = grid.VisualContainer.SelectionPanel;
                Rect clip;
                return panel == null ? Rect.Empty : panel.CalculateSelectedCellsRect(grid.SelectedRanges.ActiveRange, out clip);
            }
        }

        /// <summary>
        /// Drops every selected range.
        /// </summary>
        public void ClearSelection()
        {
            ClearSelection(ActivationTrigger.Program);
        }

        public bool ClearSelection(ActivationTrigger trigger)
        {
            return grid.ChangeSelection(new GridRangeInfoList(), trigger);
        }

        /// <summary>
        /// Adds a range to the selection, grown to whole merged blocks, and makes it active.
        /// </summary>
        public void AddSelection(GridRangeInfo range)
        {
            AdjustBasedOnCoveredCell(ref range);
            var ranges = grid.SelectedRanges.Clone();
            ranges.Add(range);
            ranges.ActiveRange = range;
            grid.ChangeSelection(ranges, ActivationTrigger.Program);
        }

        /// <summary>
        /// Grows a block of cells until no merged block sticks out of it.
        /// </summary>
        public void AdjustBasedOnCoveredCell(ref GridRangeInfo range)
        {
            if (range == null || !range.IsCells)
            {
                return;
            }

            bool grown = true;
            while (grown)
            {
                grown = false;
                foreach (var span in grid.CoveredCells.Ranges)
                {
                    if (range.IntersectsWith(span) && !range.Contains(span))
                    {
                        range = range.UnionRange(span);
                        grown = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moves a cell position to the top-left cell of the merged block it lies in.
        /// </summary>
        public void AdjustBasedOnCoveredCell(ref RowColumnIndex rowColumnIndex)
        {
            var span = grid.CoveredCells.GetCoveredCell(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
            if (span != null)
            {
                rowColumnIndex = new RowColumnIndex(span.Top, span.Left);
            }
        }

        public void HandlePointerOperations(GridPointerEventArgs args, RowColumnIndex rowColumnIndex)
        {
            if (!grid.AllowSelection || rowColumnIndex.IsEmpty)
            {
                return;
            }

            var e = args.OriginalEventArgs as PointerRoutedEventArgs;
            switch (args.Operation)
            {
                case PointerOperation.Pressed:
                    var click = new GridCellClickEventArgs(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex, e);
                    if (!grid.OnCellClick(click))
                    {
                        return;
                    }

                    OnPressed(rowColumnIndex);
                    if (e != null && e.OriginalSource is UIElement)
                    {
                        ((UIElement)e.OriginalSource).CapturePointer(e.Pointer);
                    }

                    break;
                case PointerOperation.Moved:
                    if (IsInSelection)
                    {
                        ExtendActiveRange(rowColumnIndex);
                    }

                    break;
                case PointerOperation.Released:
                    IsInSelection = false;
                    pressedCell = RowColumnIndex.Empty;
                    break;
            }
        }

        public void Dispose()
        {
            grid = null;
        }

        private void OnPressed(RowColumnIndex cell)
        {
            bool isHeaderRow = cell.RowIndex < grid.HeaderRows;
            bool isHeaderColumn = cell.ColumnIndex < grid.HeaderColumns;
            GridRangeInfo range;
            if (isHeaderRow && isHeaderColumn)
            {
                range = GridRangeInfo.Table();
            }
            else if (isHeaderRow)
            {
                range = GridRangeInfo.Col(cell.ColumnIndex);
            }
            else if (isHeaderColumn)
            {
                range = GridRangeInfo.Row(cell.RowIndex);
            }
            else
            {
                range = GridRangeInfo.Cell(cell.RowIndex, cell.ColumnIndex);
            }

            if (SelectionHelper.CheckShiftKeyPressed() && !grid.SelectedRanges.ActiveRange.IsEmpty)
            {
                ExtendActiveRange(cell);
                return;
            }

            var current = new RowColumnIndex(Math.Max(cell.RowIndex, grid.HeaderRows), Math.Max(cell.ColumnIndex, grid.HeaderColumns));
            if (!grid.CurrentCell.MoveCurrentCell(current, !SelectionHelper.CheckControlKeyPressed()))
            {
                return;
            }

            AdjustBasedOnCoveredCell(ref range);
            var ranges = SelectionHelper.CheckControlKeyPressed() ? grid.SelectedRanges.Clone() : new GridRangeInfoList();
            ranges.Add(range);
            ranges.ActiveRange = range;
            if (grid.ChangeSelection(ranges, ActivationTrigger.Mouse))
            {
                pressedCell = cell;
                IsInSelection = true;
            }
        }

        /// <summary>
        /// Makes the active range reach from the current cell to cell.
        /// </summary>
        private void ExtendActiveRange(RowColumnIndex cell)
        {
            var anchor = pressedCell.IsEmpty ? grid.CurrentCell.CellRowColumnIndex : pressedCell;
            var active = grid.SelectedRanges.ActiveRange;
            GridRangeInfo range;
            if (active.IsRows)
            {
                range = GridRangeInfo.Rows(anchor.RowIndex, cell.RowIndex);
            }
            else if (active.IsCols)
            {
                range = GridRangeInfo.Cols(anchor.ColumnIndex, cell.ColumnIndex);
            }
            else
            {
                range = GridRangeInfo.Cells(Math.Max(anchor.RowIndex, grid.HeaderRows), Math.Max(anchor.ColumnIndex, grid.HeaderColumns),
                    Math.Max(cell.RowIndex, grid.HeaderRows), Math.Max(cell.ColumnIndex, grid.HeaderColumns));
                AdjustBasedOnCoveredCell(ref range);
            }

            if (range == active)
            {
                return;
            }

            var ranges = grid.SelectedRanges.Clone();
            ranges.Remove(active);
            ranges.Add(range);
            ranges.ActiveRange = range;
            grid.ChangeSelection(ranges, ActivationTrigger.Mouse);
        }
    }

    /// <summary>
    /// Scrolls the grid while a drag is held beyond the edge of its view, one line a tick, and
    /// reports each step.
    /// </summary>
    public class GridAutoScroller : IDisposable
    {
        private readonly DispatcherTimer timer;
        private ObdeDex grid;
        private Point pointerPosition;

        public delegate void AutoScrollerValueChangedEventHandler(object sender, AutoScrollerValueChangedEventArgs args);

        public GridAutoScroller(ObdeDex grid)
        {
            this.grid = grid;
            this.timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(100) };
            this.timer.Tick += (s, e) => OnTick();
        }

        public event AutoScrollerValueChangedEventHandler AutoScrollerValueChanged;

        public bool IsEnabled
        {
            get { return timer.IsEnabled; }
        }

        /// <summary>
        /// Follows the pointer (view coordinates) and runs while it is outside the view.
        /// </summary>
        public void UpdatePointer(Point position)
        {
            pointerPosition = position;
            bool outside = position.X < 0 || position.Y < 0 || position.X > grid.ScrollColumns.ViewSize || position.Y > grid.ScrollRows.ViewSize;
            if (outside && !timer.IsEnabled)
            {
                timer.Start();
            }
            else if (!outside && timer.IsEnabled)
            {
                timer.Stop();
            }
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void Dispose()
        {
            timer.Stop();
            grid = null;
        }

        private void OnTick()
        {
            if (grid == null)
            {
                timer.Stop();
                return;
            }

            bool down = pointerPosition.Y > grid.ScrollRows.ViewSize;
            bool up = pointerPosition.Y < 0;
            bool right = pointerPosition.X > grid.ScrollColumns.ViewSize;
            bool left = pointerPosition.X < 0;
            var rows = grid.ScrollRows;
            var columns = grid.ScrollColumns;
            if (down)
            {
                rows.ScrollLineIndex = Math.Max(rows.ScrollLineIndex, rows.GetNextScrollLineIndex(rows.ScrollLineIndex));
            }
            else if (up)
            {
                rows.ScrollLineIndex = Math.Max(rows.HeaderLineCount, rows.GetPreviousScrollLineIndex(rows.ScrollLineIndex));
            }

            if (right)
            {
                columns.ScrollLineIndex = Math.Max(columns.ScrollLineIndex, columns.GetNextScrollLineIndex(columns.ScrollLineIndex));
            }
            else if (left)
            {
                columns.ScrollLineIndex = Math.Max(columns.HeaderLineCount, columns.GetPreviousScrollLineIndex(columns.ScrollLineIndex));
            }

            int row = down ? rows.LastBodyVisibleLineIndex : up ? rows.ScrollLineIndex : grid.CurrentCell.RowIndex;
            int column = right ? columns.LastBodyVisibleLineIndex : left ? columns.ScrollLineIndex : grid.CurrentCell.ColumnIndex;
            var handler = AutoScrollerValueChanged;
            if (handler != null)
            {
                var args = new AutoScrollerValueChangedEventArgs(down, up, right, left, new RowColumnIndex(row, column));
                handler(this, args);
                if (args.Cancel)
                {
                    timer.Stop();
                }
            }
        }
    }

    /// <summary>
    /// Resizes rows by dragging the lines between their headers, and remembers the rows whose
    /// height was set by hand.
    /// </summary>
    public class RowResizingController : IDisposable
    {
        private ObdeDex grid;

        public RowResizingController(ObdeDex grid)
        {
            this.grid = grid;
            this.ResizedRowCollection = new List<int>();
        }

        /// <summary>
        /// The rows whose height was set by hand, so they are left out of automatic fitting.
        /// </summary>
        public List<int> ResizedRowCollection { get; private set; }

        public bool IsInResizing { get; internal set; }

        /// <summary>
        /// Sets the height of a row as a user resize does.
        /// </summary>
        public void ResizeRow(int rowIndex, double height)
        {
            if (!grid.AllowRowResize || (grid.RowHeights.GetHidden(rowIndex) && !grid.AllowHiddenRowResize))
            {
                return;
            }

            grid.SetRowHeight(rowIndex, rowIndex, Math.Max(0, height));
            if (!ResizedRowCollection.Contains(rowIndex))
            {
                ResizedRowCollection.Add(rowIndex);
            }
        }

        public void Dispose()
        {
            ResizedRowCollection.Clear();
            grid = null;
        }
    }

    /// <summary>
    /// Resizes columns by dragging the lines between their headers.
    /// </summary>
    public class ColumnResizingController : IDisposable
    {
        private ObdeDex grid;

        public ColumnResizingController(ObdeDex grid)
        {
            this.grid = grid;
        }

        public bool IsInResizing { get; internal set; }

        /// <summary>
        /// Sets the width of a column as a user resize does.
        /// </summary>
        public void ResizeColumn(int columnIndex, double width)
        {
            if (!grid.AllowColumnResize || (grid.ColumnWidths.GetHidden(columnIndex) && !grid.AllowHiddenColumnResize))
            {
                return;
            }

            grid.SetColumnWidth(columnIndex, columnIndex, Math.Max(0, width));
        }

        public void Dispose()
        {
            grid = null;
        }
    }

    /// <summary>
    /// The context menu of the cells: a list of items shown in a popup at a point of the window.
    /// </summary>
    public class ContextMenu
    {
        private readonly Popup popup = new Popup { IsLightDismissEnabled = true };
        private readonly ListView listView = new ListView { SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true };

        public ContextMenu()
        {
            this.Items = new System.Collections.ObjectModel.ObservableCollection<object>();
            this.popup.Child = this.listView;
            this.listView.ItemClick += (s, e) => ShowHidePopup(false);
        }

        /// <summary>
        /// The grid the menu opens on.
        /// </summary>
        public ObdeDex CellGrid { get; set; }

        /// <summary>
        /// The menu items (menu entries or any content the list can show).
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<object> Items { get; private set; }

        /// <summary>
        /// Fills the popup's list with the items.
        /// </summary>
        public void AddItemsListView()
        {
            listView.Items.Clear();
            foreach (var item in Items)
            {
                listView.Items.Add(item);
            }
        }

        /// <summary>
        /// Opens the menu at a point of the window.
        /// </summary>
        public void SetPopupOffset(double horizontalOffset, double verticalOffset)
        {
            popup.HorizontalOffset = horizontalOffset;
            popup.VerticalOffset = verticalOffset;
            ShowHidePopup(true);
        }

        public void ShowHidePopup(bool show)
        {
            popup.IsOpen = show && Items.Count > 0;
        }
    }
}
