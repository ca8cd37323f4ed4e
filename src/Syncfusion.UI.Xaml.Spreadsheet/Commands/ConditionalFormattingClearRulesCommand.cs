/*
 * Removes conditional formatting from either the active grid's selected ranges or the whole active
 * sheet, chosen by the parameter "SelectedCells" or "EntireSheet". Each branch opens a
 * transaction, records history before clearing, and then redraws the affected cells. Nothing is
 * cleared when the grid has no current cell or the parameter matches neither value, yet
 * base.OnExecute still runs.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO.Implementation;
using Windows.UI.Core;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the ConditionalFormattingClearRules command
    /// </summary>
    public class ConditionalFormattingClearRulesCommand : ConditionalFormattingCommand
    {
        /// <summary>
        /// Initializes a new instance of the ConditionalFormattingClearRulesCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheetControl.</param>
        /// <param name="commandName">The commandName.</param>
        public ConditionalFormattingClearRulesCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Check whether the command can be executed.
        /// </summary>
        /// <param name="parameter">parameter</param>
        /// <returns>Return false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            var worksheet = this.WeltaTro.Workbook.ActiveSheet;
            // A null active sheet throws rather than returning, and the message starts with this
            // command's ToString text.
            if (worksheet == null)
            {
                throw new InvalidOperationException(this.ToString() + " ActiveWorksheet can't be null");
            }

            // Without a current cell, both branches are skipped.
            if (this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // Matching uses the parameter's own Equals, so a string parameter matches by
                // value.
                if (parameter.Equals("SelectedCells"))
                {
                    this.WeltaTro.HistoryManager.BeginTransaction("Clear conditional formats");
                    foreach (GridRangeInfo gridRange in this.WeltaTro.ActiveGrid.SelectedRanges)
                    {
                        // Each selected range is expanded before conversion, and the expanded grid
                        // range is the one that gets redrawn.
                        var range = GridExcelHelper.GetExpandRange(gridRange, this.WeltaTro.ActiveGrid);
                        var excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);

                        if (this.WeltaTro.HistoryManager.Enabled)
                        {
                            // One history entry per range is pushed before that range's
                            // conditional formats are cleared.
                            this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(
                                worksheet[excelRange], this.WeltaTro));
                        }

                        worksheet.Range[excelRange].Clear(ExcelClearOptions.ClearConditionalFormats);
                        this.WeltaTro.ActiveGrid.InvalidateCell(range, true);
                    }

                    this.WeltaTro.HistoryManager.CommitTransaction();
                }
                else if (parameter.Equals("EntireSheet"))
                {
                    // As in the SelectedCells branch, the transaction is opened whether or not
                    // history is enabled.
                    this.WeltaTro.HistoryManager.BeginTransaction("Clear conditional formats");
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        // The history entry takes worksheet.Range as its range and is pushed
                        // before the ConditionalFormats collection is emptied.
                        this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(
                            worksheet.Range, this.WeltaTro));
                    }

                    (worksheet as WorksheetImpl).ConditionalFormats.Clear();
                    // Emptying the whole collection can affect any cell, so every cell is
                    // invalidated rather than a single range.
                    this.WeltaTro.ActiveGrid.InvalidateCells(true);
                    this.WeltaTro.HistoryManager.CommitTransaction();
                }
            }

            base.OnExecute(parameter);
        }
    }
}
