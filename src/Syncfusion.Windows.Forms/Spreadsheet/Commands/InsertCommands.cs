/*
 * Commands that insert rows, columns, cells, cut or copied cells and sheets into the spreadsheet.
 * Each command first checks in OnCanExecute whether the active grid and its selection allow the
 * insert. OnExecute then changes the worksheet and the grid model at the same index and by the
 * same count, so the two stay aligned, and pushes history entries inside a transaction.
 * InsertCellsCommand and InsertCutCopiedCellsCommand select a range and hand the work to the row
 * and column commands. The base InsertCommand.OnExecute runs last: it shifts the hand-resized rows
 * and redraws the current cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Base of the commands that insert rows, columns, cells or sheets: refused while a shape or
    /// a table is selected; after an insert the rows resized by hand below the current row move
    /// down with it and the current cell is drawn again.
    /// </summary>
    public class InsertCommand : CommandBase
    {
        public InsertCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // ActiveGrid is tested first, and the || short-circuits, so the shape and table checks
            // never reach a null grid.
            if (WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid)
                || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            CommandExtensions.FocusActiveGrid(WeltaTro);
            if (WeltaTro.ActiveGrid != null && WeltaTro.ActiveGrid.CurrentCell != null)
            {
                List<int> resizedRows = WeltaTro.ActiveGrid.RowResizingController.ResizedRowCollection;
                int currentRow = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
                // The ToList snapshot is required, because removing and adding items while
                // enumerating a Where query over the same list would throw. Each index at or below
                // the current row is replaced by index + 1. Example: with current row 4 and {2, 5,
                // 6}, the snapshot [5, 6] first gives {2, 6, 6} and then {2, 6, 7}, since Remove
                // drops only the first 6.
                foreach (int row in resizedRows.Where(r => r >= currentRow).ToList())
                {
                    resizedRows.Remove(row);
                    resizedRows.Add(row + 1);
                }
                // The current cell is redrawn after the shift. The listener is told only when both
                // it and its handler are set, since either may be null.
                WeltaTro.ActiveGrid.CurrentCell.Refresh();
                if (WeltaTro.SpreadsheetListener != null && WeltaTro.SpreadsheetListener.OnCurrentCellStyleChanged != null)
                    WeltaTro.SpreadsheetListener.OnCurrentCellStyleChanged.Invoke();
            }
            // Runs even when there is no current cell, so the base command's own execution always
            // happens.
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Inserts as many rows as the selection is high, above it (the rows below move down). When
    /// the sheet would grow past its last row, rows are first taken off its end.
    /// </summary>
    public class InsertSheetRowsCommand : InsertCommand
    {
        public InsertSheetRowsCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Does not call base.OnCanExecute. It also refuses a whole-column selection and a sheet
        /// for which CanInsertRows is false. With no active grid it returns false without touching
        /// the workbook.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
                if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid) || !GridExcelHelper.CanInsertRows(worksheet)
                    || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsCols || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                    return false;
            }
            return WeltaTro.ActiveGrid != null;
        }

        protected override void OnExecute(object parameter)
        {
            // Several selected ranges at once are refused with an error box before anything is
            // changed.
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            GridRangeInfo gridRange = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            // With nothing selected, the current cell stands in for the selection, so exactly one
            // row is inserted above it.
            if (gridRange.IsEmpty)
                gridRange = GridRangeInfo.Cell(WeltaTro.ActiveGrid.CurrentCell.RowIndex, WeltaTro.ActiveGrid.CurrentCell.ColumnIndex);
            // When CanModifyArrayFormula returns true the command stops here: no transaction is
            // opened and base.OnExecute does not run.
            if (GridExcelHelper.CanModifyArrayFormula(WeltaTro.ActiveGrid, true, false))
                return;

            int maxRow = worksheet.Workbook.MaxRowCount;
            int rowCount = WeltaTro.ActiveGrid.RowCount;
            int height = gridRange.Height;
            // A transaction is opened only when history is on and no transaction is already open.
            // When InsertCutCopiedCellsCommand already has one open, these pushes join it and that
            // outer command commits, so the insert and its paste undo together.
            bool ownTransaction = WeltaTro.HistoryManager.Enabled && !WeltaTro.HistoryManager.InTransaction;
            if (ownTransaction)
                WeltaTro.HistoryManager.BeginTransaction("InsertRowsCommand");
            bool hasError = false;
            try
            {
                // When the grid would pass the workbook's row limit and the used range does not
                // end on the last row, rows are first dropped off the end to make room. Example:
                // maxRow 100, rowCount 100 and height 3 give 102 > 100, so index is 97 and rows 97
                // to 99 are deleted before the insert.
                if (rowCount + height - 1 > maxRow && maxRow != worksheet.UsedRange.LastRow)
                {
                    int index = rowCount - height;
                    // The delete entry is pushed before the rows go, so within the transaction it
                    // comes ahead of the insert entry.
                    if (WeltaTro.HistoryManager.Enabled)
                        WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Rows(index, index + height - 1), WeltaTro.ActiveGrid)], WeltaTro, GridRangeInfoType.Rows));
                    worksheet.DeleteRow(index, height);
                    // The worksheet and the grid model get the same index and count, so their rows
                    // stay in step.
                    WeltaTro.ActiveGrid.Model.RemoveRows(index, height);
                }

                // Rows go in at the top of the selection, which pushes the selected rows down.
                worksheet.InsertRow(gridRange.Top, height, ExcelInsertOptions.FormatDefault);
                WeltaTro.ActiveGrid.Model.InsertRows(gridRange.Top, height);
                if (WeltaTro.HistoryManager.Enabled)
                {
                    // Example: a selection of rows 5 to 7 (Top 5, height 3) records rows 5 to 7 as
                    // inserted.
                    GridRangeInfo inserted = GridRangeInfo.Rows(gridRange.Top, gridRange.Top + height - 1);
                    WeltaTro.HistoryManager.Push(new HistoryInsertCommand(worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(inserted, WeltaTro.ActiveGrid)], WeltaTro, GridRangeInfoType.Rows));
                }
                // Row grouping is rebuilt because the indices of rows below the insert have
                // changed.
                WeltaTro.ActiveGrid.RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);
                WeltaTro.RefreshCurrentCell();
                WeltaTro.ActiveGrid.InvalidateCells(true);
            }
            catch (Exception)
            {
                // Any failure in the delete or insert is caught here, so the transaction is still
                // committed and the warning appears only after the commit.
                hasError = true;
            }
            finally
            {
                // Committed even after a failure, so entries pushed before the failure stay in
                // history.
                if (ownTransaction)
                    WeltaTro.HistoryManager.CommitTransaction();
            }
            if (hasError)
                WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_InsertRowsColumns, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Runs even after a failure, so the resized rows are still shifted and the current
            // cell redrawn.
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Inserts as many columns as the selection is wide, left of it (the columns right of it
    /// move right). When the sheet would grow past its last column, columns are first taken off
    /// its end.
    /// </summary>
    public class InsertSheetColumnsCommand : InsertCommand
    {
        public InsertSheetColumnsCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Mirrors the row check: refuses a whole-row selection and a sheet for which
        /// CanInsertColumns is false, and does not call base.OnCanExecute.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
                if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid) || !GridExcelHelper.CanInsertColumns(worksheet)
                    || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsRows || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                    return false;
            }
            return WeltaTro.ActiveGrid != null;
        }

        protected override void OnExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            GridRangeInfo gridRange = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            if (gridRange.IsEmpty)
                gridRange = GridRangeInfo.Cell(WeltaTro.ActiveGrid.CurrentCell.RowIndex, WeltaTro.ActiveGrid.CurrentCell.ColumnIndex);
            // The width and the insert position both come from the expanded range. The raw
            // selection is used only to derive that range.
            GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(gridRange, WeltaTro.ActiveGrid);
            if (GridExcelHelper.CanModifyArrayFormula(WeltaTro.ActiveGrid, false, true))
                return;

            int maxColumn = worksheet.Workbook.MaxColumnCount;
            int columnCount = WeltaTro.ActiveGrid.ColumnCount;
            int width = expandRange.Width;
            bool ownTransaction = WeltaTro.HistoryManager.Enabled && !WeltaTro.HistoryManager.InTransaction;
            if (ownTransaction)
                WeltaTro.HistoryManager.BeginTransaction("InsertColumnsCommand");
            bool hasError = false;
            try
            {
                // Example: maxColumn 50, columnCount 50 and width 2 give 51 > 50, so start is 48
                // and columns 48 and 49 are removed before the insert.
                if (columnCount + width - 1 > maxColumn && worksheet.UsedRange.LastColumn != maxColumn)
                {
                    int start = columnCount - width;
                    if (WeltaTro.HistoryManager.Enabled)
                        WeltaTro.HistoryManager.Push(new HistoryDeleteCommand(worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cols(start, start + width - 1), WeltaTro.ActiveGrid)], WeltaTro, GridRangeInfoType.Cols));
                    worksheet.DeleteColumn(start, width);
                    WeltaTro.ActiveGrid.Model.RemoveColumns(start, width);
                }

                // Columns go in at the left edge of the expanded range, moving the selected
                // columns right.
                worksheet.InsertColumn(expandRange.Left, width, ExcelInsertOptions.FormatDefault);
                WeltaTro.ActiveGrid.Model.InsertColumns(expandRange.Left, width);
                if (WeltaTro.HistoryManager.Enabled)
                {
                    GridRangeInfo inserted = GridRangeInfo.Cols(expandRange.Left, expandRange.Left + width - 1);
                    WeltaTro.HistoryManager.Push(new HistoryInsertCommand(worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(inserted, WeltaTro.ActiveGrid)], WeltaTro, GridRangeInfoType.Cols));
                }
                WeltaTro.ActiveGrid.ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
                WeltaTro.RefreshCurrentCell();
                WeltaTro.ActiveGrid.InvalidateCells(true);
            }
            catch (Exception)
            {
                // As in the row command, the failure is only recorded here and reported after the
                // transaction is committed.
                hasError = true;
            }
            finally
            {
                if (ownTransaction)
                    WeltaTro.HistoryManager.CommitTransaction();
            }
            if (hasError)
                WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_InsertRowsColumns, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Runs after a failure as well, shifting the resized rows at or below the current row.
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Adds a new sheet to the workbook (not while the workbook's structure is protected).
    /// </summary>
    public class InsertSheetCommand : InsertCommand
    {
        public InsertSheetCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // Refused when either form of workbook protection is on.
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.IsWindowProtection || WeltaTro.Workbook.IsCellProtection)
                return false;
            // Allowed when there is no current cell. Otherwise it is allowed only while neither
            // the cell nor a comment is being edited.
            return !WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell || (!WeltaTro.ActiveGrid.CurrentCell.IsEditing && !WeltaTro.Commands.IsCommentInEditing);
        }

        protected override void OnExecute(object parameter)
        {
            // base.OnExecute is not called, so the resized rows of the active grid are left
            // unshifted.
            WeltaTro.AddSheet();
            WeltaTro.FocusActiveGrid();
        }
    }

    /// <summary>
    /// Inserts cells at the selection: whole rows for a row selection, whole columns for a
    /// column selection, else the insert dialog asks whether rows or columns are inserted.
    /// </summary>
    public class InsertCellsCommand : InsertCommand
    {
        public InsertCellsCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // Without a workbook, the base check decides, and it returns false when there is no
            // active grid.
            if (WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            // A password-protected sheet, a table selection or selected shapes refuse the command.
            if (WeltaTro.ActiveGrid == null || sheet.IsPasswordProtected || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable
                || GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return true;
        }

        protected override void OnExecute(object parameter)
        {
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            // A missing active sheet throws instead of silently doing nothing.
            if (sheet == null)
                throw new InvalidOperationException(ToString() + "ActiveWorksheet can't be null");
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            GridRangeInfo range = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            // A whole-column or whole-row selection skips the dialog. It goes straight to the
            // column or row command, which does its own history entries and resized-row shift.
            if (range.RangeType == GridRangeInfoType.Cols)
            {
                WeltaTro.Commands.InsertSheetColumns.Execute(null);
            }
            else if (range.RangeType == GridRangeInfoType.Rows)
            {
                WeltaTro.Commands.InsertSheetRows.Execute(null);
            }
            else
            {
                // Any other selection opens the modal dialog with the Insert caption and
                // InsertDeleteCells set to true. ShowDialog blocks until the dialog closes.
                InsertDeleteCellsForm form = new InsertDeleteCellsForm()
                {
                    WeltaTro = WeltaTro,
                    Text = GridResourceWrapper.Insert,
                    WorkSheet = sheet,
                    InsertDeleteCells = true
                };
                form.ShowDialog();
            }
            // Runs after every path. On the dialog path base.OnExecute is not called, so this
            // command shifts no resized rows.
            WeltaTro.RefreshCurrentCell();
            WeltaTro.ActiveGrid.InvalidateCells(true);
        }
    }

    /// <summary>
    /// Inserts the cut or copied cells at the current cell: as many rows (or, for copied
    /// columns, columns) as were copied are inserted there first, then the cells are pasted into
    /// them; one undo takes both back.
    /// </summary>
    public class InsertCutCopiedCellsCommand : InsertCommand
    {
        public InsertCutCopiedCellsCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // Needs a copy or cut source; without one there is nothing to insert.
            if (WeltaTro.ActiveGrid == null || WeltaTro.CopyPaste == null || WeltaTro.CopyPaste.SourceRange == null)
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            GridRangeInfo source = WeltaTro.CopyPaste.SourceRange;
            // Checked again here, so a null source or grid ends the command quietly.
            if (source == null || grid == null)
                return;
            if (grid.SelectedRanges.Count > 1)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int row = grid.CurrentCell.RowIndex;
            int column = grid.CurrentCell.ColumnIndex;
            GridRangeInfo target;
            // One transaction covers both the inserted rows or columns and the paste. The nested
            // command sees InTransaction, so it does not open or commit its own.
            bool ownTransaction = WeltaTro.HistoryManager.Enabled && !WeltaTro.HistoryManager.InTransaction;
            if (ownTransaction)
                WeltaTro.HistoryManager.BeginTransaction("InsertCutCopiedCells");
            try
            {
                if (source.IsCols)
                {
                    // Example: two copied columns with the current cell in column 7 select columns
                    // 7 and 8, and two columns are inserted there.
                    target = GridRangeInfo.Cols(column, column + source.Width - 1);
                    grid.SelectionController.ClearSelection();
                    grid.SelectionController.AddSelection(target);
                    WeltaTro.Commands.InsertSheetColumns.Execute(null);
                    // The paste target is row 1 of the first inserted column, so whole copied
                    // columns land from the top.
                    target = GridRangeInfo.Cells(1, column, 1, column);
                }
                else
                {
                    // Whole rows or a cell block insert as many rows as were copied, at least 1;
                    // any other source inserts a single row. Example: copied rows 3 to 6 (height
                    // 4) with current row 10 select rows 10 to 13.
                    int height = source.IsRows || source.IsCells ? Math.Max(1, source.Height) : 1;
                    target = GridRangeInfo.Rows(row, row + height - 1);
                    grid.SelectionController.ClearSelection();
                    grid.SelectionController.AddSelection(target);
                    WeltaTro.Commands.InsertSheetRows.Execute(null);
                    // Copied whole rows paste from column 1 of the first new row, while a cell
                    // block pastes at the current cell.
                    target = source.IsRows ? GridRangeInfo.Cells(row, 1, row, 1) : GridRangeInfo.Cell(row, column);
                }

                // The target becomes both the selection and the current cell before Paste runs.
                grid.SelectionController.ClearSelection();
                grid.CurrentCell.MoveCurrentCell(target.Top, target.Left);
                grid.SelectionController.AddSelection(target);
                WeltaTro.CopyPaste.Paste();
            }
            finally
            {
                // There is no catch here: an exception from the insert or the paste still commits
                // the open transaction and then propagates.
                if (ownTransaction)
                    WeltaTro.HistoryManager.CommitTransaction();
            }
            // Formulas are recalculated once, after both the insert and the paste are in.
            FormulaHelper.ReCalculateAllFormulaCells(grid, true);
            base.OnExecute(parameter);
        }
    }
}
