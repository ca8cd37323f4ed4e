/*
 * Opens workbooks of two linked sheets in the spreadsheet control under its ribbon, then checks
 * recalculation, row and column deletes, copy, cut and paste, sheet insert and rename, clearing,
 * merges and conditional formats. TeamWorkbook builds the file with the spreadsheet library and
 * returns it as a rewound stream. SpreadsheetWindowTests.Open loads that stream into a form that
 * also holds the ribbon. Each test then acts through the ribbon, the grid's commands, or typing
 * and selection helpers, and reads results either from the worksheet model or, through Shown, from
 * the text the grid displays. Undo and redo go through HistoryManager, and several tests check
 * that no transaction is left open.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// A workbook of two sheets opened in the spreadsheet under its ribbon, as the example's
    /// window builds it: Team's costs are hours times a rate on Rates, with sums; Rates sums
    /// some of Team's costs. Its formulas follow an edit (and one of Team reading a cell of Rates
    /// that reads Team is right from the opening), a row is deleted after a number format
    /// (and its undo gives the sums back, which then follow an edit), a merge is saved, a paste
    /// leaves no sheet of its own behind (one with nothing on the clipboard pastes nothing and
    /// leaves no undo step open; its options Values and Formatting paste what they name;
    /// a cut and paste leaves the formulas naming the moved cells, and its undo gives them back; one
    /// making a circular reference through both sheets ends, is undone and redone),
    /// a sheet inserted in the window can be named in the formulas of the others, a sheet renamed
    /// on its tab takes the name in the formulas (a taken name is refused), and the cell menu's
    /// Clear All clears a cell (undone in one step).
    /// </summary>
    [Collection("Windows")]
    public class SpreadsheetFileTests
    {
        /// <summary>
        /// Team rows 2 to 6 hold hours 8, 10, 7, 6 and 10 in C, and D multiplies each by Rates B2,
        /// B1, B1, B3 and B2: 320, 300, 210, 300 and 400. Row 7 sums them to 41 hours and 1530.
        /// Rates B4 is SUM of Team D3:D4, 510, or with chained set it is D7/2, 765, and Team F2
        /// reads it plus one, 766.
        /// </summary>
        private static MemoryStream TeamWorkbook(bool chained = false)
        {
            using (var engine = new ExcelEngine())
            {
                // Creates a workbook with exactly two worksheets, so index 0 is Team and index 1
                // is Rates.
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                IWorksheet team = book.Worksheets[0], rates = book.Worksheets[1];
                team.Name = "Team";
                rates.Name = "Rates";
                string[] rateCells = { "B2", "B1", "B1", "B3", "B2" };
                double[] hours = { 8, 10, 7, 6, 10 };
                for (int i = 0; i < hours.Length; i++)
                {
                    team.Range[i + 2, 3].Number = hours[i];
                    // Builds, for example, "=C2*Rates!B2" for the first row and "=C6*Rates!B2" for
                    // the last.
                    team.Range[i + 2, 4].Formula = "=C" + (i + 2) + "*Rates!" + rateCells[i];
                }
                team.Range["C7"].Formula = "=SUM(C2:C6)";
                team.Range["D7"].Formula = "=SUM(D2:D6)";
                rates.Range["B1"].Number = 30;
                rates.Range["B2"].Number = 40;
                rates.Range["B3"].Number = 50;
                rates.Range["B4"].Formula = chained ? "=Team!D7/2" : "=SUM(Team!D3:D4)";
                if (chained)
                    team.Range["F2"].Formula = "=Rates!B4+1";
                var stream = new MemoryStream();
                book.SaveAs(stream);
                // The stream is rewound so the caller can read the whole file from the start; the
                // engine is disposed after the save but the stream stays open.
                stream.Position = 0;
                return stream;
            }
        }

        /// <summary>
        /// A ribbon item by name, in a tool strip, a panel of items or a drop-down.
        /// </summary>
        private static ToolStripItem Item(SpreadsheetRibbon ribbon, string name)
        {
            // Searches every ToolStrip under the ribbon, nested items included, and throws if no
            // item has the name.
            return JobTests.Find<ToolStrip>(ribbon).SelectMany(s => Items(s.Items)).First(i => i.Name == name);
        }

        /// <summary>
        /// Yields each item before its children, depth first, walking into panel items and
        /// drop-down items.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripItemCollection inner = item is ToolStripPanelItem ? ((ToolStripPanelItem)item).Items
                    : item is ToolStripDropDownItem ? ((ToolStripDropDownItem)item).DropDownItems : null;
                foreach (ToolStripItem nested in inner == null ? Enumerable.Empty<ToolStripItem>() : Items(inner))
                    yield return nested;
            }
        }

        /// <summary>
        /// The text the grid shows in a cell.
        /// </summary>
        private static string Shown(SpreadsheetGrid grid, int row, int column)
        {
            // Pumping messages first lets pending recalculation and painting reach the grid before
            // its text is read.
            Application.DoEvents();
            return grid.CurrentCell.GetColumn(new RowColumnIndex(row, column)).DisplayText;
        }

        [Fact]
        public void TheFormulasOfTheFileAreShownAgainAfterAnEditOnEitherSheet()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid team = spreadsheet.ActiveGrid;

                // With C2 at 10, D2 becomes 10*40 = 400, the hours sum 43 and the cost sum 1530 +
                // 80 = 1610.
                SpreadsheetJobTests.Type(team, 2, 3, "10");
                Assert.Equal("400", Shown(team, 2, 4));
                Assert.Equal("43", Shown(team, 7, 3));
                Assert.Equal("1610", Shown(team, 7, 4));

                spreadsheet.SetActiveSheet("Rates");
                // Rates B1 at 40 changes D3 and D4, so B4 becomes 10*40 + 7*40 = 680.
                SpreadsheetJobTests.Type(spreadsheet.ActiveGrid, 1, 2, "40");
                Assert.Equal("680", Shown(spreadsheet.ActiveGrid, 4, 2));
            }
        }

        [Fact]
        public void AFormulaReadingACellOfTheOtherSheetThatReadsThisOneIsRightOnOpening()
        {
            using (var form = new Form())
            {
                // F2 is computed first: it reads Rates!B4, half of Team's D7.
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook(true));
                SpreadsheetGrid team = spreadsheet.ActiveGrid;
                // The cost sum is 1530 as built, B4 is 1530/2 = 765 and F2 is 766.
                Assert.Equal("1530", Shown(team, 7, 4));
                Assert.Equal("766", Shown(team, 2, 6));
                Assert.Equal("765", spreadsheet.Workbook.Worksheets["Rates"].Range["B4"].DisplayText);

                // C3 at 20 doubles D3 to 600, so D7 is 1830, B4 is 915 and F2 is 916.
                SpreadsheetJobTests.Type(team, 3, 3, "20");
                Assert.Equal("1830", Shown(team, 7, 4));
                Assert.Equal("916", Shown(team, 2, 6));
            }
        }

        [Fact]
        public void ARowIsDeletedAfterANumberFormat()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                var ribbon = JobTests.Find<SpreadsheetRibbon>(form).Single();
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet team = grid.Worksheet;

                // Selects D2:D7, the costs and their sum, for the accounting number format.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(2, 4, 7, 4));
                Item(ribbon, "AccountingToolStripButton").PerformClick();
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(4));
                // Deleting row 4 (7 hours) moves row 5 up, so C4 shows 6 and the hours sum moves
                // to C6 over C2:C5: 8 + 10 + 6 + 10 = 34.
                Item(ribbon, "DeleteSheetRowsToolStripMenuItem").PerformClick();

                Assert.Equal("6", team.Range["C4"].DisplayText);
                Assert.Equal("=SUM(C2:C5)", team.Range["C6"].Formula);
                Assert.Equal("34", team.Range["C6"].DisplayText);
                // The format and the delete must each finish their history step, so that Undo
                // below takes back only the delete.
                Assert.False(spreadsheet.HistoryManager.InTransaction);
                spreadsheet.HistoryManager.Undo();
                Assert.Equal("7", team.Range["C4"].DisplayText);
                // The restored row must get the accounting format back, the same as the untouched
                // D2.
                Assert.Equal(team.Range["D2"].NumberFormat, team.Range["D4"].NumberFormat);
            }
        }

        [Fact]
        public void APasteLeavesNoSheetBehindOnceTheCurrentCellMovesOrTheFileIsSaved()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(3));
                spreadsheet.Commands.Copy.Execute(null);
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(10));
                spreadsheet.Commands.Paste.Execute(null);
                // Row 3 has 10 hours in C, so the pasted C10 shows 10.
                Assert.Equal("10", grid.Worksheet.Range["C10"].DisplayText);
                // After the current cell moves, the workbook must no longer hold the sheet named
                // "Copy$Temp".
                grid.CurrentCell.MoveCurrentCell(12, 1);
                Assert.Null(spreadsheet.Workbook.Worksheets["Copy$Temp"]);

                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(11));
                spreadsheet.Commands.Paste.Execute(null);
                var saved = new MemoryStream();
                spreadsheet.SaveAs(saved);
                saved.Position = 0;
                // Saving and opening again must give back only the two sheets of the file, with
                // the second paste kept.
                spreadsheet.Open(saved);

                Assert.Equal(new[] { "Team", "Rates" }, spreadsheet.GridCollection.Keys.ToArray());
                Assert.Equal("10", spreadsheet.ActiveGrid.Worksheet.Range["C11"].DisplayText);
            }
        }

        [Fact]
        public void APasteCancelledByAHandlerLeavesNoTransactionOpenAndTheNextPasteWorks()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(3));
                spreadsheet.Commands.Copy.Execute(null);
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(10));
                SpreadsheetPastingEventHandler cancel = (sender, e) => e.Cancel = true;
                // The handler sets Cancel on every paste and is removed right after the one
                // cancelled paste.
                spreadsheet.CopyPaste.Pasting += cancel;
                spreadsheet.Commands.Paste.Execute(null);
                spreadsheet.CopyPaste.Pasting -= cancel;
                // The cancelled paste writes nothing to C10 and must not leave a history
                // transaction open.
                Assert.Equal(string.Empty, grid.Worksheet.Range["C10"].DisplayText);
                Assert.False(spreadsheet.HistoryManager.InTransaction);

                // The same copy is still available, so the second paste, with no handler, fills
                // C10.
                spreadsheet.Commands.Paste.Execute(null);
                Assert.Equal("10", grid.Worksheet.Range["C10"].DisplayText);
            }
        }

        [Fact]
        public void APasteWithNothingOnTheClipboardPastesNothingAndTheNextEditIsKept()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                // The clipboard is emptied so the paste has nothing to place.
                Clipboard.Clear();
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(3, 5));
                spreadsheet.Commands.Paste.Execute(null);
                Assert.False(spreadsheet.HistoryManager.InTransaction);

                // A later edit on the same cell must take effect, which it would not if the empty
                // paste had left state behind.
                SpreadsheetJobTests.Type(grid, 3, 5, "9");
                Assert.Equal("9", grid.Worksheet.Range["E3"].DisplayText);
            }
        }

        [Fact]
        public void AWholeRowOrColumnPastedOntoSeveralSelectedOnesFillsEachOfThem()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet team = grid.Worksheet;
                // Alerts are turned off before pasting one copied row onto four.
                spreadsheet.DisplayAlerts = false;
                team.Range["C3"].CellStyle.Font.Bold = true;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(3));
                spreadsheet.Commands.Copy.Execute(null);
                // Row 3 pasted onto rows 10 to 13 repeats once per row; in row 13 the relative B1
                // moves 10 rows, giving "=C13*Rates!B11".
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Rows(10, 13));
                spreadsheet.Commands.Paste.Execute(null);
                Assert.Equal("10", team.Range["C10"].DisplayText);
                Assert.Equal("=C13*Rates!B11", team.Range["D13"].Formula);
                // One undo must take back the whole multi-row paste, values and bold font alike.
                spreadsheet.HistoryManager.Undo();
                Assert.Equal("", team.Range["C13"].DisplayText);
                Assert.False(team.Range["C13"].CellStyle.Font.Bold);

                SpreadsheetJobTests.Select(grid, GridRangeInfo.Col(3));
                spreadsheet.Commands.Copy.Execute(null);
                // Column C pasted onto F and G: G5 holds C5's 6 hours, and the sum in G7 names its
                // own column.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cols(6, 7));
                spreadsheet.Commands.Paste.Execute(null);
                Assert.Equal("6", team.Range["G5"].DisplayText);
                Assert.Equal("=SUM(G2:G6)", team.Range["G7"].Formula);

                // A row copied from a grid wider than the one it is pasted into.
                var wide = new MemoryStream();
                using (var engine = new ExcelEngine())
                {
                    IWorkbook book = engine.Excel.Workbooks.Open(TeamWorkbook());
                    // AD2 is set in a separate copy of the file, and that copy is opened so its
                    // row 2 reaches column AD.
                    book.Worksheets[0].Range["AD2"].Number = 99;
                    book.SaveAs(wide);
                }
                wide.Position = 0;
                spreadsheet.Open(wide);
                Application.DoEvents();
                SpreadsheetJobTests.Select(spreadsheet.ActiveGrid, GridRangeInfo.Row(2));
                spreadsheet.Commands.Copy.Execute(null);
                // A fresh copy of the file is opened before pasting, so the copied row is wider
                // than the new grid.
                spreadsheet.Open(TeamWorkbook());
                Application.DoEvents();
                SpreadsheetJobTests.Select(spreadsheet.ActiveGrid, GridRangeInfo.Rows(10, 11));
                spreadsheet.Commands.Paste.Execute(null);
                // The paste must reach column AD in the new sheet, rows 10 and 11 both.
                Assert.Equal("99", spreadsheet.ActiveGrid.Worksheet.Range["AD11"].DisplayText);
            }
        }

        [Fact]
        public void ThePasteOptionsValuesAndFormattingPasteWhatTheyName()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet team = grid.Worksheet;
                team.Range["D3"].CellStyle.Font.Bold = true;
                spreadsheet.SetActiveSheet("Rates");
                // The switch to Rates and back comes between the bold change on D3 and the copy.
                spreadsheet.SetActiveSheet("Team");
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(3));
                spreadsheet.Commands.Copy.Execute(null);
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(10));
                spreadsheet.Commands.Paste.Execute(null);
                // Takes the sub-items of the paste option popup's first item, which hold the paste
                // choices.
                var options = ((ToolStripDropDownItem)spreadsheet.CopyPaste.PasteOptionPopup.Items[0]).DropDownItems.Cast<ToolStripItem>();

                // Values pastes D3's result, 10*30 = 300, with no formula and no bold.
                options.Single(i => i.Text == GridResourceWrapper.Context_PasteValues).PerformClick();
                Assert.False(team.Range["D10"].HasFormula);
                Assert.Equal("300", team.Range["D10"].DisplayText);
                Assert.False(team.Range["D10"].CellStyle.Font.Bold);
                // Formatting, clicked next, leaves D10 without text but bold like D3.
                options.Single(i => i.Text == GridResourceWrapper.Context_PasteFormat).PerformClick();
                Assert.Equal("", team.Range["D10"].DisplayText);
                Assert.True(team.Range["D10"].CellStyle.Font.Bold);
                Assert.True(spreadsheet.CopyPaste.PasteOptionPopup.IsOpen);
                spreadsheet.SetActiveSheet("Rates");
                // The popup stays open between the two choices and closes when the active sheet
                // changes.
                Assert.False(spreadsheet.CopyPaste.PasteOptionPopup.IsOpen);
            }
        }

        [Fact]
        public void ACutAndPasteLeavesTheFormulasNamingTheMovedCells()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet team = grid.Worksheet, rates = spreadsheet.Workbook.Worksheets["Rates"];
                // F2 on Team reads C3, 10 + 1 = 11, and Rates B5 reads Team D3, 300*2 = 600, so
                // the cut's effect on references on both sheets can be seen.
                SpreadsheetJobTests.Type(grid, 2, 6, "=C3+1");
                spreadsheet.SetActiveSheet("Rates");
                SpreadsheetJobTests.Type(spreadsheet.ActiveGrid, 5, 2, "=Team!D3*2");
                spreadsheet.SetActiveSheet("Team");
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(3));
                spreadsheet.Commands.Cut.Execute(null);
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(10));
                spreadsheet.Commands.Paste.Execute(null);

                // Unlike a copy, the moved formula keeps Rates!B1 instead of shifting by the seven
                // rows.
                Assert.Equal("=C10*Rates!B1", team.Range["D10"].Formula);
                Assert.Equal("300", Shown(grid, 10, 4));
                // Formulas elsewhere that named the cut cells now name where they went, so their
                // values stay 11 and 600.
                Assert.Equal("=C10+1", team.Range["F2"].Formula);
                Assert.Equal("11", Shown(grid, 2, 6));
                Assert.Equal("=Team!D10*2", rates.Range["B5"].Formula);
                Assert.Equal("600", rates.Range["B5"].DisplayText);
                // Undo puts the reference on Rates back to D3, and the value stays 600.
                spreadsheet.HistoryManager.Undo();
                Assert.Equal("=Team!D3*2", rates.Range["B5"].Formula);
                Assert.Equal("600", rates.Range["B5"].DisplayText);
            }
        }

        [Fact]
        public void APasteMakingACircularReferenceThroughTwoSheetsEndsAndIsUndoneAndRedone()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet team = grid.Worksheet, rates = spreadsheet.Workbook.Worksheets["Rates"];
                spreadsheet.SetActiveSheet("Rates");
                // Rates B4 is made to read half of Team's cost sum, as in the chained workbook.
                SpreadsheetJobTests.Type(spreadsheet.ActiveGrid, 4, 2, "=Team!D7/2");
                spreadsheet.SetActiveSheet("Team");
                // D3 becomes 10*30 + 40 = 340, with one absolute and one relative reference to
                // Rates.
                SpreadsheetJobTests.Type(grid, 3, 4, "=C3*Rates!$B$1+Rates!B2");
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(3, 1, 3, 4));
                spreadsheet.Commands.Copy.Execute(null);
                // D5 reads Rates!B4, half of D7, the sum over D5: what a cycle on one sheet gives.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(5, 1, 5, 4));
                // Pasted two rows down, $B$1 stays and B2 becomes B4, so D5 reads Rates B4, which
                // reads D7, which sums D5.
                spreadsheet.Commands.Paste.Execute(null);
                Assert.Equal("=C5*Rates!$B$1+Rates!B4", team.Range["D5"].Formula);
                // The cycle gives "#VALUE!" in D5 instead of a number.
                Assert.Equal("#VALUE!", team.Range["D5"].CalculatedValue);
                // Moving on takes the copy's sheet out of the workbook; the values stay.
                grid.CurrentCell.MoveCurrentCell(7, 4);
                Application.DoEvents();
                Assert.Equal("#VALUE!", team.Range["D7"].CalculatedValue);
                Assert.Equal("#VALUE!", rates.Range["B4"].CalculatedValue);

                spreadsheet.HistoryManager.Undo();
                // Undo restores D5 as built, 6*50 = 300, so D7 is 320 + 340 + 210 + 300 + 400 =
                // 1570 and B4 is 785.
                Assert.Equal("=C5*Rates!B3", team.Range["D5"].Formula);
                Assert.Equal("300", Shown(grid, 5, 4));
                Assert.Equal("785", rates.Range["B4"].DisplayText);
                // Redo brings the cycle back with the same "#VALUE!" result.
                spreadsheet.HistoryManager.Redo();
                Assert.Equal("#VALUE!", team.Range["D5"].CalculatedValue);
            }
        }

        [Fact]
        public void ASheetInsertedInTheWindowIsNamedByTheFormulasOfTheOtherSheets()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                var ribbon = JobTests.Find<SpreadsheetRibbon>(form).Single();
                Item(ribbon, "InsertSheetToolStripMenuItem").PerformClick();
                // The inserted sheet gets the next default name and becomes active.
                Assert.Equal("Sheet3", spreadsheet.ActiveGrid.Worksheet.Name);
                SpreadsheetJobTests.Type(spreadsheet.ActiveGrid, 1, 1, "7");

                spreadsheet.SetActiveSheet("Team");
                // Team F2 reads the new sheet's A1 plus one, 7 + 1 = 8.
                SpreadsheetJobTests.Type(spreadsheet.ActiveGrid, 2, 6, "=Sheet3!A1+1");
                Assert.Equal("8", Shown(spreadsheet.ActiveGrid, 2, 6));
            }
        }

        [Fact]
        public void UndoOfADeletedRowGivesBackTheSumsOverIt()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                var ribbon = JobTests.Find<SpreadsheetRibbon>(form).Single();
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet team = grid.Worksheet;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Row(6));
                // Deleting row 6 (10 hours) moves the sum row up to row 6, now over C2:C5.
                Item(ribbon, "DeleteSheetRowsToolStripMenuItem").PerformClick();
                Assert.Equal("=SUM(C2:C5)", team.Range["C6"].Formula);

                spreadsheet.HistoryManager.Undo();
                // Undo must put the sum back in row 7 with its full range: 41 hours and 1530.
                Assert.Equal("=SUM(C2:C6)", team.Range["C7"].Formula);
                Assert.Equal("41", Shown(grid, 7, 3));
                Assert.Equal("1530", Shown(grid, 7, 4));
                // The restored sums must still recalculate: C2 at 10 gives 43 and 1610.
                SpreadsheetJobTests.Type(grid, 2, 3, "10");
                Assert.Equal("43", Shown(grid, 7, 3));
                Assert.Equal("1610", Shown(grid, 7, 4));
            }
        }

        [Fact]
        public void ARowSizedByHandKeepsItsHeightWhenAColumnOrRowsAboveItAreDeleted()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                var ribbon = JobTests.Find<SpreadsheetRibbon>(form).Single();
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                // The sums' row is made taller by a drag of its lower edge on the row header.
                int edge = (int)grid.ScrollRows.GetVisibleLineAtLineIndex(7).Corner;
                // Dragging from just above the edge to 40 pixels below it makes row 7 taller than
                // row 6.
                Mouse.Drag(grid.VisualContainer, new System.Drawing.Point(10, edge - 1), new System.Drawing.Point(10, edge + 40));
                double height = grid.RowHeights[7];
                Assert.True(height > grid.RowHeights[6]);

                // Wrap Text fits the rows not sized by hand to their text, and leaves the others.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(3, 5));
                // Deletes column E, to the right of the hours and costs.
                Item(ribbon, "DeleteSheetColumnToolStripMenuItem").PerformClick();
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(7, 3));
                Item(ribbon, "WrapTextToolStripButton").PerformClick();
                // Wrap Text on C7 must not change the height set by the drag.
                Assert.Equal(height, grid.RowHeights[7]);

                SpreadsheetJobTests.Select(grid, GridRangeInfo.Rows(2, 3));
                // Deleting rows 2 and 3 moves the tall sum row from 7 to 5.
                Item(ribbon, "DeleteSheetRowsToolStripMenuItem").PerformClick();
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(4, 3, 5, 3));
                Item(ribbon, "WrapTextToolStripButton").PerformClick();
                Assert.Equal(height, grid.RowHeights[5]);
                // Row 5 keeps the dragged height while row 4, not sized by hand, ends shorter
                // after Wrap Text.
                Assert.True(grid.RowHeights[4] < height);
            }
        }

        [Fact]
        public void RenameWorksheetRenamesTheSheetInTheFormulasAndRefusesATakenName()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                var ribbon = JobTests.Find<SpreadsheetRibbon>(form).Single();
                SpreadsheetGrid team = spreadsheet.ActiveGrid;
                // F2 gets a formula and then the number 5, two separate edits before the renames.
                SpreadsheetJobTests.Type(team, 2, 6, "=Rates!B1");
                SpreadsheetJobTests.Type(team, 2, 6, "5");
                spreadsheet.SetActiveSheet("Rates");
                // The first name is accepted; the second is Team, already taken by the other
                // sheet, and must be refused.
                foreach (string name in new[] { "Prices", "Team" })
                {
                    Item(ribbon, "RenameSheetToolStripMenuItem").PerformClick();
                    // Renaming opens a text box on the tab control, and Enter on it commits the
                    // name.
                    TextBox editor = spreadsheet.ExcelTabControl.Controls.OfType<TextBox>().Single();
                    editor.Text = name;
                    TabBarTests.Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                }

                // The refused name leaves the keys to the grid.
                Assert.True(spreadsheet.ActiveGrid.VisualContainer.Focused);
                Assert.Equal("Prices", spreadsheet.ActiveSheet.Name);
                Assert.Equal("Prices", spreadsheet.SelectedTabItem.Text);
                // Team's formula that read Rates B2 now names Prices.
                Assert.Equal("=C2*Prices!B2", team.Worksheet.Range["D2"].Formula);
                spreadsheet.HistoryManager.Undo();
                // After the undo F2 still shows 5.
                Assert.Equal("5", Shown(team, 2, 6));
                spreadsheet.SetActiveSheet("Team");
                SpreadsheetJobTests.Type(team, 2, 6, "=Prices!B1+1");
                // A new formula naming Prices still resolves to B1 plus one: 30 + 1 = 31.
                Assert.Equal("31", Shown(team, 2, 6));
            }
        }

        [Fact]
        public void ClearAllOfTheCellMenuClearsTheCellAndUndoGivesItBack()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                ContextMenuStrip menu = null;
                // The handler keeps the menu the grid builds and marks the event handled, so the
                // test clicks its item itself.
                grid.CellContextMenuOpening += (s, e) => { menu = e.CellContextMenu; e.Handled = true; };
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(3, 3));
                // Opens the cell menu for C3, the cell selected just before.
                grid.ContextMenuStripOpening(new RowColumnIndex(3, 3));
                menu.Items.Find("ClearContents", false).Single().PerformClick();

                Assert.Equal("", grid.Worksheet.Range["C3"].DisplayText);
                // With C3 empty, D3 is recalculated as 0 times the rate, shown as 0.
                Assert.Equal("0", Shown(grid, 3, 4));
                spreadsheet.HistoryManager.Undo();
                // One undo brings back the 10 hours.
                Assert.Equal("10", Shown(grid, 3, 3));
            }
        }

        [Fact]
        public void AMergeIsSavedAndShownWhenTheFileIsOpenedAgain()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                var ribbon = JobTests.Find<SpreadsheetRibbon>(form).Single();
                SpreadsheetJobTests.Select(spreadsheet.ActiveGrid, GridRangeInfo.Cells(9, 1, 9, 2));
                ((ToolStripSplitButton)Item(ribbon, "MergeToolStripSplitButton")).PerformButtonClick();
                SpreadsheetJobTests.Type(spreadsheet.ActiveGrid, 9, 1, "Notes");
                var saved = new MemoryStream();
                spreadsheet.SaveAs(saved);
                saved.Position = 0;
                spreadsheet.Open(saved);

                Assert.Equal(new[] { "Team", "Rates" }, spreadsheet.GridCollection.Keys.ToArray());
                Assert.Equal("A9:B9", spreadsheet.ActiveGrid.Worksheet.Range["A9"].MergeArea.AddressLocal);
                // After reopening, the merge is both in the worksheet model and in the grid's
                // covered cells, which include column 2 of row 9.
                Assert.NotNull(spreadsheet.ActiveGrid.CoveredCells.GetCoveredCell(9, 2));
            }
        }

        [Fact]
        public void ANotBlankRuleOfTheFileColoursTheFilledCellsOnlyAndABlankRuleTheEmptyOnes()
        {
            var red = System.Drawing.Color.FromArgb(255, 0, 0);
            var blue = System.Drawing.Color.FromArgb(0, 0, 255);
            var stream = new MemoryStream();
            using (var engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Range["A1"].Text = "filled";
                sheet.Range["B2"].Text = "filled";
                // Column A gets a not-blank rule coloured red and column B a blank rule coloured
                // blue; only A1 and B2 hold text.
                foreach (string cell in new[] { "A1", "A2", "B1", "B2" })
                {
                    IConditionalFormat rule = sheet.Range[cell].ConditionalFormats.AddCondition();
                    rule.FormatType = cell[0] == 'A' ? ExcelCFType.NoBlank : ExcelCFType.Blank;
                    rule.BackColorRGB = cell[0] == 'A' ? red : blue;
                }
                book.SaveAs(stream);
                stream.Position = 0;
            }

            using (var form = new Form())
            {
                // The spreadsheet is shown without a workbook, and the file made above is then
                // opened into it.
                Spreadsheet spreadsheet = SpreadsheetJobTests.Show(form);
                spreadsheet.Open(stream);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                grid.Refresh();
                // Pumping and sleeping in turns gives the grid time to paint before the screen is
                // captured.
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(30);
                }
                using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                        graphics.CopyFromScreen(grid.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, grid.Size);
                    System.Func<int, int, int> colour = (row, column) =>
                    {
                        System.Drawing.Rectangle rect = grid.GetCellRect(row, column);
                        // Samples 3 pixels in from the cell's right edge at mid-height.
                        return bitmap.GetPixel(rect.Right - 3, rect.Top + rect.Height / 2).ToArgb();
                    };
                    Assert.Equal(red.ToArgb(), colour(1, 1));
                    // A1 is filled and red, A2 is empty and not red; B1 is empty and blue, B2 is
                    // filled and not blue.
                    Assert.NotEqual(red.ToArgb(), colour(2, 1));
                    Assert.Equal(blue.ToArgb(), colour(1, 2));
                    Assert.NotEqual(blue.ToArgb(), colour(2, 2));
                }
            }
        }

        [Fact]
        public void ACopyWhoseRangeAHandlerChangedPastesTheRangeTheHandlerGave()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetWindowTests.Open(form, TeamWorkbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(2, 3));
                // The handler replaces the copied range with C3, one row below the selected C2.
                SpreadsheetCopyingEventHandler toNextRow = (sender, e) => e.Range = GridRangeInfo.Cell(3, 3);
                spreadsheet.CopyPaste.Copying += toNextRow;
                spreadsheet.Commands.Copy.Execute(null);
                spreadsheet.CopyPaste.Copying -= toNextRow;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(10, 3));
                spreadsheet.Commands.Paste.Execute(null);

                // C3 (10 hours) was copied, not the selected C2 (8 hours).
                Assert.Equal("10", grid.Worksheet.Range["C10"].DisplayText);
            }
        }
    }
}
