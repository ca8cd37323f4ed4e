/*
 * Drives the spreadsheet window through a fixed series of edits on the sales sheet and compares
 * each result with the value the sheet should then hold. Each check reports what it saw and adds
 * one to failures on a mismatch, so the run goes on past a failed check. All steps share one grid
 * and one worksheet and depend on their order: the addresses used after the row insert assume it
 * was taken back. The filter and ribbon steps each clear the selection and replace it with their
 * own range.
 */
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.XlsIO;

namespace WinFormsExample
{
    /// <summary>
    /// The spreadsheet's part of the run without a user: opens the sales workbook, edits a
    /// quantity and reads the totals computed again, runs commands and takes them back, filters
    /// the items, reads the formula bar, and formats the prices with the ribbon's "$" button.
    /// </summary>
    public partial class CheckScript
    {
        private void RunSheet()
        {
            var window = Open(new SpreadsheetWindow());
            Spreadsheet spreadsheet = window.Spreadsheet;
            SpreadsheetGrid grid = spreadsheet.ActiveGrid;
            IWorksheet sheet = grid.Worksheet;
            Report("spreadsheet", "sheets " + string.Join(", ", spreadsheet.GridCollection.Keys) + "; "
                + grid.RowCount + " rows, " + grid.ColumnCount + " columns; sum of totals " + sheet.Range["D6"].DisplayText
                + "; pictures " + sheet.Pictures.Count);
            // The starting sheet must show 62 as the sum in D6 and hold exactly one picture; on a
            // mismatch the run still continues.
            if (sheet.Range["D6"].DisplayText != "62" || sheet.Pictures.Count != 1)
            {
                failures++;
            }
            Save(window, "Spreadsheet");

            // A quantity edited: its total and the sum are computed again.
            grid.CurrentCell.MoveCurrentCell(3, 3);
            // MoveCurrentCell takes a row and then a column, both counted from 1, so (3, 3) above
            // is C3, the cell that gets the new value.
            grid.SetCellValue(sheet.Range["C3"], "10");
            // Lets pending messages run so the recalculated totals are in place before their
            // display text is read.
            Application.DoEvents();
            Report("spreadsheet edit", "Paper quantity 4 -> 10: total " + sheet.Range["D3"].DisplayText + ", sum " + sheet.Range["D6"].DisplayText);
            // With the quantity going from 4 to 10, the row total must be 50 and the sum must rise
            // by 30, from 62 to 92, so the row's total was 20 before.
            if (sheet.Range["D3"].DisplayText != "50" || sheet.Range["D6"].DisplayText != "92")
            {
                failures++;
            }

            // The formula bar shows the formula of the current cell.
            grid.CurrentCell.MoveCurrentCell(6, 4);
            Application.DoEvents();
            // Takes the first text box in the formula bar whose text starts with "=", skipping any
            // other text box; if none holds a formula the result is null and the check fails.
            TextBox formulaText = Find<TextBox>(spreadsheet.FormulaBar).FirstOrDefault(t => t.Text.StartsWith("="));
            Report("spreadsheet formula bar", formulaText == null ? "no formula shown" : "D6: " + formulaText.Text);
            if (formulaText == null || formulaText.Text != "=SUM(D2:D5)")
            {
                failures++;
            }

            // Bold, and undo/redo.
            grid.CurrentCell.MoveCurrentCell(2, 1);
            // (2, 1) is A2; the three reads that follow check the command, its undo and its redo
            // in turn.
            spreadsheet.Commands.FormatFontBold.Execute(null);
            bool bold = sheet.Range["A2"].CellStyle.Font.Bold;
            spreadsheet.HistoryManager.Undo();
            bool undone = !sheet.Range["A2"].CellStyle.Font.Bold;
            spreadsheet.HistoryManager.Redo();
            Report("spreadsheet bold", "A2 bold " + bold + ", undone " + undone + ", redone " + sheet.Range["A2"].CellStyle.Font.Bold);
            if (!bold || !undone || !sheet.Range["A2"].CellStyle.Font.Bold)
            {
                failures++;
            }

            // A row inserted above Ink: the sum formula moves down with its range.
            grid.CurrentCell.MoveCurrentCell(4, 1);
            grid.SelectionController.ClearSelection();
            grid.SelectionController.AddSelection(GridRangeInfo.Row(4));
            spreadsheet.Commands.InsertSheetRows.Execute(null);
            Report("spreadsheet insert row", "Ink now in " + (sheet.Range["A5"].Value == "Ink" ? "A5" : "?") + ", sum " + sheet.Range["D7"].Formula + " = " + sheet.Range["D7"].DisplayText);
            // Inserting above row 4 pushes Ink from A4 to A5 and the sum from D6 to D7; its range
            // must widen from D2:D5 to D2:D6 while the value stays 92.
            if (sheet.Range["D7"].Formula != "=SUM(D2:D6)" || sheet.Range["D7"].DisplayText != "92")
            {
                failures++;
            }
            // Taken back at once so the rows and addresses used by the following steps are the
            // original ones.
            spreadsheet.HistoryManager.Undo();

            // Merge the headers of price and quantity.
            grid.CurrentCell.MoveCurrentCell(8, 2);
            grid.SelectionController.ClearSelection();
            grid.SelectionController.AddSelection(GridRangeInfo.Cells(8, 2, 8, 3));
            spreadsheet.Commands.MergeCells.Execute("MergeCells");
            Report("spreadsheet merge", "B8:C8 merged " + sheet.Range["B8"].IsMerged);
            if (!sheet.Range["B8"].IsMerged)
            {
                failures++;
            }

            // A filter on the items.
            grid.CurrentCell.MoveCurrentCell(1, 1);
            grid.SelectionController.ClearSelection();
            // Rows 1 to 5 and columns 1 to 4 make A1:D5, the items and the row above them.
            grid.SelectionController.AddSelection(GridRangeInfo.Cells(1, 1, 5, 4));
            spreadsheet.Commands.Filter.Execute(null);
            IRange filterRange = sheet.AutoFilters.FilterRange;
            Report("spreadsheet filter", filterRange == null ? "none" : "range " + filterRange.AddressLocal + " with its filter buttons");
            if (filterRange == null)
            {
                failures++;
            }

            // The ribbon's "$" button (Accounting; Home, Number) formats the selected prices.
            grid.CurrentCell.MoveCurrentCell(2, 2);
            grid.SelectionController.ClearSelection();
            grid.SelectionController.AddSelection(GridRangeInfo.Cells(2, 2, 5, 2));
            // Searches every tool strip in the ribbon for the one holding the item keyed
            // AccountingToolStripButton; if there is none, no click is made and the check fails.
            ToolStrip number = Find<ToolStrip>(window.Ribbon).FirstOrDefault(strip => strip.Items.ContainsKey("AccountingToolStripButton"));
            ToolStripItem accounting = number == null ? null : number.Items["AccountingToolStripButton"];
            if (accounting != null)
            {
                // Item bounds are relative to their strip, so the click lands in the middle of the
                // button.
                Click(number, Centre(accounting.Bounds));
            }
            Report("spreadsheet ribbon", "tabs " + string.Join(", ", window.Ribbon.Header.MainItems.Cast<ToolStripItem>().Select(t => t.Text))
                + "; " + (accounting == null ? "no" : accounting.Text) + " on B2:B5: B3 format " + sheet.Range["B3"].NumberFormat + ", shown " + sheet.Range["B3"].DisplayText);
            // B5, the last cell of B2:B5, must carry the same format as B3, which shows that the
            // whole selection was formatted and not just one cell.
            if (accounting == null || accounting.Text != "$" || sheet.Range["B3"].NumberFormat != window.Ribbon.NumberFormats["Accounting"] || sheet.Range["B5"].NumberFormat != sheet.Range["B3"].NumberFormat)
            {
                failures++;
            }
            Save(window, "Spreadsheet_Edited");
            window.Close();
        }
    }
}
