/*
 * Records one cell's calculated result for undo and redo. Executing pushes a reverse step holding
 * the value the grid shows now, then writes the stored value into the worksheet through
 * FormulaHelper, so each undo or redo swaps the two values.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	/// <summary>
	/// Undo step for a cell's calculated result, addressed by worksheet, row and column rather than
	/// a range.
	/// </summary>
	internal class HistoryCalculatedValueCommand : HistoryCommand
    {
        private string calculateValue;
        private WorksheetImpl worksheet;
        private int row;
        private int col;
        internal HistoryCalculatedValueCommand(WeltaTro spreadsheet, WorksheetImpl worksheet, int rowIndex, int colIndex, string calculatedValue)
        {
            this.WeltaTro = spreadsheet;
            this.worksheet = worksheet;
            this.row = rowIndex;
            this.col = colIndex;
            this.calculateValue = calculatedValue;
            // Range is kept as the single cell at these indexes, alongside the raw row and column
            // that Execute uses.
            this.Range = worksheet[rowIndex, colIndex];
        }

        public override void Execute(CommandMode mode)
        {
            // The grid is looked up by sheet name, so that sheet must already have an entry in
            // GridCollection.
            var spreadsheetGrid = this.WeltaTro.GridCollection[worksheet.Name];
            switch (mode)
            {
                case CommandMode.Undo:
                    // The reverse step stores the value now shown, read before it is overwritten
                    // below.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryCalculatedValueCommand(this.WeltaTro, worksheet, row, col, spreadsheetGrid.GetCalculatedValue(worksheet[row, col])));
                    break;
                
                // Redo mirrors undo and sends the reverse step to the undo stack instead.
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryCalculatedValueCommand(this.WeltaTro, worksheet, row, col, spreadsheetGrid.GetCalculatedValue(worksheet[row, col])));
                    break;
            }
            FormulaHelper.SetCalculatedValue(worksheet, row, col, this.calculateValue);
            base.Execute(mode);
        }
    }
}
