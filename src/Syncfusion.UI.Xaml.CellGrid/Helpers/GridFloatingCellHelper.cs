/*
 * Computes which neighbouring cells the text of a cell may spill into, called a floating cell, and
 * keeps the flags on both sides in step. The owner gets IsFloatingCell, FloatingCellRange,
 * FloatingCellSize and FloatingCellStartPosition, and each cell it covers gets IsFloodCell. The
 * EnsureFloatingCellSize overloads return early when the text fits. Otherwise they set the static
 * ColumnElements and ArrayIndex and call CalculateFloatingCellSize, which takes an edit path or a
 * display path. Each walker grows the area by alignment: left text grows toward higher columns,
 * right text toward lower ones, centred text both ways, and wrapped or Alt+Enter text downward.
 * The Set methods store the result, and the ResetFloodCells overloads clear IsFloodCell on cells
 * of an older range that the new one no longer covers.
 */
namespace Syncfusion.UI.Xaml.CellGrid.Helpers
{
    using Syncfusion.UI.Xaml.Grid.ScrollAxis;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    /// <summary>
    /// Provides helper methods for managing floating cells within a grid,
    /// including calculations for positioning, resizing, and resetting floating cells.
    /// </summary>    
    public static class GridFloatingCellHelper
    {
        /// <summary>
        /// List of column grids.
        /// </summary>
        private static List<GridColumn> ColumnElements;

        /// <summary>
        /// Array index of a column.
        /// </summary>
        private static int ArrayIndex = -1;

        /// <summary>
        /// Maximum ANSI code, valid range is 0-255.
        /// </summary>
        private const int MaxAnsiCode = 255;

        /// <summary>
        /// Records how much of a scrolled, partly hidden column lies in front of the visible part,
        /// so right- and centre-aligned floating text can be placed by it. Example: the line has
        /// Size 100 and ClippedSize 60, so FloatingClippedOrigin becomes 40. Left-aligned floating
        /// cells and cells being edited keep their current value.
        /// </summary>
        internal static void EnsureFloatingCellClippedOrgin(List<GridColumn> items, VisibleLineInfo line)
        {
            // Only the floating cell with the lowest ColumnIndex among items is considered; any
            // other floating cells in the list are left untouched.
            GridColumn FloatingColumn = items.OrderBy(e => e.ColumnIndex).FirstOrDefault(col => col.IsFloatingCell);
            if (FloatingColumn == null)
            {
                return;
            }
            var textAlignment = FloatingColumn.GetTextAlignment();
            // The line must lie within the floating range's columns, inclusive of both ends, to
            // affect this floating cell.
            if (!FloatingColumn.IsEditing && (line.LineIndex >= FloatingColumn.FloatingCellRange.Left && line.LineIndex <= FloatingColumn.FloatingCellRange.Right))
            {
                if (textAlignment == HorizontalAlignment.Right || textAlignment == HorizontalAlignment.Center)
                {
                    FloatingColumn.FloatingCellClippedOrigin = line.Size - line.ClippedSize;
                }
            }
        }

        /// <summary>
        /// Undoes floating state when editing ends. It clears the flood cells the editor took,
        /// turns wrapping back off where the edit had switched it on, and resets the Alt+Enter and
        /// height flags. A cell whose text is empty or narrower than its column also loses its
        /// stored sizes.
        /// </summary>
        internal static void ResetFloatingCellOnEndEdit(GridColumn column, bool wrapText)
        {
            // A column whose row has no grid has nothing to clear or redraw.
            if (column.GridRow.CellGrid == null)
            {
                return;
            }

            var textAlignment = column.GetTextAlignment();
            if (column.IsFloatingCell)
            {
                // A single-line floating cell: the five-argument overload with resetAll true
                // clears IsFloodCell on every cell of the range, whatever the alignment.
                if (!column.IsFloatingCellHeightChanged && !wrapText && !column.IsAltEnterFloatingCell)
                {
                    ResetFloodCells(column, column.FloatingCellRange, HorizontalAlignment.Left, 0, true);
                }
                else if (wrapText || column.IsFloatingCellHeightChanged || column.IsAltEnterFloatingCell)
                {
                    // Wrapped or grown cells may span several rows; the three-argument overload
                    // with resetAll clears every row of the range, not just those below the
                    // current bottom.
                    ResetFloodCells(column, column.FloatingCellRange, true);
                }

                // The height grew while typing rather than through Alt+Enter. Wrapping is switched
                // off and the flag is cleared, and centred text is measured again without
                // wrapping. The non-empty check keeps SetDisplayTextSize from calling back into
                // this method.
                if (column.IsFloatingCellHeightChanged && !column.IsAltEnterFloatingCell)
                {
                    column.SetTextWrapping(false);
                    column.IsFloatingCellHeightChanged = false;
                    wrapText = false;
                    if (!string.IsNullOrEmpty(column.DisplayText) && textAlignment == HorizontalAlignment.Center)
                    {
                        SetDisplayTextSize(column, false);
                    }
                }
                else if (!column.IsAltEnterFloatingCell && textAlignment == HorizontalAlignment.Center && string.IsNullOrWhiteSpace(column.DisplayText))
                {
                    column.SetTextWrapping(false);
                }

                // Alt+Enter text that still holds a line break and is taller or shorter than the
                // default row height keeps wrapping on, so its separate lines stay visible.
                if (column.IsAltEnterFloatingCell && column.DisplayText.Contains(Environment.NewLine) && column.FloatingCellSize.Height != column.GridRow.CellGrid.DefaultRowHeight)
                {
                    column.SetTextWrapping(true);
                }

                // Empty text clears the stored text size, floating size, range and start position;
                // flood cells are not touched by this call.
                if (string.IsNullOrEmpty(column.DisplayText))
                {
                    ResetFloatingCell(column, false);
                }

                if (column.IsAltEnterFloatingCell)
                {
                    column.IsAltEnterFloatingCell = false;
                }

                if (column.IsFloatingCellHeightChanged)
                {
                    column.IsFloatingCellHeightChanged = false;
                }

                // From here the column no longer counts as floating until
                // SetFloatingCellSizeAndPosition marks it again.
                column.IsFloatingCell = false;
            }

            // The same reset as above for a centred blank cell that is no longer marked floating
            // but still carries the height flag.
            if (!column.IsAltEnterFloatingCell && column.IsFloatingCellHeightChanged && textAlignment == HorizontalAlignment.Center && string.IsNullOrWhiteSpace(column.DisplayText))
            {
                column.SetTextWrapping(false);
                column.IsFloatingCellHeightChanged = false;
            }
            // Check its a flood cell means, clear it on end edit.
            if (column.IsFloatingCellEditing)
            {
                column.IsFloatingCellEditing = false;
            }

            // The stored sizes are dropped when the text is empty but a size remains, or when the
            // measured text is narrower than the column. Example: text width 80 in a 100-wide
            // column is reset; text width 120 is kept.
            if ((string.IsNullOrEmpty(column.DisplayText) && !column.DisplayTextSize.IsEmpty) || (!column.DisplayTextSize.IsEmpty && column.DisplayTextSize.Width < column.GetColumnWidth()))
            {
                ResetFloatingCell(column, false);
            }
        }

        /// <summary>
        /// Puts back the value that EnsureFloatingCellClippedOrgin replaces.
        /// </summary>
        internal static void ResetFloatingCellClippedOrgin(GridColumn column)
        {
            column.FloatingCellClippedOrigin = 0;
        }

        /// <summary>
        /// Hit-tests a point against the visible rows and columns and returns the cell's index only
        /// when that cell is covered by another cell's floating text; otherwise it returns
        /// RowColumnIndex.Empty.
        /// </summary>
        internal static RowColumnIndex GetFloodCellRowColumnIndex(ObdeDex grid, Point point)
        {
            VisibleLineInfo lineColumn = grid.ScrollColumns.GetVisibleLineAtPoint(point.X, false, false);
            VisibleLineInfo lineRow = grid.ScrollRows.GetVisibleLineAtPoint(point.Y, false, false);
            // A point beyond the last visible row or column has no cell under it.
            if (lineRow == null || lineColumn == null)
            {
                return RowColumnIndex.Empty;
            }

            GridColumn column = SelectionHelper.GetGridColumn(grid, new RowColumnIndex(lineRow.LineIndex, lineColumn.LineIndex));
            if (column != null && column.IsFloodCell)
            {
                return column.CellRowColumnIndex;
            }

            return RowColumnIndex.Empty;
        }

