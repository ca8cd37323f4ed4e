/*
 * Toggles strikethrough on every selected range of the active grid, and records the change as one
 * undo transaction. The new value comes from the current cell alone, so a mixed selection ends up
 * with one uniform setting. For each range, a history entry for each cell is pushed first when
 * history is enabled. The font is then set through the range's style, and the range is repainted.
 * The transaction is opened before any change and committed after the last range, and only then
 * does the base handling run.
 */
using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the font strikethrough format control.
    /// </summary>
    public class FormatFontStrikethroughCommand : FontCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormatFontStrikethroughCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"> The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public FormatFontStrikethroughCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Checks whether the command can be executed.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if command can be executed.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when user clicks font strikethrough item.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("Strikethrough");
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            int rowIndex = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int colIndex = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            // The value is the inverse of the current cell's state only. For example, if the
            // current cell is struck through, every selected cell is cleared, even cells that were
            // never struck.
            bool strikethrough = !workSheet.Range[rowIndex, colIndex].CellStyle.Font.Strikethrough;

            foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                string strAddress = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);
                // The expanded range, not the raw one, sets the bounds of the history loops and of
                // the repaint.
                GridRangeInfo rangeInfo = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);
                IStyle cell = workSheet[strAddress].CellStyle;
                if (cell != null)
                {
                    // Entries are pushed before the font changes, one for each cell of the
                    // expanded range; a 2-row by 3-column range pushes 6 entries.
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = rangeInfo.Top; row <= rangeInfo.Bottom; row++)
                        {
                            for (int col = rangeInfo.Left; col <= rangeInfo.Right; col++)
                            {
                                this.WeltaTro.HistoryManager.Push(new History.HistoryStrikethroughCommand(workSheet[row, col], this.WeltaTro));
                            }
                        }
                    }

                    // One style assignment covers the whole address at once, rather than going
                    // cell by cell.
                    cell.Font.Strikethrough = strikethrough;
                }

                // The repaint runs even when no style was returned for the address.
                this.WeltaTro.ActiveGrid.InvalidateCell(rangeInfo, true);
            }

            // Committing once, after all ranges, groups the entries of every range into a single
            // transaction.
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}
