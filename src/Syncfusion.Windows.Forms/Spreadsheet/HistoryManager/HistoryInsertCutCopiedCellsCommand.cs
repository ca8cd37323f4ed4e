/*
 * Records an insert-paste of cut or copied whole rows, whole columns or cell blocks so that the
 * history manager can undo and redo it. Each constructor captures the active selection as Range
 * and GridRange, along with the destination, the copied content and the two sheet names. Callers
 * set IsMoving, NeedToCut, MovingSource and MovingDestination afterwards. On Undo, Execute moves
 * the content back, closes or clears the pasted area, recalculates and pushes the command onto
 * RedoStack. On Redo, it pushes onto UndoStack, inserts the rows or columns again and moves or
 * copies the content once more. Both modes finish by reselecting GridRange and giving focus back
 * to the grid.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.HistoryManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.Spreadsheet.History;
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Class the represents a Insert cut or copied cells.
    /// </summary>
    public class HistoryInsertCutCopiedCellsCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryInsertCutCopiedCellsCommand"/> class.
        /// </summary>
        /// <param name="sourceRange">The Range which is cut/copied.</param>
        /// <param name="destinationRange">The pasted Range(Where the content is pasted).</param>
        /// <param name="copiedContent">The copied content Range.</param>
        /// <param name="weltaTro">The SpreadsheetControl.</param>
        /// <param name="shiftType">Shift the cells while pasting the cell.</param>
        /// <param name="copiedSheetName">The copied sheet name </param>
        /// <param name="pastedSheetName">The past sheet name</param>
        public HistoryInsertCutCopiedCellsCommand(IRange sourceRange, IRange destinationRange, IRange copiedContent, Spreadsheet weltaTro, string shiftType, string copiedSheetName, string pastedSheetName)
            : base()
        {
            // Range holds the selection as it is at construction time; Execute later uses its
            // worksheet name to find the grid to repaint and focus.
            Range = this.GetActiveRange(weltaTro);
            this.SourceRange = sourceRange;
            this.Destination = destinationRange;
            this.CopiedContent = copiedContent;
            this.WeltaTro = weltaTro;
            // GridRange is derived once from Range so that Execute can reselect and invalidate the
            // same block after undo or redo, whatever the selection is by then.
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            // Here RangeType comes from the live selection, while the other constructor takes it
            // as an argument; it picks the Rows, Cols or Cells branch in Execute.
            this.RangeType = weltaTro.ActiveGrid.SelectedRanges.ActiveRange.RangeType;
            // Only this constructor sets ShiftType and SourceRange, both of which the Cells branch
            // of Execute reads.
            this.ShiftType = shiftType;
            this.CopiedSheetName = copiedSheetName;
            this.PastedSheetName = pastedSheetName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryInsertCutCopiedCellsCommand"/> class.
        /// </summary>
        /// <param name="copiedContent">The copied content Range.</param>
        /// <param name="pastingContent">Content which is paste.</param>
        /// <param name="activeRange">The Range which is cut/copied.</param>
        /// <param name="weltaTro">The SpreadsheetControl.</param>
        /// <param name="type">Type of the Copied RegionRangeType.</param>
        /// <param name="copiedSheetName">The copied sheet name </param>
        /// <param name="pastedSheetName">The past sheet name</param>
        /// <example>
        /// <code lang="C#">
        /// this.weltaTro.HistoryManager.UndoStack.Push(new HistoryInsertCutCopiedCellsCommand(this.CopiedContent, pastingContent, activeRange, this.weltaTro, RangeType, CopiedSheetName, PastedSheetName));
        /// </code>
        /// </example>
        public HistoryInsertCutCopiedCellsCommand(IRange copiedContent, IRange pastingContent, IRange activeRange, Spreadsheet weltaTro, GridRangeInfoType type, string copiedSheetName, string pastedSheetName)
            : base()
        {
            // This constructor stores activeRange as MovingRange. The Rows and Cols branches use
            // MovingRange's last row and column to bound the block that shifts back on undo.
            this.Range = this.GetActiveRange(weltaTro);
            this.MovingRange = activeRange;
            this.Destination = pastingContent;
            this.CopiedContent = copiedContent;
            this.WeltaTro = weltaTro;
            this.RangeType = type;
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            this.CopiedSheetName = copiedSheetName;
            this.PastedSheetName = pastedSheetName;
        }

        /// <summary>
        /// Gets the active range from the active grid
        /// </summary>
        /// <param name="weltaTro">The spreadsheet.</param>
        /// <returns>The active range from the active grid.</returns>
        private IRange GetActiveRange(Spreadsheet weltaTro)
        {
            // The active grid selection is converted to an Excel address and used to index the
            // worksheet, so the result reflects the selection at the moment of the call.
            return weltaTro.ActiveGrid.Worksheet[weltaTro.ActiveGrid.SelectedRanges.ActiveRange.ConvertGridRangeToExcelRange(weltaTro.ActiveGrid)];
        }

        /// <summary>
        /// Gets or sets a value indicating whether is moving.
        /// </summary>
        internal bool IsMoving { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether need to cut.
        /// </summary>
        internal bool NeedToCut { get; set; }

        /// <summary>
        /// Gets or sets the moving source.
        /// </summary>
        internal IRange MovingSource { get; set; }

        /// <summary>
        /// Gets or sets the moving destination.
        /// </summary>
        internal IRange MovingDestination { get; set; }

        /// <summary>
        /// Gets or sets the moving range.
        /// </summary>
        private IRange MovingRange { get; set; }

        /// <summary>
        /// Gets or sets the source range.
        /// </summary>
        private IRange SourceRange { get; set; }

        /// <summary>
        /// Gets or sets the pasted sheet name.
        /// </summary>
        private string PastedSheetName { get; set; }

        /// <summary>
        /// Gets or sets the copied sheet name.
        /// </summary>
        private string CopiedSheetName { get; set; }

        /// <summary>
        /// Gets or sets the range type.
        /// </summary>
        private GridRangeInfoType RangeType { get; set; }

        /// <summary>
        /// Gets or sets the destination range.
        /// </summary>
        private IRange Destination { get; set; }

        /// <summary>
        /// Gets or sets the copied content.
        /// </summary>
        private IRange CopiedContent { get; set; }

        /// <summary>
        /// Gets or sets the grid range info.
        /// </summary>
        private GridRangeInfo GridRange { get; set; }

        /// <summary>
        /// Gets or sets the shift type.
        /// </summary>
        private string ShiftType { get; set; }

        /// <summary>
        /// Method that will handle the undo and redo operations.
        /// </summary>
        /// <param name="mode">Mode of execution.</param>
        public override void Execute(CommandMode mode)
        {
            // The grid is looked up by the sheet name of the Range captured at construction, so
            // the final invalidate and focus target the sheet where the command was recorded.
            var spreadsheetGrid = this.WeltaTro.GridCollection[this.Range.Worksheet.Name];
            // Sheet calculations are turned off before any range moves, and each mode then
            // recalculates explicitly once its moves are done.
            this.WeltaTro.ActiveSheet.DisableSheetCalculations();
            if (mode == CommandMode.Undo)
            {
                switch (this.RangeType)
                {
                    case GridRangeInfoType.Rows:
                        // Undoing a row cut: the rows had been moved from CopiedContent to
                        // Destination, so they must be put back and the gap closed.
                        if (this.NeedToCut)
                        {
                            // For a same-sheet cut, rows are inserted again at the original
                            // position in both the workbook and the grid model, keeping the two in
                            // step. For a cross-sheet cut, redo does not close a gap on the source
                            // sheet, so nothing is inserted here.
                            if (string.Equals(this.PastedSheetName, this.CopiedSheetName))
                            {
                                this.WeltaTro.Workbook.Worksheets[this.CopiedSheetName].InsertRow(this.CopiedContent.Row, Enumerable.Count<IRange>(this.CopiedContent.Rows), ExcelInsertOptions.FormatDefault); this.WeltaTro.ActiveGrid.Model.InsertRows(this.CopiedContent.Row, Enumerable.Count<IRange>(this.CopiedContent.Rows));
                            }

                            // destRange covers the pasted rows out to the used range's last
                            // column. For example, Destination.Row 10 with 3 copied rows gives
                            // rows 10 to 12.
                            IRange destRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column, this.Destination.Row - 1 + Enumerable.Count<IRange>(this.CopiedContent.Rows), this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].UsedRange.LastColumn];
                            destRange.MoveTo(this.CopiedContent);
                            // The rows below the pasted block, from Destination.Row plus the
                            // copied row count through MovingRange's last row and column, move up
                            // into destRange. In the example, rows from 13 onward start again at
                            // row 10.
                            this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row + Enumerable.Count<IRange>(this.CopiedContent.Rows), destRange.Column, this.MovingRange.LastRow, this.MovingRange.LastColumn].MoveTo(destRange);
                        }
                        else
                        {
                            IRange pastedRange = null;
                            IRange movingRange = null;
                            // A single copied row pasted over a taller destination was inserted
                            // with the destination's height, so this test matches the row-count
                            // choice made on redo.
                            if (Enumerable.Count<IRange>(this.CopiedContent.Rows) == 1 && Enumerable.Count<IRange>(this.Destination.Rows) > Enumerable.Count<IRange>(this.CopiedContent.Rows))
                            {
                                // The end row subtracts the current selection's Height. With
                                // Destination rows 10 to 14 (5 rows) and a height of 1,
                                // pastedRange spans rows 10 to 14.
                                pastedRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column, this.Destination.Row + Enumerable.Count<IRange>(this.Destination.Rows) - this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.Height, this.Destination.LastColumn];
                                // movingRange starts at the first row after the destination and
                                // runs to MovingRange's last row and column; it is the block that
                                // shifts up over the cleared rows.
                                movingRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row + Enumerable.Count<IRange>(this.Destination.Rows), this.Destination.Column, this.MovingRange.LastRow, this.MovingRange.LastColumn];
                            }
                            else
                            {
                                // Otherwise the span is measured by the copied row count instead
                                // of the destination's.
                                pastedRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column, this.Destination.Row + Enumerable.Count<IRange>(this.CopiedContent.Rows) - this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.Height, this.Destination.LastColumn];
                                movingRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row + Enumerable.Count<IRange>(this.CopiedContent.Rows), this.Destination.Column, this.MovingRange.LastRow, this.MovingRange.LastColumn];
                            }

                            // The pasted block is emptied with both Clear overloads before the
                            // rows below are moved up over it.
                            pastedRange.Clear(true);
                            pastedRange.Clear();
                            movingRange.MoveTo(pastedRange);
                        }

                        break;
                    case GridRangeInfoType.Cols:
                        // Undoing a column cut mirrors the row case: columns are restored at
                        // CopiedContent and the columns to their right shift back.
                        if (this.NeedToCut)
                        {
                            if (string.Equals(this.PastedSheetName, this.CopiedSheetName))
                            {
                                // The columns are inserted in both the workbook and the grid model
                                // so that the column indexes in the two stay aligned.
                                this.WeltaTro.Workbook.Worksheets[this.CopiedSheetName].InsertColumn(this.CopiedContent.Column, Enumerable.Count<IRange>(this.CopiedContent.Columns), ExcelInsertOptions.FormatDefault);
                                this.WeltaTro.ActiveGrid.Model.InsertColumns(this.CopiedContent.Column, Enumerable.Count<IRange>(this.CopiedContent.Columns));
                            }

                            // count is the smaller of the two sheets' last used rows and limits
                            // the height of the moved column block. For example, last rows of 40
                            // and 25 give 25.
                            var count = Math.Min(this.WeltaTro.Workbook.Worksheets[this.CopiedSheetName].UsedRange.LastRow, this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].UsedRange.LastRow);
                            // range spans the pasted columns: the copied column count starting at
                            // Destination.Column, from Destination.Row down to count.
                            var range = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column, count, this.Destination.Column - 1 + Enumerable.Count<IRange>(this.CopiedContent.Columns)];
                            range.MoveTo(this.CopiedContent);
                            // Columns to the right of the restored block, up to MovingRange's last
                            // row and column, shift left into range to close the gap.
                            this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.MovingRange.Row, range.Column + Enumerable.Count<IRange>(this.CopiedContent.Columns), this.MovingRange.LastRow, this.MovingRange.LastColumn].MoveTo(range);
                        }
                        else
                        {
                            IRange pastedRange = null;
                            IRange movingRange = null;
                            // This is the column form of the single-row test; it matches the
                            // column-count choice made on redo.
                            if (Enumerable.Count<IRange>(this.CopiedContent.Columns) == 1 && Enumerable.Count<IRange>(this.Destination.Columns) > Enumerable.Count<IRange>(this.CopiedContent.Columns))
                            {
                                // The end column subtracts the selection's Width, and the rows run
                                // down to the pasted sheet's last used row.
                                pastedRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column, this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].UsedRange.LastRow, this.Destination.Column + Enumerable.Count<IRange>(this.Destination.Columns) - this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.Width];
                                movingRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column + Enumerable.Count<IRange>(this.Destination.Columns), this.MovingRange.LastRow, this.MovingRange.LastColumn];
                            }
                            else
                            {
                                pastedRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column, this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].UsedRange.LastRow, this.Destination.Column + Enumerable.Count<IRange>(this.CopiedContent.Columns) - this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.Width];
                                movingRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.Destination.Row, this.Destination.Column + Enumerable.Count<IRange>(this.CopiedContent.Columns), this.MovingRange.LastRow, this.MovingRange.LastColumn];
                            }

                            pastedRange.Clear(true);
                            pastedRange.Clear();
                            movingRange.MoveTo(pastedRange);
                        }

                        // Named ranges on the active grid are refreshed for both column cut and
                        // column copy undo; the Rows branch has no such call.
                        this.WeltaTro.ActiveGrid.Spreadsheet.UpdateNameRanges(this.WeltaTro.ActiveGrid, GridRangeInfo.Cols(this.CopiedContent.Column + 1, this.CopiedContent.Column - Enumerable.Count<IRange>(this.CopiedContent.Columns)));
                        break;
                    case GridRangeInfoType.Cells:
                        if (this.NeedToCut)
                        {
                            // When IsMoving is set, MovingSource is moved to MovingDestination,
                            // reversing the redo step that moves MovingDestination into
                            // MovingSource.
                            if (this.IsMoving)
                            {
                                this.MovingSource.MoveTo(this.MovingDestination);
                            }

                            // The block at SourceRange's top-left, sized like CopiedContent, goes
                            // back to CopiedContent. For example, SourceRange at B2 with 3 rows
                            // and 2 columns copied gives B2:C4.
                            this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.SourceRange.Row, this.SourceRange.Column, this.SourceRange.Row + Enumerable.Count<IRange>(this.CopiedContent.Rows) - 1, this.SourceRange.Column + Enumerable.Count<IRange>(this.CopiedContent.Columns) - 1].MoveTo(this.CopiedContent);
                        }
                        else
                        {
                            IRange range = null;
                            if (this.ShiftType.Equals("shiftdown"))
                            {
                                // For shiftdown, the cleared rows run from SourceRange.Row to
                                // Destination.LastRow minus SourceRange's height. For example,
                                // SourceRange rows 5 to 7 with Destination.LastRow 20 gives rows 5
                                // to 17.
                                range = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.SourceRange.Row, this.SourceRange.Column, this.Destination.LastRow - (this.SourceRange.LastRow - this.SourceRange.Row + 1), this.SourceRange.LastColumn];
                            }
                            else if (this.ShiftType.Equals("shiftright"))
                            {
                                // For shiftright, the cleared area starts at SourceRange's
                                // top-left and has the size of CopiedContent.
                                range = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.SourceRange.Row, this.SourceRange.Column, this.SourceRange.Row + Enumerable.Count<IRange>(this.CopiedContent.Rows) - 1, this.SourceRange.Column + Enumerable.Count<IRange>(this.CopiedContent.Columns) - 1];
                            }

                            range.Clear();
                        }

                        // For both cut and copy, the cells pushed aside at paste time, now in
                        // Destination, move back to SourceRange; redo makes the opposite move
                        // first.
                        this.Destination.MoveTo(this.SourceRange);
                        this.WeltaTro.ActiveGrid.InvalidateCells(true);
                        break;
                    default:
                        break;
                }

                // A copy changes only the pasted sheet, while a cut also changes the copied sheet,
                // so both sheets are recalculated in that case.
                if (!this.NeedToCut)
                {
                    this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Calculate();
                }
                else
                {
                    this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Calculate();
                    this.WeltaTro.Workbook.Worksheets[this.CopiedSheetName].Calculate();
                }

                this.WeltaTro.ActiveGrid.InvalidateCells(true);
            }

            // The command alternates between the two stacks: after undo it goes onto RedoStack,
            // and after redo onto UndoStack, so the same instance can be undone and redone
            // repeatedly.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(this);
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(this);
                    switch (this.RangeType)
                    {
                        case GridRangeInfoType.Cols:
                            // This uses the same single-column test as undo. A single column
                            // pasted across several columns inserts the destination's width;
                            // otherwise the copied width is inserted. The worksheet and the grid
                            // model are both updated.
                            if (!this.NeedToCut && Enumerable.Count<IRange>(this.CopiedContent.Columns) == 1 && Enumerable.Count<IRange>(this.Destination.Columns) > Enumerable.Count<IRange>(this.CopiedContent.Columns))
                            {
                                this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].InsertColumn(this.Destination.Column, Enumerable.Count<IRange>(this.Destination.Columns));
                                this.WeltaTro.ActiveGrid.Model.InsertColumns(this.Destination.Column, Enumerable.Count<IRange>(this.Destination.Columns));
                            }
                            else
                            {
                                this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].InsertColumn(this.Destination.Column, Enumerable.Count<IRange>(this.CopiedContent.Columns));
                                this.WeltaTro.ActiveGrid.Model.InsertColumns(this.Destination.Column, Enumerable.Count<IRange>(this.CopiedContent.Columns));
                            }

                            if (this.NeedToCut)
                            {
                                // For a cut, the content moves into Destination. On the same
                                // sheet, MovingRange is then moved onto CopiedContent's old
                                // address, which movingRange describes on the pasted sheet.
                                this.CopiedContent.MoveTo(this.Destination);
                                IRange movingRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.CopiedContent.Row, this.CopiedContent.Column, this.CopiedContent.LastRow, this.CopiedContent.LastColumn];
                                if (string.Equals(this.PastedSheetName, this.CopiedSheetName))
                                {
                                    this.MovingRange.MoveTo(movingRange);
                                }
                            }
                            else
                            {
                                // A copy leaves CopiedContent in place and duplicates it into the
                                // inserted columns.
                                this.CopiedContent.CopyTo(this.Destination);
                            }

                            break;
                        case GridRangeInfoType.Rows:
                            if (!this.NeedToCut && Enumerable.Count<IRange>(this.CopiedContent.Rows) == 1 && Enumerable.Count<IRange>(this.Destination.Rows) > Enumerable.Count<IRange>(this.CopiedContent.Rows))
                            {
                                this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].InsertRow(this.Destination.Row, Enumerable.Count<IRange>(this.Destination.Rows));
                                this.WeltaTro.ActiveGrid.Model.InsertRows(this.Destination.Row, Enumerable.Count<IRange>(this.Destination.Rows));
                            }
                            else
                            {
                                this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].InsertRow(this.Destination.Row, Enumerable.Count<IRange>(this.CopiedContent.Rows));
                                this.WeltaTro.ActiveGrid.Model.InsertRows(this.Destination.Row, Enumerable.Count<IRange>(this.CopiedContent.Rows));
                            }

                            if (this.NeedToCut)
                            {
                                this.CopiedContent.MoveTo(this.Destination);
                                // For a same-sheet row cut, everything from the row after the old
                                // source block down to the used range's end moves up into
                                // CopiedContent to close the gap.
                                IRange movingRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[this.CopiedContent.Row + Enumerable.Count<IRange>(this.CopiedContent.Rows), this.Destination.Column, this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].UsedRange.LastRow, this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].UsedRange.LastColumn];
                                if (string.Equals(this.PastedSheetName, this.CopiedSheetName))
                                {
                                    movingRange.MoveTo(this.CopiedContent);
                                }
                            }
                            else
                            {
                                this.CopiedContent.CopyTo(this.Destination);
                            }

                            break;
                        case GridRangeInfoType.Cells:
                            // pastedRange is the top-left cell of SourceRange in grid coordinates
                            // on the pasted sheet; both ShiftType branches produce that same cell.
                            GridRangeInfo gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.SourceRange, this.WeltaTro.ActiveGrid);
                            IRange pastedRange = null;
                            if (this.ShiftType.Equals("shiftright"))
                            {
                                pastedRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[gridRange.Top, gridRange.Left];
                            }
                            else
                            {
                                pastedRange = this.WeltaTro.Workbook.Worksheets[this.PastedSheetName].Range[gridRange.Top, gridRange.Left];
                            }

                            // The cells at SourceRange are shifted into Destination first, so the
                            // paste target at SourceRange's top-left is free before the content
                            // arrives.
                            this.SourceRange.MoveTo(this.Destination);
                            if (this.NeedToCut)
                            {
                                this.CopiedContent.MoveTo(pastedRange);
                                if (this.IsMoving)
                                {
                                    this.MovingDestination.MoveTo(this.MovingSource);
                                }
                            }
                            else
                            {
                                this.CopiedContent.CopyTo(pastedRange);
                            }

                            break;
                        default:
                            break;
                    }

                    // Redo recalculates every formula cell of the active grid, whereas undo calls
                    // Calculate on specific sheets.
                    FormulaHelper.ReCalculateAllFormulaCells(this.WeltaTro.ActiveGrid, true);
                    this.WeltaTro.ActiveGrid.InvalidateCells(true);
                    break;
            }

            // Both modes end by reselecting GridRange, repainting it on the recorded sheet's grid
            // and giving that grid focus.
            this.WeltaTro.ActiveGrid.SelectionController.UpdateSelection(this.GridRange);
            spreadsheetGrid.InvalidateCell(this.GridRange, true);
            this.WeltaTro.SetGridFocus(spreadsheetGrid);
        }
    }
}