        /// <summary>
        /// TextWrapping.Wrap and WrapWholeWords both count as wrapping here; only NoWrap does not.
        /// </summary>
        internal static void EnsureFloatingCellSize(GridColumn column, List<GridColumn> elements, Size cellSize, TextWrapping textWrapping, HorizontalAlignment textAlignment, int arrayIndex)
        {
            EnsureFloatingCellSize(column, elements, cellSize, textWrapping != TextWrapping.NoWrap, textAlignment, arrayIndex);
        }

        /// <summary>
        /// Same conversion for the edit overload, which measures the given text instead of reading
        /// DisplayTextSize.
        /// </summary>
        internal static void EnsureFloatingCellSize(GridColumn column, string text, Size cellSize, Size textSize, TextWrapping textWrapping, HorizontalAlignment textAlignment)
        {
            EnsureFloatingCellSize(column, text, cellSize, textSize, textWrapping != TextWrapping.NoWrap, textAlignment);
        }

        /// <summary>
        /// Display-time entry. The caller supplies the row's cells and the index of this column in
        /// that list, and the walkers step through that list in descending column order. Example: a
        /// 100x20 cell with a 120x16 single-line text goes on; with wrapping it would stop, because
        /// 20 &gt; 16.
        /// </summary>
        internal static void EnsureFloatingCellSize(GridColumn column, List<GridColumn> elements, Size cellSize, bool textWrapping, HorizontalAlignment textAlignment, int arrayIndex)
        {
            Size textSize = column.DisplayTextSize;
            var isWrapText = textWrapping;
            // A fitting text ends here. Without wrapping the text must be strictly narrower than
            // the cell; with wrapping it must be strictly shorter. Equal sizes go on to be
            // measured.
            if ((cellSize.Width > textSize.Width && !isWrapText) || (isWrapText && cellSize.Height > textSize.Height))
            {
                return;
            }

            // A cell covered by another cell's text never floats itself.
            if (column.IsFloodCell)
            {
                return;
            }

            // A floating cell being edited is sized only by the edit path, so a display pass must
            // not overwrite it.
            if (column.IsFloatingCell && column.IsFloatingCellEditing)
            {
                return;
            }

            // Rotated text never floats; the cell checks its rotation before it calls this helper.

            ColumnElements = elements;
            // The walkers read these two statics instead of taking parameters. They are set just
            // before the calculation and put back to null and -1 just after, so they hold values
            // only during that call.
            ArrayIndex = arrayIndex;

            CalculateFloatingCellSize(column, cellSize, textAlignment, textWrapping);

            ColumnElements = null;
            ArrayIndex = -1;
        }

        internal static void EnsureFloatingCellSize(GridColumn column, string text, Size cellSize, Size textSize, bool textWrapping, HorizontalAlignment textAlignment)
        {
            var isWrapText = textWrapping;
            // Except after Alt+Enter, fitting text returns here. A cell that was floating is first
            // collapsed to one row by SetFloatingCell.
            if (!column.IsAltEnterFloatingCell)
            {
                // Unlike the display overload, wrapped text whose height equals the cell height
                // counts as fitting.
                if ((cellSize.Width > textSize.Width && !isWrapText) || (isWrapText && cellSize.Height >= textSize.Height))
                {
                    if (column.IsFloatingCell)
                    {
                        SetFloatingCell(column, textAlignment);
                    }

                    return;
                }
            }

            // Stored before the next checks because every walker reads DisplayTextSize rather than
            // the textSize argument.
            column.DisplayTextSize = textSize;
            // While the floating cell is edited on a single line and its floating width already
            // exceeds the text, the current area is kept as it is. A shrinking text therefore does
            // not move the area on each keystroke.
            if (column.IsFloatingCellEditing && !column.IsFloatingCellHeightChanged && column.FloatingCellSize.Width > textSize.Width && !column.IsAltEnterFloatingCell && !isWrapText)
            {
                return;
            }

            // Sorted by descending ColumnIndex, so ArrayIndex + 1 reaches a lower column and
            // ArrayIndex - 1 a higher one. The walkers depend on this order. If the column is
            // missing from the list, FindIndex gives -1.
            ColumnElements = column.GridRow.ColumnElements.OrderByDescending(e => e.ColumnIndex).ToList();
            ArrayIndex = ColumnElements.FindIndex(item => item == column);

            CalculateFloatingCellSize(column, cellSize, textAlignment, textWrapping);

            ColumnElements = null;
            ArrayIndex = -1;
        }

        /// <summary>
        /// Whether Alt is held (Alt+Enter breaks the line of a floating cell being edited).
        /// </summary>
        internal static bool CheckAltKeyPressed()
        {
            return SelectionHelper.CheckAltKeyPressed();
        }

        /// <summary>
        /// Sizes the floating cell of the cell's column to the text being edited.
        /// </summary>
        internal static void UpdateFloatingCellSize(string text, GridCell cell, bool isAltEnterEditing)
        {
            // A cell without a GridColumn has no floating state to update.
            if (cell != null && cell.GridColumn != null)
            {
                UpdateFloatingCellSize(text, cell.GridColumn, isAltEnterEditing);
            }
        }

        internal static void UpdateFloatingCellSize(string text, GridColumn column, bool isAltEnterEditing)
        {
            // With AllowFloatingCellInEdit off, editing never changes floating sizes.
            if (!column.GridRow.CellGrid.AllowFloatingCellInEdit)
            {
                return;
            }

            if (isAltEnterEditing)
            {
                // The flag is only set here; ResetFloatingCellOnEndEdit clears it when the edit
                // ends.
                column.IsAltEnterFloatingCell = true;
            }

            column.EnsureFloatingCellSizeOnEdit(text);
        }

        /// <summary>
        /// Measures DisplayText into DisplayTextSize so the display walkers know how much room the
        /// text needs. Empty text is handled as an end of edit instead.
        /// </summary>
        internal static void SetDisplayTextSize(GridColumn column, bool wrapText)
        {
            var text = column.DisplayText;
            if (string.IsNullOrEmpty(text))
            {
                // ResetFloatingCellOnEndEdit calls back into this method only for non-empty text,
                // so this path cannot loop.
                ResetFloatingCellOnEndEdit(column, wrapText);
                return;
            }

            Size constraintSize = Size.Empty;
            // A width constraint is used when wrapping, or when the text contains a line break or
            // a character above code 255. Example: "abc" without wrapping is measured with (0, 0),
            // while "a\nb" is measured with (column width, 0).
            if (wrapText || text.Any(c => c > MaxAnsiCode || c == '\n'))
            {
                constraintSize = new Size(column.GetColumnWidth(), 0);
            }
            else
            {
                constraintSize = new Size(0, 0);
            }

            column.DisplayTextSize = column.GetDisplayTextSize(text, constraintSize, wrapText);
        }

        /// <summary>
        /// Collapses a floating cell back to one row at the row height. It keeps the horizontal
        /// extent of the previous range on the side the alignment grows: left keeps the previous
        /// Right, right keeps the previous Left, and centre keeps both. Other alignments shrink to
        /// the cell itself.
        /// </summary>
        internal static void SetFloatingCell(GridColumn column, HorizontalAlignment alignment)
        {
            GridRangeInfo prevRange = column.FloatingCellRange;
            int columnLeft = column.ColumnIndex;
            int columnRight = column.ColumnIndex;
            int rowIndex = column.RowIndex;
            if (alignment == HorizontalAlignment.Left)
            {
                columnRight = prevRange.Right;
            }
            else if (alignment == HorizontalAlignment.Right)
            {
                columnLeft = prevRange.Left;
            }
            else if (alignment == HorizontalAlignment.Center)
            {
                columnLeft = prevRange.Left;
                columnRight = prevRange.Right;
            }

            double width = column.GetColumnWidth();
            double height = column.GetRowHeight();
            // The previous floating width is kept; only a cell with no floating size yet falls
            // back to its column width.
            double cellprevSizeWidth = column.FloatingCellSize.IsEmpty ? width : column.FloatingCellSize.Width;

            column.FloatingCellRange = GridRangeInfo.Cells(rowIndex, columnLeft, rowIndex, columnRight);
            column.FloatingCellSize = new Size(cellprevSizeWidth, height);

            // With resetAll false the three-argument overload clears only rows below the new
            // bottom, which is this row. Flood cells in lower rows are released and redrawn.
            ResetFloodCells(column, prevRange, false);

            // Only the owner cell is redrawn here; the released lower cells were redrawn by
            // ResetFloodCells.
            InvalidateFloatingCell(column);
        }

