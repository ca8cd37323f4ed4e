/*
 * Undoes and redoes a cell's calculated value, addressing the cell by row and column in a given
 * worksheet. Execute reads the cell's current calculated value through that worksheet's grid and
 * pushes it as a new command onto the opposite stack. It then writes the stored value back through
 * FormulaHelper.
 */
using Syncfusion.XlsIO.Interfaces;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    internal class HistoryCalculatedValueCommand : HistoryCommand
    {
        /// <summary>
        /// This is the value the command writes. For an inverse command, it is the value the grid
        /// returned just before the previous command ran.
        /// </summary>
        private string calculateValue;

        private WorksheetImpl worksheet;

        private int row;

        private int col;

        internal HistoryCalculatedValueCommand(Spreadsheet spreadsheet, WorksheetImpl worksheet, int rowIndex, int colIndex, string calculatedValue)
        {
            this.WeltaTro = spreadsheet;
            this.worksheet = worksheet;
            this.row = rowIndex;
            this.col = colIndex;
            this.calculateValue = calculatedValue;
        }

        public override void Execute(CommandMode mode)
        {
            SpreadsheetGrid grid = this.WeltaTro.GridCollection[worksheet.Name];
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryCalculatedValueCommand(WeltaTro, worksheet, row, col, grid.GetCalculatedValue(worksheet[row, col])));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryCalculatedValueCommand(WeltaTro, worksheet, row, col, grid.GetCalculatedValue(worksheet[row, col])));
                    break;
            }
            FormulaHelper.SetCalculatedValue(worksheet, row, col, calculateValue);
            // Range is never assigned in this class, so the base call skips its current-cell move
            // and refresh.
            base.Execute(mode);
        }
    }
}
