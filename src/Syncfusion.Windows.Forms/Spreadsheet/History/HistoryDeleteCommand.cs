using System.Collections.Generic;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the  row and column deletion.
    /// </summary>
    public class HistoryDeleteCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryDeleteCommand"/> class.
        /// </summary>
        /// <param name="range">Excel range</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        /// <param name="rangeType">The range Type to be deleted</param>
        public HistoryDeleteCommand(IRange range, Spreadsheet weltaTro, GridRangeInfoType rangeType)
            : base()
        {
            // GridRange is computed once here, so later Execute calls insert or delete at the same
            // place even if the selection changes.
            this.Range = range;
            this.RangeType = rangeType;
            this.WeltaTro = weltaTro;
            this.GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.Range);
            // Plain cell deletions skip the row and column bookkeeping and are handled only
            // through the popped command below.
            if (rangeType != GridRangeInfoType.Cells)
                HistoryManagerHelper.OnRowColDeleting(this, GridRange, this.RangeType);
            // The delete rewrites the formulas of the workbook that refer to the deleted cells or
            // to cells after them, so each formula is kept as it is before the delete.
            this.Formulas = new List<KeyValuePair<IRange, string>>();
            foreach (IWorksheet sheet in range.Worksheet.Workbook.Worksheets)
                foreach (IRange cell in sheet.UsedCells)
                    if (cell.HasFormula)
                        this.Formulas.Add(new KeyValuePair<IRange, string>(cell, cell.Formula));
        }


        #region Properties
        /// <summary>
        /// Gets or sets the  Range Type for the command.
        /// </summary>
        private GridRangeInfoType RangeType { get; set; }

        /// <summary>
        /// Gets or sets the grid range.
        /// </summary>
        private GridRangeInfo GridRange { get; set; }

        /// <summary>
        /// Gets or sets the formula cells of the workbook with their formulas before the delete.
        /// </summary>
        private List<KeyValuePair<IRange, string>> Formulas { get; set; }
        #endregion

        #region public methods

        /// <summary>
        /// Used to execute the undo and redo operation for Row and Column deletion.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            IWorksheet worksheet = this.Range.Worksheet;
            SpreadsheetGridModel gridModel = WeltaTro.GridCollection[this.Range.Worksheet.Name].Model;
            // On undo the rows or columns are inserted again before the popped command runs, so
            // that it has space to put back the removed content.
            if (mode == CommandMode.Undo)
            {
                switch (RangeType)
                {
                    case GridRangeInfoType.Rows:
                        worksheet.InsertRow(GridRange.Top, GridRange.Height);
                        gridModel.InsertRows(GridRange.Top, GridRange.Height);
                        break;
                    case GridRangeInfoType.Cols:
                        worksheet.InsertColumn(GridRange.Left, GridRange.Width);
                        gridModel.InsertColumns(GridRange.Left, GridRange.Width);
                        break;
                }

                // Inserting them again widens no range that the delete narrowed, so the formulas
                // the delete rewrote are given back, each parsed again (as after an edit) rather
                // than computed by the parse of its narrowed text.
                foreach (KeyValuePair<IRange, string> formula in this.Formulas)
                {
                    if (formula.Key.Formula == formula.Value)
                        continue;
                    SpreadsheetGrid grid = WeltaTro.GridCollection[formula.Key.Worksheet.Name];
                    WeltaTro.ParsedFormulas.Remove(grid.GetCellReference(formula.Key.Row, formula.Key.Column));
                    grid.SetCellValue(formula.Key, formula.Value);
                }
            }

            //Shuffle the excel objects and the shepherd objects from the Undo stack to the Redo stack.
            HistoryCommandBase deleteCommand = this.Pop(mode);

            //Method that removes the row or column from the range address and sets the style to default.
            deleteCommand.Execute(mode);

            //Shuffle the rows or columns from the Undo stack to the Redo stack.
            switch (mode)
            {
                // This same instance moves between the stacks, unlike the style steps, because its
                // saved position never changes.
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(this);
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(this);
                    // On redo the content step runs first and the rows or columns are deleted
                    // afterwards, the reverse of the undo order.
                    switch (RangeType)
                    {
                        case GridRangeInfoType.Rows:
                            worksheet.DeleteRow(GridRange.Top, GridRange.Height);
                            gridModel.RemoveRows(GridRange.Top, GridRange.Height);
                            break;
                        case GridRangeInfoType.Cols:
                            worksheet.DeleteColumn(GridRange.Left, GridRange.Width);
                            gridModel.RemoveColumns(GridRange.Left, GridRange.Width);
                            break;
                    }
                    break;
            }
            // Outline grouping depends on row and column positions, so it is rebuilt after every
            // shift.
            if(RangeType == GridRangeInfoType.Rows)
            {
                this.WeltaTro.ActiveGrid.RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);
            }
            else if(RangeType == GridRangeInfoType.Cols)
            {
                this.WeltaTro.ActiveGrid.ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
            }


        }
        #endregion
    }
}