        internal static void InvalidateFloatingCell(GridColumn column)
        {
            if (column.GridRow.CellGrid != null)
            {
                // Requests a redraw of the single owner cell through the grid.
                column.GridRow.CellGrid.InvalidateVisual(true, GridRangeInfo.Cell(column.RowIndex, column.ColumnIndex));
            }
        }

        /// <summary>
        /// Forgets all floating geometry of a column. With resetRange, the flood cells must be
        /// released first, because they are found through FloatingCellRange, which is emptied
        /// below. IsFloatingCell itself is not changed here.
        /// </summary>
        internal static void ResetFloatingCell(GridColumn column, bool resetRange)
        {
            if (resetRange)
            {
                ResetFloodCells(column, column.FloatingCellRange, true);
            }

            column.DisplayTextSize = Size.Empty;
            column.FloatingCellSize = Size.Empty;
            column.FloatingCellRange = GridRangeInfo.Empty;
            column.FloatingCellStartPosition = 0;
        }

        /// <summary>
        /// Used when the edited cell's row scrolls out of view. It releases every flood cell of its
        /// range and drops the floating flags, and returns true only when it did so. A cell that is
        /// not editing, or whose row is still visible, gets false and no changes.
        /// </summary>
        internal static bool ResetFloatingCellsInOutOfView(GridColumn column)
        {
            if (!column.IsEditing)
            {
                return false;
            }

            // A null line means the row index has no visible line in the row scroll axis.
            VisibleLineInfo line = column.GridRow.CellGrid.ScrollRows.GetVisibleLineAtLineIndex(column.RowIndex);
            if (line != null)
            {
                return false;
            }

            GridRangeInfo range = column.FloatingCellRange;
            ResetFloodCells(column, range, true);

            column.IsFloatingCellEditing = false;

            // Set IsFloatingCell FALSE to reset the FloatingCellRange, which is helpful to invalidate when try to scroll
            // back to view port.
            if (column.IsFloatingCell)
            {
                column.IsFloatingCell = false;
            }

            return true;
        }

        /// <summary>
        /// Finds the floating cell that owns a flood cell. It searches only the cells of the flood
        /// cell's own GridRow and returns the first whose range contains it, or null.
        /// </summary>
        internal static GridColumn GetFloatingCell(this GridColumn floodCell)
        {
            if (floodCell.GridRow == null)
            {
                return null;
            }

            return floodCell.GridRow.ColumnElements.Find(element => element.IsFloatingCell && element.FloatingCellRange.Contains(GridRangeInfo.Cell(floodCell.RowIndex, floodCell.ColumnIndex)));
        }

        /// <summary>
        /// Calculate the floating cell size on current display.
        /// </summary>
        /// <param name="column">Floating cell input column value.</param>
        /// <param name="cellSize">Floating cell input size value.</param>
        /// <param name="textAlignment">Text alignment value.</param>
        /// <param name="textWrapping">Text wrapping value.</param>
        /// <param name="range">Out parameter for range value.</param>
        /// <returns>Floating cell size value.</returns>
        private static Size CalculateFloatingCellSizeOnDisplay(GridColumn column, Size cellSize, HorizontalAlignment textAlignment, bool textWrapping, out GridRangeInfo range)
        {
            // On display, wrapped text never spreads sideways: the range is the cell itself and
            // the height is the row height.
            if (textWrapping)
            {
                range = GridRangeInfo.Cell(column.RowIndex, column.ColumnIndex);
                cellSize.Height = column.GetRowHeight();
                return cellSize;
            }

            if (textAlignment == HorizontalAlignment.Center)
            {
                // Centred text grows on both sides; left and right text use the one-direction
                // walker.
                return GetFloatingCellSize(column, cellSize, out range);
            }
            else
            {
                return GetFloatingCellSize(column, cellSize, textAlignment, out range);
            }
        }

        /// <summary>
        /// Calculate the floating cell size on edit.
        /// </summary>
        /// <param name="column">Floating cell input column value.</param>
        /// <param name="cellSize">Floating cell input size value.</param>
        /// <param name="textAlignment">Text alignment value.</param>
        /// <param name="textWrapping">Text wrapping value.</param>
        /// <param name="range">Out parameter for range value.</param>
        /// <returns>Floating cell size value.</returns>
        private static Size CalculateFloatingCellSizeOnEdit(GridColumn column, Size cellSize, HorizontalAlignment textAlignment, bool textWrapping, out GridRangeInfo range)
        {
            // Wrapped or Alt+Enter text first grows downward in its own column. Alt+Enter text
            // that is still wider than that result also grows sideways.
            if (textWrapping || column.IsAltEnterFloatingCell)
            {

                Size textSize = GetFloatingCellSizeOnEditInTextWrapping(column, cellSize, column.DisplayTextSize, textAlignment, out range);
                if (column.IsAltEnterFloatingCell && column.DisplayTextSize.Width > textSize.Width)
                {
                    // A centred cell whose height already grew skips the sideways step; other
                    // alignments take it.
                    if (!column.IsFloatingCellHeightChanged || (column.IsFloatingCellHeightChanged && textAlignment != HorizontalAlignment.Center))
                    {
                        GridRangeInfo altRange = GridRangeInfo.Empty;
                        Size altSize = GetFloatingCellSizeOnAltEnter(column, textSize, textAlignment, out altRange);
                        // The larger width and the larger height of the two results are kept.
                        if (altSize.Width > textSize.Width)
                        {
                            textSize.Width = altSize.Width;
                        }

                        if (altSize.Height > textSize.Height)
                        {
                            textSize.Height = altSize.Height;
                        }

                        // The sideways range is adopted when it reaches further right or left. Its
                        // rows are joined with the downward range by taking the larger Top and the
                        // larger Bottom. Example: range rows 5..7 in column 3 and altRange row 5,
                        // columns 3..5 give rows 5..7, columns 3..5.
                        if ((!altRange.IsEmpty && altRange.Right > range.Right) || (altRange.Left < range.Left))
                        {
                            int top = altRange.Top > range.Top ? altRange.Top : range.Top;
                            int bottom = altRange.Bottom > range.Bottom ? altRange.Bottom : range.Bottom;
                            range = GridRangeInfo.Cells(top, altRange.Left, bottom, altRange.Right);
                        }
                    }
                }

                return textSize;
            }

            if (textAlignment == HorizontalAlignment.Center)
            {
                return GetFloatingCellSizeOnEditInCenter(column, cellSize, textAlignment, out range);
            }
            else
            {
                return GetFloatingCellSizeOnEdit(column, cellSize, textAlignment, out range);
            }
        }

