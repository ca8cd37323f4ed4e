/*
 * Removes conditional formatting from the active worksheet, either from each selected range or
 * from the whole sheet, depending on a string parameter. Each branch opens a history transaction
 * and pushes a history entry built from the affected range before anything is cleared. It then
 * removes the formats, repaints the grid and commits the transaction, and the base OnExecute runs
 * last.
 */
using Syncfusion.XlsIO;
using System;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.Windows.Forms.CellGrid;
using System.Windows.Forms;


namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command for the clear-rules action; it keeps no state of its own and reaches the spreadsheet
    /// through the inherited WeltaTro member.
    /// </summary>
    public class ConditionalFormattingClearRulesCommand : ConditionalFormattingCommand
    {
        public ConditionalFormattingClearRulesCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// The parameter must be non-null and equal to "SelectedCells" or "EntireSheet"; any other
        /// value, or having no current cell, clears nothing and only calls the base OnExecute.
        /// </summary>
        protected override void OnExecute(object parameter)
        {
                Syncfusion.XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
                // A missing active sheet raises an exception instead of silently doing nothing.
                if (sheet == null)
                    throw new InvalidOperationException(this.ToString() + " ActiveWorksheet can't be null");
                if (this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
                {
                    if (parameter.Equals("SelectedCells"))
                    {
                        this.WeltaTro.HistoryManager.BeginTransaction("Clear conditional formats");
                        foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
                        {
                            // The address for both the history entry and the clear comes from the
                            // expanded range, so the cleared area is the same one that is
                            // repainted.
                            GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);
                            string addressStr = GridExcelHelper.ConvertGridRangeToExcelRange(expandRange, this.WeltaTro.ActiveGrid);
                            if (WeltaTro.HistoryManager.Enabled)
                            {
                                // Pushed before the clear so the entry is built from the range
                                // while it still holds its formats; skipped when history is
                                // disabled.
                                this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(sheet[addressStr], this.WeltaTro));
                            }
                            //Clear Conditional Formats
                            sheet.Range[addressStr].Clear(ExcelClearOptions.ClearConditionalFormats);
                            this.WeltaTro.ActiveGrid.InvalidateCell(expandRange,true);
                        }
                        this.WeltaTro.HistoryManager.CommitTransaction();
                    }
                    else if (parameter.Equals("EntireSheet"))
                    {
                        this.WeltaTro.HistoryManager.BeginTransaction("Clear conditional formats");
                        if (WeltaTro.HistoryManager.Enabled)
                        {
                            this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(sheet.Range, this.WeltaTro));
                        }
                        ((WorksheetImpl)sheet).ConditionalFormats.Clear();
                        this.WeltaTro.ActiveGrid.InvalidateCells(true);
                        this.WeltaTro.HistoryManager.CommitTransaction();
                    }
                }
            base.OnExecute(parameter);
        }
    }
}
