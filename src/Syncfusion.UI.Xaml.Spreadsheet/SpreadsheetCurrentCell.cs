/*
 * Connects the grid's generic current-cell handling to a worksheet. Editing, focus, key, character
 * and state calls go to the renderer of the active SpreadsheetColumn, and worksheet protection is
 * checked before the cell moves or enters edit mode. Column is the shared state: SetColumn
 * replaces it and pushes the current-cell state to its renderer, and BeginEdit resyncs it when the
 * current cell has moved since. EndEdit wraps the commit in one history transaction, then writes
 * the value, refreshes the column, width and row height, raises the end-edit event and redraws.
 * After protection changes, the protect and unprotect handlers redraw headers and selection, and
 * protecting can move the current cell off a locked cell.
 */
using System;
using System.Linq;
using global::Windows.ApplicationModel.DataTransfer;
using global::Windows.UI.Xaml;
using global::Windows.UI.Xaml.Controls;
using global::Windows.UI.Xaml.Documents;
using global::Windows.UI.Xaml.Input;
using global::Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Grid.Collections.ComponentModel;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Windows.Foundation;
using Windows.UI.Core;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents the class used to modify the cells of spreadsheet.
    /// </summary>
    public partial class SpreadsheetCurrentCell : GridCurrentCell
    {
        #region Fields

        /// <summary>
        /// Owning grid, cleared in Dispose, so members that dereference it must not be called after
        /// disposal.
        /// </summary>
        SpreadsheetGrid grid;

        #endregion

        #region Properties

        /// <summary>
        /// Comes from the renderer of Column, so Column must already be set.
        /// </summary>
        protected override bool HasCurrentCellState
        {
            get { return Column.Renderer.HasCurrentCellState; }
        }
        internal SpreadsheetColumn Column { get; set; }

        /// <summary>
        /// Read from the worksheet cell at the current RowIndex and ColumnIndex on each access, not
        /// from the Column object.
        /// </summary>
        public IStyle Style
        {
            get
            {
                return grid.Worksheet[RowIndex, ColumnIndex].CellStyle;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the SpreadsheetCurrentCell class.
        /// </summary>
        /// <param name="grid">The spreadsheet grid.</param>
        public SpreadsheetCurrentCell(SpreadsheetGrid grid) : base(grid)
        {
            this.grid = grid;
        }

        #endregion

        #region Internal Methods
        /// <summary>
        /// If unlocked cells cannot be selected, only headers and the selection are redrawn and the
        /// current cell stays put. If only locked cells are barred and the active range is locked,
        /// the method looks for a cell that CanMove accepts and moves there.
        /// </summary>
        internal void OnProtectSheet()
        {
            if (!GridExcelHelper.CanSelectUnLockedCells(grid.Worksheet))
            {
                if (grid.SelectedRanges.Count > 0)
                {
                    // For each selected range, the header-row cells over its columns and the
                    // header-column cells beside its rows are invalidated so their highlight
                    // redraws under the new protection.
                    foreach (var range in grid.SelectedRanges.Select(r => r.ExpandRange(0, 0, grid.RowCount, grid.ColumnCount)))
                    {
                        grid.InvalidateCell(GridRangeInfo.Cells(grid.HeaderRows - 1, range.Left, grid.HeaderRows - 1, range.Right));
                        grid.InvalidateCell(GridRangeInfo.Cells(range.Top, grid.HeaderColumns - 1, range.Bottom, grid.HeaderColumns - 1));
                    }

                    grid.InvalidateSelection();
                    return;
                }
            }
            else if (!GridExcelHelper.CanSelectLockedCells(grid.Worksheet))
            {
                if (grid.SelectedRanges.Count <= 0)
                    return;
                // Content area without header rows and columns; its Left and Top are where the
                // scan wraps to when it runs past the used range.
                var rangeInfo = new GridRangeInfo(grid.HeaderRows, grid.HeaderColumns, grid.RowCount - 1, grid.ColumnCount - 1);
                var range = grid.Worksheet.Range[grid.SelectedRanges.ActiveRange.ConvertGridRangeToExcelRange(grid)];

                if (range.CellStyle.Locked)
                {
                    // When the whole used range is locked there is no unlocked cell to move to, so
                    // only the redraw is done.
                    if (grid.Worksheet.UsedRange.CellStyle.Locked)
                    {
                        foreach (var r in grid.SelectedRanges.Select(r => r.ExpandRange(0, 0, grid.RowCount, grid.ColumnCount)))
                        {
                            grid.InvalidateCell(GridRangeInfo.Cells(grid.HeaderRows - 1, r.Left, grid.HeaderRows - 1, r.Right));
                            grid.InvalidateCell(GridRangeInfo.Cells(r.Top, grid.HeaderColumns - 1, r.Bottom, grid.HeaderColumns - 1));
                        }

                        grid.InvalidateSelection();
                        return;
                    }
                    // The scan starts at the first visible column to the right of the current
                    // range, in the current row.
                    var column = grid.GetVisibleRowColumnIndex(RowIndex, Range.Right + 1).ColumnIndex;
                    // The body always ends in break, so it runs once; the real scan is the inner
                    // while loop.
                    for (var row = RowIndex; ; row++)
                    {
                        // Starts as the current cell, so if the loop ends without a CanMove match,
                        // no move happens.
                        var rowCol = new RowColumnIndex(RowIndex, ColumnIndex);

                        // The condition tests the cell read on the previous pass, so the scan can
                        // also stop once it reads an unlocked cell that CanMove did not pick.
                        while (range.CellStyle.Locked)
                        {
                            if (CanMove(new RowColumnIndex(row, column)))
                            {
                                rowCol = new RowColumnIndex(row, column);
                                break;
                            }
                            range = grid.Worksheet.Range[row, column];
                            column = grid.GetVisibleRowColumnIndex(row, column + 1).ColumnIndex;
                            // Past the last used column the scan goes to the next row at the
                            // content's left edge. For example, with LastColumn 5 and the column
                            // stepping to 6, row r becomes r+1 and the column becomes
                            // rangeInfo.Left.
                            if (column > grid.Worksheet.UsedRange.LastColumn)
                            {
                                row = row + 1;
                                column = rangeInfo.Left;
                            }
                            // Past the last used row the scan goes back to the top content row and
                            // moves one column on.
                            if (row > grid.Worksheet.UsedRange.LastRow)
                            {
                                row = rangeInfo.Top;
                                column++;
                            }
                        }
                        // Moves only when the found cell differs from the current one, so no
                        // redundant move happens.
                        if (rowCol != CellRowColumnIndex)
                            MoveCurrentCell(rowCol.RowIndex, rowCol.ColumnIndex);
                        break;

                    }
                }
            }

        }

        /// <summary>
        /// Protection was lifted, so headers along each selected range and the selection are
        /// redrawn the same way as when protecting.
        /// </summary>
        internal void OnUnProtectSheet(IWorksheet worksheet)
        {
            foreach (var range in grid.SelectedRanges.Select(r => r.ExpandRange(0, 0, grid.RowCount, grid.ColumnCount)))
            {
                grid.InvalidateCell(GridRangeInfo.Cells(grid.HeaderRows - 1, range.Left, grid.HeaderRows - 1, range.Right));
                grid.InvalidateCell(GridRangeInfo.Cells(range.Top, grid.HeaderColumns - 1, range.Bottom, grid.HeaderColumns - 1));
            }

            grid.InvalidateSelection();
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// On a password-protected sheet, a locked target is allowed only if the sheet lets locked
        /// cells be selected; unprotected sheets accept any cell.
        /// </summary>
        protected override bool CanMove(RowColumnIndex rowCol)
        {
            var cell = grid.Worksheet[rowCol.RowIndex, rowCol.ColumnIndex];
            if (grid.Worksheet.IsPasswordProtected)
            {
                return (!cell.CellStyle.Locked || GridExcelHelper.CanSelectLockedCells(grid.Worksheet));
            }
            return true;
        }

        /// <summary>
        /// Refused while editing is disabled, a fill series or selection drag is in progress, or a
        /// row or column is being resized. forceEdit skips the cancellable begin-edit event but not
        /// these checks or the locked-cell check.
        /// </summary>
        public override bool BeginEdit(bool forceEdit=false)
        {
            if (!grid.AllowEditing || grid.FillSeriesController.IsFillSelection || grid.SelectionController.IsInSelection || grid.IsInResizing)
                return false;

            // The current cell may have moved since Column was last set, so the column object is
            // fetched again before the renderer is used.
            if (CellRowColumnIndex != Column.CellRowColumnIndex)
            {
                var column = grid.GetGridColumn(CellRowColumnIndex);
                SetColumn(column);
            }

            // On a protected sheet, a cell with no style is treated as locked and blocked like
            // one, with a read-only message.
            if (!HasCurrentCell || Column == null || (grid.Worksheet.IsPasswordProtected && (Column.ExcelStyle == null || Column.ExcelStyle.Locked)) )
            {
                grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, Helpers.MessageBoxType.OK);
                return false;
            }

            if (forceEdit || RaiseCurrentCellBeginEditEvent(CellRowColumnIndex))
            {
                ScrollInView(CellRowColumnIndex);
                var excelValue = Column.ExcelRange.Value;

                var isEditing = Column.Renderer.BeginEdit(CellRowColumnIndex, Column.Element, Column);

                var coveredCell = grid.CoveredCells.GetCoveredCell(CellRowColumnIndex.RowIndex, CellRowColumnIndex.ColumnIndex);

                // The renderer's result is stored both on the column and on this object so both
                // report the same edit state.
                Column.IsEditing = isEditing;
                this.isEditing = isEditing;
                grid.SelectionController.SelectionFrame.ShowHideTouchIndicator(false);//hide the Touch indictor
                // Data bars, axis lines, icon-set borders and sparkline borders are hidden while
                // editing; EndEdit shows them again.
                if (IsEditing)
                {
                    grid.OnCurrentCellEditing();
                    Column.Element.UpdateDataBarBorder(false);
                    Column.Element.UpdateAxisBarLine(false);
                    Column.Element.UpdatedIconSetsBorder(false);
                    Column.UpdateSparklineBorder();
                }
            }

            if (isEditing && grid.AllowFloatingCellInEdit)
            {
                GridFloatingCellHelper.InvalidateFloatingCell(Column);
            }

            return isEditing;
        }

        /// <summary>
        /// Clears the edit flags first, then opens a "CellValue" history transaction. The wrap-text
        /// and row-autofit entries pushed here and the formula-helper value write end up in one
        /// undo step when it is committed near the end.
        /// </summary>
        public override void EndEdit(bool canCommit = true)
        {
            Column.IsEditing = false;
            isEditing = false;
            grid.Spreadsheet.HistoryManager.BeginTransaction("CellValue");
            if (grid.Spreadsheet.HistoryManager.Enabled)
            {
                grid.Spreadsheet.HistoryManager.Push(new History.HistoryWrapText(this.Column.ExcelRange, grid.Spreadsheet));
                grid.Spreadsheet.HistoryManager.Push(new History.HistoryAutoFitRowHeightCommand(this.Column.ExcelRange, grid.Spreadsheet, false));
            }
            //Setting cell value in formula seperetely.
            FormulaHelper.OnEndEdit(grid.Spreadsheet, grid, this);
            // Changes are saved only when canCommit is true, but the modified flag is cleared
            // either way, so discarded edits are not saved later.
            if (IsModified)
            {
                if (canCommit)
                    Column.Renderer.RaiseSaveChanges();
                this.IsModified = false;
            }

            Column.Renderer.EndEdit(this.CellRowColumnIndex, Column.Element, Column);
            // Re-read from the worksheet after the renderer ends editing, so it holds the stored
            // value rather than the editor text.
            CurrentCellValue = Column.ExcelRange.Value;
            FrameworkElement element;
            Column.UpdateColumn(out element);

            // Number and date results may need the column widened to show their display text.
            if (Column.HasNumber || Column.HasDateTime)
                grid.AdjustColumnWidth(Column, Column.DisplayText, Column.ExcelStyle, Column.HasNumber);

            // Rotated text autofits the row height from the sheet, except in merged cells or rows
            // the user has resized.
            if (Column.ExcelStyle.Rotation > 0 && !grid.Worksheet.Range[Column.RowIndex, Column.ColumnIndex].IsMerged && !grid.RowResizingController.ResizedRowCollection.Contains(Column.RowIndex))
            {
                var rowIndex = Column.RowIndex;
                grid.Spreadsheet.ActiveSheet.AutofitRow(rowIndex);
                grid.Spreadsheet.ActiveGrid.SetRowHeight(rowIndex, rowIndex, grid.Spreadsheet.ActiveGrid.GetRowHeightFromSheet(rowIndex));
            }

            GridFloatingCellHelper.ResetFloatingCellOnEndEdit(Column, Column.GetTextWrapping());
            RaiseCurrentCellEndEditEvent(CellRowColumnIndex);
            grid.InvalidateCell(RowIndex, ColumnIndex);
            // Committed after the event and redraw, so all history entries from this edit form one
            // transaction.
            grid.Spreadsheet.HistoryManager.CommitTransaction();
            Column.Element.UpdateDataBarBorder(true);
            Column.Element.UpdateAxisBarLine(true);
            Column.Element.UpdatedIconSetsBorder(true);
            Column.UpdateSparklineBorder();
        }

        protected override object GetControlValue()
        {
            return Column.Renderer.GetControlValue();
        }

        protected override void SetControlValue(object value)
        {
            Column.Renderer.SetControlValue(value);
        }

        protected override void SetFocus(bool needToFocus)
        {
            Column.Renderer.SetFocus(true);
        }

        /// <summary>
        /// Inverts the renderer's answer; with no renderer the grid does not handle the key.
        /// </summary>
        protected override bool ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs args)
        {
            return Column.Renderer != null ? !Column.Renderer.ShouldGridTryToHandleKeyDown(args) : false;
        }

        protected override void ResetCurrentCellState()
        {
            Column.Renderer.ResetCurrentCellState();
        }

        protected override void SetCurrentCellState()
        {
            Column.Renderer.SetCurrentCellState(CellRowColumnIndex, Column.Element, isEditing, true);
        }

        /// <summary>
        /// A null column is ignored. The renderer gets the current-cell state before the base class
        /// records the column.
        /// </summary>
        internal override void SetColumn(GridColumn gridColumn)
        {
            if (gridColumn == null)
                return;
            Column = gridColumn as SpreadsheetColumn;
            if (Column.Renderer != null)
            {
                SetCurrentCellState();
            }
            base.SetColumn(gridColumn);
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Returns false to cancel a graphic selection change when an open edit fails validation;
        /// focus goes back to the grid so the user can correct the edit.
        /// </summary>
        internal bool OnGraphicSelectionChanging()
        {
            if (IsEditing)
            {
                if (!this.ValidateAndEndEdit())
                {
                    this.grid.Focus(global::Windows.UI.Xaml.FocusState.Programmatic);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Overrides

        protected internal override void CharacterReceived(CharacterReceivedEventArgs args)
        {
            Column.Renderer.CharacterReceived(args);
        }
        #endregion

        #region Internal method
        /// <summary>
        /// Commits any open edit first and stays put if validation fails. withInCurrentRow keeps
        /// the row and moves to the last used column; otherwise it goes to the used range's
        /// bottom-right cell.
        /// </summary>
        internal void MoveToLastUsedRange(bool withInCurrentRow)
        {
            if (isEditing && !ValidateAndEndEdit())
                return;

            var usedRange = grid.Worksheet.UsedRange;
            MoveCurrentCell(withInCurrentRow ? RowIndex : usedRange.LastRow, usedRange.LastColumn);
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Base disposal runs first, then the owned column is disposed and the references are
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (Column != null)
            {
                Column.Dispose();
                Column = null;
            }

            grid = null;
            Column = null;
        }
        #endregion
    }
}