        /// <summary>
        /// Runs the edit or display calculation and stores the result, using the statics set by the
        /// caller. On the edit path, an Alt+Enter or grown cell also marks every realized cell in
        /// its new range as flooded.
        /// </summary>
        private static void CalculateFloatingCellSize(GridColumn column, Size cellSize, HorizontalAlignment textAlignment, bool textWrapping)
        {
            GridRangeInfo range = GridRangeInfo.Empty;
            Size floatingCellSize = Size.Empty;
            if (column.IsEditing)
            {
                floatingCellSize = CalculateFloatingCellSizeOnEdit(column, cellSize, textAlignment, textWrapping, out range);
                SetFloatingCellSizeAndRangeOnEdit(column, floatingCellSize, cellSize, range, textAlignment, textWrapping);
                if (column.IsAltEnterFloatingCell || column.IsFloatingCellHeightChanged)
                {
                    // Flood flags are set after the range is stored, because SetFloodCells reads
                    // FloatingCellRange.
                    SetFloodCells(column, textAlignment);
                    //// It can be happened when user type on any cell and press Backspace in key board globally.
                    //// Its happened while IsFloatingCellHeightChanged is TRUE and floating cell size is lesser than a cell width
                    //// Then we need to reset flood cell and IsFloatingCellHeightChanged also need to reset FALSE.
                    if (column.IsFloatingCellHeightChanged && floatingCellSize.Height == column.GetRowHeight())
                    {
                        column.IsFloatingCellHeightChanged = false;
                        return;
                    }
                }
            }
            else
            {
                // The display path stores the range before the size, so SetFloatingCellRange can
                // release the old flood cells while IsFloatingCell still holds its previous value.
                floatingCellSize = CalculateFloatingCellSizeOnDisplay(column, cellSize, textAlignment, textWrapping, out range);
                SetFloatingCellRange(column, range, textAlignment);
                SetFloatingCellSizeAndPosition(column, floatingCellSize, cellSize, range);
            }
        }

        /// <summary>
        /// Returns true as soon as any cell in the inclusive range belongs to a covered cell. Every
        /// row and column of the range is visited, so the cost grows with its area.
        /// </summary>
        private static bool CheckCoveredCell(ObdeDex grid, GridRangeInfo range)
        {
            for (int i = range.Top; i <= range.Bottom; i++)
            {
                for (int j = range.Left; j <= range.Right; j++)
                {
                    if (grid.CoveredCells.GetCoveredCell(i, j) != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Tells whether a cell already lies inside the floating range of the grid's current cell
        /// while that cell is editing. Without wrapping only the current cell's row counts; with
        /// wrapping, Alt+Enter or a grown height, every row of the range counts. Walkers use this
        /// so they do not take cells the editor holds.
        /// </summary>
        private static bool CheckFloodCell(GridColumn column)
        {
            GridColumn currentColumn = column.GridRow.CellGrid.CurrentCell.Column;
            if (currentColumn == null)
            {
                return false;
            }

            GridRangeInfo range = currentColumn.FloatingCellRange;
            // Any of wrapping, Alt+Enter or a grown height makes the editor's range span rows.
            bool textWrapping = currentColumn.GetTextWrapping() ? true : (currentColumn.IsAltEnterFloatingCell || currentColumn.IsFloatingCellHeightChanged) ? true : false;
            // No current column, an empty range or a current cell that is not editing means
            // nothing is held.
            if (range.IsEmpty || !currentColumn.IsEditing)
            {
                return false;
            }

            if (column.ColumnIndex >= range.Left && column.ColumnIndex <= range.Right)
            {
                if (!textWrapping && column.RowIndex == currentColumn.RowIndex)
                {
                    return true;
                }
                else if (textWrapping && column.RowIndex >= range.Top && column.RowIndex <= range.Bottom)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when some floating cell of the same row covers columnIndex with Left &lt;
        /// columnIndex &lt;= Right. Example: for a range 2..5, index 2 gives false, 3 to 5 give
        /// true and 6 gives false. A row with no cell list gives false.
        /// </summary>
        private static bool CheckFloodCell(GridColumn column, int columnIndex)
        {
            if (column.GridRow.ColumnElements == null)
                return false;
            if (column.GridRow.ColumnElements.Any(fcell => fcell.IsFloatingCell && columnIndex > fcell.FloatingCellRange.Left && !(columnIndex > fcell.FloatingCellRange.Right)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the floating cell size.
        /// </summary>
        /// <param name="column">Column value.</param>
        /// <param name="cellSize">Cell size value.</param>
        /// <param name="range">The range.</param>
        /// <returns>Size.</returns>
        private static Size GetFloatingCellSize(GridColumn column, Size cellSize, out GridRangeInfo range)
        {
            // Out of the range left by ANSI chars
            double leftOutRange = 0;
            // Centred display: half of the overflow must be found on each side. Example: text 260
            // in a 100-wide cell leaves 160, so each side needs 80. With 64-wide empty neighbours
            // each loop takes two columns (64, then 128), and the width becomes 100 + 256 = 356.
            double rightOutRange = 0;
            int columnIndex = column.ColumnIndex;
            int rightColumn = columnIndex;
            int leftColumn = columnIndex;
            int LeftArrayIndex = ArrayIndex;
            int RightArrayIndex = ArrayIndex;
            int leftIndex = columnIndex;
            int rightIndex = columnIndex;
            int totalColumnCount = ColumnElements.Count;
            ObdeDex grid = column.GridRow.CellGrid;
            // Negative when the text is narrower than the cell; then neither loop runs and the
            // range is the cell itself.
            double totalCellRange = column.DisplayTextSize.Width - cellSize.Width;
            // This loop steps up the array, which is down in column index, and moves leftColumn.
            // It stops at a covered cell next to leftColumn or at the end of the list.
            while ((totalCellRange * 0.5) > rightOutRange)
            {
                RightArrayIndex++;
                leftIndex = leftColumn - 1;
                CoveredCellInfo leftCoveredCell = grid.CoveredCells.GetCoveredCell(column.RowIndex, leftIndex);
                if ((RightArrayIndex < totalColumnCount) && leftCoveredCell == null)
                {
                    GridColumn rightCell = ColumnElements[RightArrayIndex];
                    // A negative ColumnIndex in the list ends the walk on this side.
                    if (rightCell.ColumnIndex < 0)
                    {
                        break;
                    }

                    rightIndex = rightCell.ColumnIndex;
                    // Also stops at a non-frozen owner reaching below the first scrolled column,
                    // and at a neighbour with text, being edited, or held by the current editor.
                    if ((columnIndex >= grid.FrozenColumns && rightIndex < grid.VisualContainer.ColScrollLineIndex) || !string.IsNullOrEmpty(rightCell.DisplayText) || rightCell.IsEditing || CheckFloodCell(rightCell))
                    {
                        break;
                    }

                    rightOutRange += rightCell.GetColumnWidth();
                    leftColumn = rightCell.ColumnIndex;
                    // Flood flags are set as cells are taken, before the final range is stored.
                    rightCell.IsFloodCell = true;
                }
                else
                {
                    break;
                }
            }

            // The second loop steps down the array, up in column index, and moves rightColumn. It
            // stops at a covered cell next to rightColumn, at the start of the list, or when an
            // owner in the frozen columns would cross into the scrolling ones.
            while ((totalCellRange * 0.5) > leftOutRange)
            {
                LeftArrayIndex--;
                rightIndex = rightColumn + 1;
                CoveredCellInfo rightCoveredCell = grid.CoveredCells.GetCoveredCell(column.RowIndex, rightIndex);
                if ((LeftArrayIndex >= 0) && rightCoveredCell == null)
                {
                    GridColumn leftCell = ColumnElements[LeftArrayIndex];
                    if (leftCell.ColumnIndex < 0)
                    {
                        break;
                    }

                    rightIndex = leftCell.ColumnIndex;
                    if ((columnIndex < grid.FrozenColumns && rightIndex >= grid.FrozenColumns) || (!string.IsNullOrEmpty(leftCell.DisplayText) || leftCell.IsEditing || CheckFloodCell(leftCell)))
                    {
                        break;
                    }

                    leftOutRange += leftCell.GetColumnWidth();
                    rightColumn = leftCell.ColumnIndex;
                    leftCell.IsFloodCell = true;
                }
                else
                {
                    break;
                }
            }

            if (leftOutRange > 0 || rightOutRange > 0)
            {
                // The added width is cut to a whole number before it is added. The counters are
                // cleared but not read again.
                cellSize.Width += (int)(leftOutRange + rightOutRange);
                leftOutRange = 0;
                rightOutRange = 0;
            }

            range = GridRangeInfo.Cells(column.RowIndex, leftColumn, column.RowIndex, rightColumn);
            return cellSize;
        }

        /// <summary>
        /// One-direction display walker. Right-aligned text moves to lower columns (array index +
        /// 1, column index - 1), and left-aligned text moves to higher ones. It adds the full width
        /// of each empty neighbour until the text fits. Example: left text 250 in column 4, width
        /// 100, with empty 100-wide columns 5 and 6 reaches 300 with range 4..6.
        /// </summary>
        private static Size GetFloatingCellSize(GridColumn column, Size cellSize, HorizontalAlignment textAlignment, out GridRangeInfo range)
        {
            int columnIndex = column.ColumnIndex;
            int outRange = columnIndex;
            int rowIndex = column.RowIndex;
            int arrayIndex = ArrayIndex;
            int cellIndex = columnIndex;
            int totalColumnCount = ColumnElements.Count;
            ObdeDex grid = column.GridRow.CellGrid;
            int frozenColumns = grid.FrozenColumns;
            while (column.DisplayTextSize.Width > cellSize.Width)
            {
                arrayIndex = textAlignment == HorizontalAlignment.Right ? arrayIndex + 1 : arrayIndex - 1;
                cellIndex = textAlignment == HorizontalAlignment.Right ? cellIndex - 1 : cellIndex + 1;
                // The covered-cell test uses the column next to the last one taken, which can
                // differ from the list neighbour when the list skips indices.
                CoveredCellInfo coveredCell = grid.CoveredCells.GetCoveredCell(column.RowIndex, cellIndex);
                if ((arrayIndex >= totalColumnCount) || arrayIndex < 0 || coveredCell != null)
                {
                    break;
                }

                GridColumn nextColumn = ColumnElements[arrayIndex];
                if (nextColumn.ColumnIndex < 0 || CheckFloodCell(nextColumn))
                {
                    break;
                }

                cellIndex = nextColumn.ColumnIndex;
                // Stops when right text of a scrolled owner would enter the frozen columns, when
                // left text of a frozen owner would leave them, or at a neighbour with text or
                // being edited.
                if ((textAlignment == HorizontalAlignment.Right && columnIndex >= grid.VisualContainer.ColScrollLineIndex && cellIndex < frozenColumns) || (textAlignment == HorizontalAlignment.Left && columnIndex < frozenColumns && cellIndex >= frozenColumns) || (!string.IsNullOrEmpty(nextColumn.DisplayText) || nextColumn.IsEditing))
                {
                    break;
                }

                cellSize.Width += nextColumn.GetColumnWidth();
                outRange = nextColumn.ColumnIndex;
                nextColumn.IsFloodCell = true;
            }

            // The range is ordered so Left is never greater than Right, whichever way the walk
            // went.
            if (outRange < columnIndex)
            {
                range = GridRangeInfo.Cells(rowIndex, outRange, rowIndex, columnIndex);
            }
            else
            {
                range = GridRangeInfo.Cells(rowIndex, columnIndex, rowIndex, outRange);
            }

            return cellSize;
        }

        /// <summary>
        /// Grows a cell's area downward in its own column, adding row heights until they reach the
        /// text height. Rows it takes lose any floating state of their own and become flood cells.
        /// Example: text height 50 with 20-high rows takes two more rows, reaching 60, with range
        /// r..r+2.
        /// </summary>
        private static Size GetFloatingCellSizeOnEditInTextWrapping(GridColumn column, Size cellSize, Size textSize, HorizontalAlignment textAlignment, out GridRangeInfo range)
        {
            int columnIndex = column.ColumnIndex;
            int outRowIndex = column.RowIndex;
            int outRange = column.RowIndex;
            bool isWrapRow = false;
            ObdeDex grid = column.GridRow.CellGrid;
            int frozenRows = grid.FrozenRows;
            // Both branches give the column's own range, which may be empty.
            var prevRange = column.FloatingCellRange.IsEmpty ? GridRangeInfo.Empty : column.FloatingCellRange;
            while (textSize.Height > cellSize.Height)
            {
                outRowIndex += 1;
                // Stops past RowCount, when a frozen row would spill into the scrolling rows, or
                // at a covered cell below.
                if (outRowIndex > grid.RowCount || (outRowIndex >= frozenRows && column.RowIndex < frozenRows) || grid.CoveredCells.GetCoveredCell(outRowIndex, columnIndex) != null)
                {
                    break;
                }

                GridColumn downColumn = SelectionHelper.GetGridColumn(grid, new RowColumnIndex(outRowIndex, columnIndex));
                // A row with no realized GridColumn adds no height. The loop still ends, because
                // the row index keeps rising until it passes RowCount.
                if (downColumn != null)
                {
                    // Stops when stretching the previous range down to this row would take in any
                    // covered cell.
                    if ((!prevRange.IsEmpty) && (CheckCoveredCell(grid, GridRangeInfo.Cells(prevRange.Top, prevRange.Left, downColumn.RowIndex, prevRange.Right))))
                    {
                        break;
                    }
                    cellSize.Height += downColumn.GetRowHeight();
                    outRange = outRowIndex;
                    if (downColumn.IsFloatingCell)
                    {
                        // A cell below that was itself floating gives up its flood cells and its
                        // floating state to the cell being edited.
                        ResetFloodCells(column, downColumn.FloatingCellRange, textAlignment, 0, true);
                        downColumn.IsFloatingCell = false;
                    }

                    downColumn.IsFloodCell = true;
                    if (!isWrapRow)
                    {
                        isWrapRow = true;
                    }
                }
            }

            // The range is a single column from the owner's row to the last row taken.
            range = GridRangeInfo.Cells(column.RowIndex, columnIndex, outRange, columnIndex);
            return cellSize;
        }

        /// <summary>
        /// Centred edit walker. Each pass takes one column on each side at once, so the area grows
        /// evenly. It runs while the text is wider, or, after a height change, taller, than the
        /// cell. Because the list is in descending order, rightColumn ends on the lower column
        /// index and leftColumn on the higher, which is why the range puts rightColumn as Left.
        /// </summary>
        private static Size GetFloatingCellSizeOnEditInCenter(GridColumn column, Size cellSize, HorizontalAlignment textAlignment, out GridRangeInfo range)
        {
            // Out of the range left by ANSI chars
            double leftOutRange = 0;
            double rightOutRange = 0;
            int columnIndex = column.ColumnIndex;
            int rightColumn = columnIndex;
            int leftColumn = columnIndex;
            int rightArrayIndex = ArrayIndex;
            int leftArrayIndex = ArrayIndex;
            int leftIndex = columnIndex;
            int rightIndex = columnIndex;
            GridRangeInfo altRange = GridRangeInfo.Empty;
            bool isEmptyRight = false;
            bool isEmptyLeft = false;
            GridColumn leftCell = null;
            GridColumn rightCell = null;
            ObdeDex grid = column.GridRow.CellGrid;
            int frozenColumns = grid.FrozenColumns;
            while (column.DisplayTextSize.Width > cellSize.Width || (column.IsFloatingCellHeightChanged && column.DisplayTextSize.Height > cellSize.Height))
            {
                rightArrayIndex++;
                leftArrayIndex--;
                leftIndex = leftColumn + 1;
                rightIndex = rightColumn - 1;
                CoveredCellInfo leftCoveredCol = grid.CoveredCells.GetCoveredCell(column.RowIndex, leftIndex);
                // A covered cell beside either current edge ends the growth.
                if (grid.CoveredCells.GetCoveredCell(column.RowIndex, rightIndex) != null || leftCoveredCol != null)
                {
                    break;
                }

                if (rightArrayIndex < ColumnElements.Count && leftArrayIndex >= 0)
                {
                    leftCell = ColumnElements[leftArrayIndex];
                    rightCell = ColumnElements[rightArrayIndex];
                    // Running out of cells or meeting a negative index on either side sets
                    // isEmptyRight, which leads to the break below.
                    if (leftCell.ColumnIndex < 0 || rightCell.ColumnIndex < 0)
                    {
                        isEmptyRight = true;
                    }

                    leftIndex = leftCell.ColumnIndex;
                    rightIndex = rightCell.ColumnIndex;
                }
                else
                {
                    isEmptyRight = true;
                }

                // Also stops at the header columns, at a scrolled-out column, or when a frozen
                // owner would leave the frozen area. Only this break sets isEmptyLeft, which lets
                // the text wrap below.
                if ((rightIndex < grid.HeaderColumns && columnIndex < frozenColumns) || isEmptyRight || (columnIndex >= frozenColumns && rightIndex < grid.VisualContainer.ColScrollLineIndex) || (columnIndex < frozenColumns && leftIndex >= frozenColumns))
                {
                    isEmptyLeft = true;
                    break;
                }

                // The first scrolled column adds only its visible part when it is clipped.
                if (rightCell.ColumnIndex == grid.VisualContainer.ColScrollLineIndex)
                {
                    var line = grid.ScrollColumns.GetVisibleLineAtLineIndex(grid.VisualContainer.ScrollColumns.ScrollLineIndex);
                    rightOutRange += line.IsClipped ? line.ClippedSize : rightCell.GetColumnWidth();
                }
                else
                {
                    rightOutRange += rightCell.GetColumnWidth();
                }

                rightColumn = rightCell.ColumnIndex;
                // A cell already floating gives up its own flood cells and its floating state to
                // the edited cell.
                if (rightCell.IsFloatingCell)
                {
                    ResetFloodCells(column, rightCell.FloatingCellRange, HorizontalAlignment.Right, rightColumn, true);
                    rightCell.IsFloatingCell = false;
                }

                rightCell.IsFloodCell = true;
                // The last visible body column adds only its clipped size.
                if (leftCell.ColumnIndex == grid.VisualContainer.ColLastBodyVisibleIndex)
                {
                    leftOutRange += grid.ScrollColumns.GetVisibleLineAtLineIndex(leftCell.ColumnIndex).ClippedSize;
                }
                else
                {
                    leftOutRange += leftCell.GetColumnWidth();
                }

                leftColumn = leftCell.ColumnIndex;
                if (leftCell.IsFloatingCell)
                {
                    ResetFloodCells(column, leftCell.FloatingCellRange, HorizontalAlignment.Left, leftColumn, true);
                    leftCell.IsFloatingCell = false;
                }

                leftCell.IsFloodCell = true;
                if (leftOutRange > 0 || rightOutRange > 0)
                {
                    // Width is added each pass, cut to a whole number, so the loop condition sees
                    // the new width.
                    cellSize.Width += (int)(leftOutRange + rightOutRange);
                    leftOutRange = 0;
                    rightOutRange = 0;
                }
            }

            // Only a TextBox editor can be switched to wrapping.
            Windows.UI.Xaml.Controls.TextBox textBox = null;
            if (column.GetCurrentCellRendererElement() is Windows.UI.Xaml.Controls.TextBox)
            {
                textBox = column.GetCurrentCellRendererElement() as Windows.UI.Xaml.Controls.TextBox;
            }

            if (textBox != null)
            {
                string text = textBox.Text;
                // Wrapping is tried only when growth hit a limit (isEmptyLeft) and the editor's
                // text is not blank.
                if (isEmptyLeft && !string.IsNullOrWhiteSpace(text))
                {
                    Size newTextSize = Size.Empty;
                    Size constraintSize = Size.Empty;
                    // A cell already floating while edited is measured within its own column and
                    // wraps there; otherwise the width gained so far is used.
                    if (column.IsFloatingCellEditing)
                    {
                        column.SetTextWrapping(true);
                        constraintSize = new Size(column.GetColumnWidth(), column.GetRowHeight());
                    }
                    else
                    {
                        constraintSize = new Size(cellSize.Width, column.GetRowHeight());
                    }

                    newTextSize = column.GetDisplayTextSize(text, constraintSize, true);
                    if (cellSize.Height < newTextSize.Height)
                    {
                        // The editor's line breaks and wrapping are switched on later through
                        // the dispatcher, so they are not changed in the middle of the current
                        // measure and layout pass.
                        var ignored = textBox.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                        {
                            textBox.AcceptsReturn = true;
                            textBox.TextWrapping = TextWrapping.Wrap;
                        });

                        cellSize.Height = GetFloatingCellSizeOnEditInTextWrapping(column, cellSize, newTextSize, textAlignment, out altRange).Height;
                        // A floating cell under edit goes back to its own column and grows only
                        // downward.
                        if (column.IsFloatingCellEditing)
                        {
                            cellSize.Width = column.GetColumnWidth();
                            leftColumn = columnIndex;
                            rightColumn = columnIndex;
                        }

                        // Marks the cell as grown, which lets later passes keep growing by height
                        // and is cleared at end of edit.
                        column.IsFloatingCellHeightChanged = true;
                    }
                }
            }

            // When wrapping added rows, their Top and Bottom replace the single row.
            if (!altRange.IsEmpty)
            {
                range = GridRangeInfo.Cells(altRange.Top, rightColumn, altRange.Bottom, leftColumn);
            }
            else
            {
                range = GridRangeInfo.Cells(column.RowIndex, rightColumn, column.RowIndex, leftColumn);
            }

            return cellSize;
        }

        /// <summary>
        /// One-direction edit walker that moves like the display one. When it meets a limit it
        /// switches the editor to wrapping and grows downward instead of stopping. Clipped first or
        /// last columns add only their visible part.
        /// </summary>
        private static Size GetFloatingCellSizeOnEdit(GridColumn column, Size cellSize, HorizontalAlignment textAlignment, out GridRangeInfo range)
        {
            int columnIndex = column.ColumnIndex;
            int arrayIndex = ArrayIndex;
            int cellIndex = columnIndex;
            int outRange = columnIndex;
            int rowIndex = column.RowIndex;
            GridRangeInfo altRange = GridRangeInfo.Empty;
            GridColumn nextColumn = null;
            bool isEmpty = false;
            ObdeDex grid = column.GridRow.CellGrid;
            int frozenColumns = grid.FrozenColumns;
            while (column.DisplayTextSize.Width > cellSize.Width || (column.IsFloatingCellHeightChanged && column.DisplayTextSize.Height > cellSize.Height))
            {
                arrayIndex = textAlignment == HorizontalAlignment.Right ? arrayIndex + 1 : arrayIndex - 1;
                cellIndex = textAlignment == HorizontalAlignment.Right ? cellIndex - 1 : cellIndex + 1;
                // A covered cell ends the growth without any wrapping.
                if (grid.CoveredCells.GetCoveredCell(column.RowIndex, cellIndex) != null)
                {
                    break;
                }

                if (arrayIndex < ColumnElements.Count && arrayIndex >= 0)
                {
                    nextColumn = ColumnElements[arrayIndex];
                    if (nextColumn.ColumnIndex < 0)
                    {
                        isEmpty = true;
                    }

                    cellIndex = nextColumn.ColumnIndex;
                }
                else
                {
                    isEmpty = true;
                }

                // A limit is the end of the list, a negative index, or a frozen boundary in the
                // direction of growth. Every path through this branch ends in a break.
                if (isEmpty || (textAlignment == HorizontalAlignment.Right && columnIndex >= grid.VisualContainer.ColScrollLineIndex && cellIndex < frozenColumns) || (textAlignment == HorizontalAlignment.Left && columnIndex < frozenColumns && cellIndex >= frozenColumns))
                {
                    Size newTextSize = Size.Empty;
                    string text = string.Empty;
                    // A non-TextBox editor leaves text empty, so an empty string is measured.
                    if (column.GetCurrentCellRendererElement() is Windows.UI.Xaml.Controls.TextBox)
                    {
                        Windows.UI.Xaml.Controls.TextBox uiElement = column.GetCurrentCellRendererElement() as Windows.UI.Xaml.Controls.TextBox;
                        if (uiElement == null)
                        {
                            break;
                        }

                        // The editor's line breaks and wrapping are switched on whatever the text's height,
                        // through the dispatcher, after the current measure and layout pass.
                        var ignored = uiElement.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                        {
                            uiElement.AcceptsReturn = true;
                            uiElement.TextWrapping = TextWrapping.Wrap;
                        });

                        text = uiElement.Text;
                    }

                    Size textSizeConstraint = cellSize;
                    // Alt+Enter text is measured with the row height as the height limit.
                    if (column.IsAltEnterFloatingCell)
                    {
                        textSizeConstraint = new Size(cellSize.Width, column.GetRowHeight());
                    }

                    newTextSize = column.GetDisplayTextSize(text, textSizeConstraint, true);
                    if (cellSize.Height < newTextSize.Height)
                    {
                        cellSize.Height = GetFloatingCellSizeOnEditInTextWrapping(column, textSizeConstraint, newTextSize, textAlignment, out altRange).Height;
                        if (column.IsAltEnterFloatingCell)
                        {
                            // Alt+Enter keeps its own flag and does not set the height flag.
                            break;
                        }

                        column.IsFloatingCellHeightChanged = true;
                    }

                    break;
                }
                else
                {
                    // Only the visible part of the last body column or of a clipped first scrolled
                    // column is added, each cut to a whole number.
                    if (nextColumn.ColumnIndex == grid.VisualContainer.ColLastBodyVisibleIndex)
                    {
                        cellSize.Width += (int)grid.ScrollColumns.GetVisibleLineAtLineIndex(cellIndex).ClippedSize;
                    }
                    else if (cellIndex == grid.VisualContainer.ColScrollLineIndex)
                    {
                        var line = grid.ScrollColumns.GetVisibleLineAtLineIndex(grid.VisualContainer.ScrollColumns.ScrollLineIndex);
                        int width = (int)(line.IsClipped ? line.ClippedSize : nextColumn.GetColumnWidth());
                        cellSize.Width += width;
                    }
                    else
                    {
                        cellSize.Width += nextColumn.GetColumnWidth();
                    }

                    outRange = nextColumn.ColumnIndex;
                    if (nextColumn.IsFloatingCell)
                    {
                        // A floating neighbour gives up its flood cells, except those from
                        // outRange on in its growth direction, and stops floating.
                        ResetFloodCells(column, nextColumn.FloatingCellRange, textAlignment, outRange, true);
                        nextColumn.IsFloatingCell = false;
                    }

                    nextColumn.IsFloodCell = true;
                }
            }

            // The range is ordered so Left is the lower index. When wrapping added rows, their Top
            // and Bottom are used.
            if (outRange < columnIndex)
            {
                if (altRange.IsEmpty)
                {
                    range = GridRangeInfo.Cells(rowIndex, outRange, rowIndex, columnIndex);
                }
                else
                {
                    // For right alignment with extra rows, Left is set to the lower outRange and
                    // Right to columnIndex.
                    range = GridRangeInfo.Cells(altRange.Top, outRange, altRange.Bottom, columnIndex);
                }
            }
            else if (outRange >= columnIndex)
            {
                if (altRange.IsEmpty)
                {
                    range = GridRangeInfo.Cells(rowIndex, columnIndex, rowIndex, outRange);
                }
                else
                {
                    range = GridRangeInfo.Cells(altRange.Top, columnIndex, altRange.Bottom, outRange);
                }
            }
            else
            {
                range = GridRangeInfo.Cells(rowIndex, columnIndex, rowIndex, columnIndex);
            }

            return cellSize;
        }

        /// <summary>
        /// Sideways growth for Alt+Enter text, starting from the size the downward walk already
        /// reached.
        /// </summary>
        private static Size GetFloatingCellSizeOnAltEnter(GridColumn column, Size cellSize, HorizontalAlignment textAlignment, out GridRangeInfo range)
        {
            Size textSize = Size.Empty;
            if (textAlignment == HorizontalAlignment.Center)
            {
                textSize = GetFloatingCellSizeOnEditInCenter(column, cellSize, textAlignment, out range);
            }
            else
            {
                textSize = GetFloatingCellSizeOnEdit(column, cellSize, textAlignment, out range);
            }

            return textSize;
        }

        /// <summary>
        /// Single-line editing changes the width and range; wrapped or Alt+Enter editing goes
        /// through the height handler.
        /// </summary>
        private static void SetFloatingCellSizeAndRangeOnEdit(GridColumn column, Size floatingCellSize, Size cellSize, GridRangeInfo floatingCellRange, HorizontalAlignment textAlignment, bool textWrapping)
        {
            if (!textWrapping && !column.IsAltEnterFloatingCell)
            {
                SetFloatingCellWidthOnEdit(column, floatingCellSize, cellSize, textAlignment, floatingCellRange);
            }
            else
            {
                SetFloatingCellHeightOnEdit(column, floatingCellSize, cellSize, floatingCellRange, textWrapping);
            }
        }

        /// <summary>
        /// Stores a new single-line edit range unless it lies inside the previous one in the
        /// direction of growth, with the same bottom. Example: a left-aligned area 3..6 that would
        /// shrink to 3..5 stays 3..6 while the text is not blank. The Left test is strict, so an
        /// equal Right is stored again.
        /// </summary>
        private static void SetFloatingCellWidthOnEdit(GridColumn column, Size floatingCellSize, Size cellSize, HorizontalAlignment textAlignment, GridRangeInfo floatingCellRange)
        {
            GridRangeInfo prefloatingrange = column.FloatingCellRange;
            if ((!prefloatingrange.IsEmpty) && (column.IsFloatingCell) && (!string.IsNullOrWhiteSpace(column.DisplayText)) && (((textAlignment == HorizontalAlignment.Right && floatingCellRange.Left >= prefloatingrange.Left) ||
                (textAlignment == HorizontalAlignment.Left && floatingCellRange.Right < prefloatingrange.Right) || (textAlignment == HorizontalAlignment.Center && floatingCellRange.Left >= prefloatingrange.Left && floatingCellRange.Right <= prefloatingrange.Right)) && (prefloatingrange.Bottom == floatingCellRange.Bottom)))
            {
                return;
            }

            column.FloatingCellRange = floatingCellRange;
            // A grown cell releases rows of the old range: all rows when centred, otherwise only
            // those below the new bottom.
            if (column.IsFloatingCellHeightChanged)
            {
                if (textAlignment == HorizontalAlignment.Center)
                {
                    ResetFloodCells(column, prefloatingrange, true);
                }
                else
                {
                    ResetFloodCells(column, prefloatingrange, false);
                }
            }

            // Cells of the old range outside the new one, on the side the alignment grows, lose
            // their flood flag.
            if (prefloatingrange != floatingCellRange)
            {
                ResetFloodCells(column, prefloatingrange, textAlignment, 0, false);
            }

            SetFloatingCellSizeAndPosition(column, floatingCellSize, cellSize, floatingCellRange);
        }

        /// <summary>
        /// Stores a wrapped or Alt+Enter range. For Alt+Enter text whose new width is narrower than
        /// the stored width, the stored width and columns are kept and only the bottom is taken
        /// from the new range. If the height is also unchanged, nothing is stored.
        /// </summary>
        private static void SetFloatingCellHeightOnEdit(GridColumn column, Size floatingCellSize, Size cellSize, GridRangeInfo floatingCellRange, bool textWrapping)
        {
            GridRangeInfo prefloatingrange = column.FloatingCellRange;
            if (column.IsAltEnterFloatingCell && floatingCellSize.Width < column.FloatingCellSize.Width)
            {
                if (!column.IsFloatingCellHeightChanged || (column.IsFloatingCellHeightChanged && column.GetTextAlignment() != HorizontalAlignment.Center))
                {
                    if (floatingCellSize.Height == column.FloatingCellSize.Height)
                    {
                        return;
                    }

                    floatingCellSize.Width = column.FloatingCellSize.Width;
                    floatingCellRange = GridRangeInfo.Cells(prefloatingrange.Top, prefloatingrange.Left, floatingCellRange.Bottom, prefloatingrange.Right);
                }
            }

            column.FloatingCellRange = floatingCellRange;
            SetFloatingCellSizeAndPosition(column, floatingCellSize, cellSize, floatingCellRange);
            // Rows released by a smaller range are cleared; a centred cell with a grown height
            // clears every cell of the old range.
            if (prefloatingrange != column.FloatingCellRange)
            {
                if (column.GetTextAlignment() == HorizontalAlignment.Center && column.IsFloatingCellHeightChanged)
                {
                    ResetFloodCells(column, prefloatingrange, true);
                }
                else
                {
                    ResetFloodCells(column, prefloatingrange, false);
                }
            }
        }

        /// <summary>
        /// Marks every realized cell of the stored range, other than the owner, as flooded. Any
        /// floating cell inside gives up its flood cells and its floating state first.
        /// </summary>
        private static void SetFloodCells(GridColumn column, HorizontalAlignment alignment)
        {
            GridRangeInfo floatingcell = column.FloatingCellRange;
            for (int rowIndex = floatingcell.Top; rowIndex <= floatingcell.Bottom; rowIndex++)
            {
                for (int columnIndex = floatingcell.Left; columnIndex <= floatingcell.Right; columnIndex++)
                {
                    GridColumn cell = SelectionHelper.GetGridColumn(column.GridRow.CellGrid,
                        new RowColumnIndex(rowIndex, columnIndex));
                    if (cell != null && cell != column)
                    {
                        if (cell.IsFloatingCell)
                        {
                            ResetFloodCells(column, cell.FloatingCellRange, HorizontalAlignment.Center, 0, false);
                            cell.IsFloatingCell = false;
                        }

                        if (!cell.IsFloodCell)
                        {
                            cell.IsFloodCell = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the display range. It returns without clearing old flood cells when the range is
        /// unchanged, or when the column is not floating yet. The test groups as (not empty and
        /// equal) or not floating.
        /// </summary>
        private static void SetFloatingCellRange(GridColumn column, GridRangeInfo range, HorizontalAlignment textAlignment)
        {
            GridRangeInfo prefloatingrange = column.FloatingCellRange;
            column.FloatingCellRange = range;
            if ((!prefloatingrange.IsEmpty) && (prefloatingrange.Equals(column.FloatingCellRange)) || (!column.IsFloatingCell))
            {
                return;
            }

            ResetFloodCells(column, prefloatingrange, textAlignment, 0, false);
        }

        /// <summary>
        /// A cell floats only when its computed size differs from its own size. Its start position
        /// comes from the visible line of the range's Left column; if that column is not visible,
        /// the old start position is kept.
        /// </summary>
        private static void SetFloatingCellSizeAndPosition(GridColumn column, Size floatingCellSize, Size cellSize, GridRangeInfo range)
        {
            if (floatingCellSize.Width != cellSize.Width || floatingCellSize.Height != cellSize.Height)
            {
                VisibleLineInfo line = column.GridRow.CellGrid.ScrollColumns.GetVisibleLineAtLineIndex(range.Left);
                column.IsFloatingCell = true;
                column.FloatingCellSize = floatingCellSize;
                if (line != null)
                {
                    // While editing and the first line is clipped at the body's start, the hidden
                    // part (Size - ClippedSize) is used. Example: Size 100, ClippedSize 60,
                    // ClippedOrigin 50 gives 10 for the owner's own line, or Origin + 40 for
                    // another line. Otherwise the line's Origin is used.
                    column.FloatingCellStartPosition = column.IsEditing && line.IsClippedBody && line.IsClippedOrigin ?
                        column.ColumnIndex == line.LineIndex ? line.ClippedOrigin - (line.Size - line.ClippedSize) : line.Origin + (line.Size - line.ClippedSize) : line.Origin;
                }
            }
            else if (column.IsFloatingCell)
            {
                // A size equal to the cell size means no floating: the geometry is cleared, but
                // flood cells are left as they are.
                ResetFloatingCell(column, false);
                column.IsFloatingCell = false;
            }
        }

        /// <summary>
        /// Clears IsFloodCell on cells of an old range that the column's current range no longer
        /// covers in its growth direction. Example: a left-aligned area 3..7 that is now 3..5
        /// clears columns 6 and 7. With resetAll, every cell of the old range is cleared except
        /// those skipped by columnIndex.
        /// </summary>
        private static void ResetFloodCells(GridColumn column, GridRangeInfo range, HorizontalAlignment textAlignment, int columnIndex, bool resetAll)
        {
            GridRangeInfo prefloatingrange = range;
            GridRangeInfo floatingcell = column.FloatingCellRange;
            // Nothing is done for an empty old range, or for an empty current range unless
            // resetAll is set.
            if (prefloatingrange.IsEmpty || ((floatingcell.IsEmpty) && !resetAll))
            {
                return;
            }

            // An old range that starts further left than the current one is always cleared in
            // full.
            if (prefloatingrange.Left < floatingcell.Left)
            {
                resetAll = true;
            }

            for (int rowIndex = prefloatingrange.Top; rowIndex <= prefloatingrange.Bottom; rowIndex++)
            {
                for (int fcolumnIndex = prefloatingrange.Left; fcolumnIndex <= prefloatingrange.Right; fcolumnIndex++)
                {
                    // Left alignment clears only columns past the current Right, right alignment
                    // only those before the current Left, and centre those outside both. Any other
                    // alignment clears all of them. Columns claimed by another floating cell of
                    // the row are kept.
                    if (resetAll || ((fcolumnIndex > floatingcell.Right || textAlignment != HorizontalAlignment.Left) && (fcolumnIndex < floatingcell.Left
                        || textAlignment != HorizontalAlignment.Right) && (fcolumnIndex < floatingcell.Left || fcolumnIndex > floatingcell.Right
                        || textAlignment != HorizontalAlignment.Center) && (!CheckFloodCell(column, fcolumnIndex))))
                    {
                        // columnIndex protects part of the range. With resetAll and right
                        // alignment, columns at or above a positive columnIndex are kept. With
                        // left alignment, columns at or below columnIndex are kept.
                        if (!resetAll
                            || !(columnIndex > 0 && fcolumnIndex >= columnIndex
                            && textAlignment == HorizontalAlignment.Right))
                        {
                            if (!(fcolumnIndex <= columnIndex && textAlignment == HorizontalAlignment.Left))
                            {
                                GridColumn cell = SelectionHelper.GetGridColumn(column.GridRow.CellGrid,
                                 new RowColumnIndex(rowIndex, fcolumnIndex));
                                if ((cell != null) && (cell != null) && (cell.IsFloodCell))
                                {
                                    ////Alt Enter floating cell column text does not shown properly.
                                    ////WRAP TEXT need to check because of the value should be reset when it is large than height.
                                    if ((!CheckFloodCell(cell) && !resetAll) || resetAll)
                                    {
                                        cell.IsFloodCell = false;

                                        // The cleared cell is redrawn only while the current cell
                                        // is editing and the alignment is not right.
                                        if (cell.GridRow.CellGrid.CurrentCell.Column != null && cell.GridRow.CellGrid.CurrentCell.IsEditing && textAlignment != HorizontalAlignment.Right)
                                            cell.GridRow.CellGrid.InvalidateCell(rowIndex, fcolumnIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases rows of an old range that lie below the column's current bottom, or every cell
        /// when resetAll is set, and redraws each one it clears. Example: old rows 5..8 with a
        /// current bottom of 6 clear rows 7 and 8.
        /// </summary>
        private static void ResetFloodCells(GridColumn column, GridRangeInfo prevFloatCellRange, bool resetAll)
        {
            // Without resetAll, an old range that does not reach below the current bottom has
            // nothing to release.
            if (prevFloatCellRange.IsEmpty || (!prevFloatCellRange.IsEmpty && prevFloatCellRange.Bottom <= column.FloatingCellRange.Bottom && !resetAll))
            {
                return;
            }

            for (int rowIndex = prevFloatCellRange.Top; rowIndex <= prevFloatCellRange.Bottom; rowIndex++)
            {
                for (int fcolumnIndex = prevFloatCellRange.Left; fcolumnIndex <= prevFloatCellRange.Right; fcolumnIndex++)
                {
                    if (resetAll || rowIndex > column.FloatingCellRange.Bottom)
                    {
                        GridColumn cell = SelectionHelper.GetGridColumn(column.GridRow.CellGrid,
                                 new RowColumnIndex(rowIndex, fcolumnIndex));
                        if ((cell != null) && (cell.IsFloodCell))
                        {
                            cell.IsFloodCell = false;
                            if (rowIndex > column.FloatingCellRange.Bottom || resetAll)
                            {
                                cell.GridRow.CellGrid.InvalidateCell(rowIndex, fcolumnIndex);
                            }
                        }
                    }
                }
            }
        }
    }
}
