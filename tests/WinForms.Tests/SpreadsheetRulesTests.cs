/*
 * Checks the rules the spreadsheet keeps on the same sample workbook: what one undo step takes
 * back and when the redo stack empties, when commands refuse through CanExecute, which range a
 * filter takes, and what the formulas of the spreadsheet's engine compute, from names and other
 * sheets to text, array and date functions. Each test opens the workbook through Open, which
 * reuses Show and Workbook from the job tests, and types formulas with their Type helper. Every
 * result is therefore read after a real edit and recalculation. Most formula results go to rows 8
 * to 12 of Sales, below the table and its total in D6.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.XlsIO;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The spreadsheet's rules: what undo and redo take back, when commands refuse to run, how
    /// the filter picks its range, and the formulas of the spreadsheet's engine (names, other
    /// sheets, circular references, its own functions).
    /// </summary>
    [Collection("Windows")]
    public class SpreadsheetRulesTests
    {
        /// <summary>
        /// Shows a spreadsheet on the form with the sample workbook open and Sales active, pumping
        /// messages once more before handing it back.
        /// </summary>
        private static Spreadsheet Open(Form form)
        {
            Spreadsheet spreadsheet = SpreadsheetJobTests.Show(form);
            spreadsheet.Open(SpreadsheetJobTests.Workbook());
            Application.DoEvents();
            return spreadsheet;
        }

        [Fact]
        public void UndoOfAnEditTakesBackTheValueAndItsFormulas()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;

                // Changing C3 from 4 to 10 makes D3 = 50 and raises D6 from 62 to 92.
                SpreadsheetJobTests.Type(grid, 3, 3, "10");
                Assert.Equal("92", sheet.Range["D6"].DisplayText);

                // A single undo takes back both the value and the formulas that read it: C3
                // returns to 4, D3 to 5*4 = 20 and D6 to 62.
                spreadsheet.HistoryManager.Undo();
                Assert.Equal("4", sheet.Range["C3"].DisplayText);
                Assert.Equal("20", sheet.Range["D3"].DisplayText);
                Assert.Equal("62", sheet.Range["D6"].DisplayText);

                spreadsheet.HistoryManager.Redo();
                Assert.Equal("10", sheet.Range["C3"].DisplayText);
                Assert.Equal("92", sheet.Range["D6"].DisplayText);
            }
        }

        [Fact]
        public void ACommandOnSeveralRangesIsOneUndoStepAndANewCommandEmptiesTheRedo()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;

                // Every range takes the opposite of the current cell's state before the command.
                grid.CurrentCell.MoveCurrentCell(5, 1);
                grid.SelectionController.ClearSelection();
                // The selection holds two ranges, A2:A3 and A5, and the current cell A5 is in the
                // second; A5 is not italic before, so all three cells become italic.
                grid.SelectionController.AddSelection(GridRangeInfo.Cells(2, 1, 3, 1));
                grid.SelectionController.AddSelection(GridRangeInfo.Cells(5, 1, 5, 1));
                spreadsheet.Commands.FormatFontItalic.Execute(null);
                Assert.True(sheet.Range["A2"].CellStyle.Font.Italic);
                Assert.True(sheet.Range["A5"].CellStyle.Font.Italic);

                // One undo clears the italics in both ranges, so the command was recorded as a
                // single step, and that step waits on the redo stack.
                spreadsheet.HistoryManager.Undo();
                Assert.False(sheet.Range["A2"].CellStyle.Font.Italic);
                Assert.False(sheet.Range["A3"].CellStyle.Font.Italic);
                Assert.False(sheet.Range["A5"].CellStyle.Font.Italic);
                Assert.True(spreadsheet.HistoryManager.RedoStack.Count > 0);

                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(4, 1));
                // Running any new command empties the redo stack, so the undone italics can no
                // longer be redone.
                spreadsheet.Commands.FormatFontBold.Execute(null);
                Assert.False(spreadsheet.HistoryManager.RedoStack.Count > 0);
            }
        }

        [Fact]
        public void CommandsRefuseWhatTheSelectionOrTheSheetDoesNotAllow()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;

                // Whole columns selected: rows can not be inserted there, columns can.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cols(2, 3));
                Assert.False(spreadsheet.Commands.InsertSheetRows.CanExecute(null));
                Assert.True(spreadsheet.Commands.InsertSheetColumns.CanExecute(null));

                // While a cell is being edited, formatting waits.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(2, 1));
                // While the cell editor is open, a formatting command answers false, and once
                // EndEdit closes the editor it is enabled again.
                Assert.True(grid.CurrentCell.BeginEdit(true));
                Assert.False(spreadsheet.Commands.FormatFontBold.CanExecute(null));
                grid.CurrentCell.EndEdit(false);
                Assert.True(spreadsheet.Commands.FormatFontBold.CanExecute(null));

                // A protected sheet takes no filter and no new rows.
                spreadsheet.ProtectSheet(grid.Worksheet, "secret");
                Assert.False(spreadsheet.Commands.Filter.CanExecute(null));
                Assert.False(spreadsheet.Commands.InsertCells.CanExecute(null));
                spreadsheet.UnProtectSheet(grid.Worksheet, "secret");
                Assert.True(spreadsheet.Commands.Filter.CanExecute(null));
            }
        }

        [Fact]
        public void TheFilterOfOneCellTakesTheBlockOfDataAroundItAndUndoTakesItOff()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;

                // Only B3 is selected, so the filter grows to the block of adjacent filled cells,
                // A1:D6 including the totals row, unlike the explicit A1:D5 selection in the job
                // tests.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(3, 2));
                spreadsheet.Commands.Filter.Execute(null);
                Assert.Equal("A1:D6", sheet.AutoFilters.FilterRange.AddressLocal);

                // Setting the filter is one undo step: undo takes it off and redo sets the same
                // range again.
                spreadsheet.HistoryManager.Undo();
                Assert.Null(sheet.AutoFilters.FilterRange);
                spreadsheet.HistoryManager.Redo();
                Assert.Equal("A1:D6", sheet.AutoFilters.FilterRange.AddressLocal);
            }
        }

        [Fact]
        public void FormulasReadNamesOtherSheetsAndTheEnginesOwnFunctions()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid sales = spreadsheet.ActiveGrid;

                // A name defined in the spreadsheet is read by a formula.
                spreadsheet.AddNamedRange("Quantities", "Sales!$C$2:$C$5", "Workbook");
                SpreadsheetJobTests.Type(sales, 8, 1, "=SUM(Quantities)");
                Assert.Equal("17", sales.Worksheet.Range["A8"].DisplayText);

                // A formula of another sheet follows the cell it reads.
                SpreadsheetGrid notes = spreadsheet.GridCollection["Notes"];
                // Notes is made active before typing into its grid, and the assert checks that
                // ActiveGrid is the very grid taken from GridCollection.
                spreadsheet.SetActiveSheet("Notes");
                Application.DoEvents();
                Assert.Same(notes, spreadsheet.ActiveGrid);
                // Notes!A2 reads Sales!D6, so it shows 62*2 = 124.
                SpreadsheetJobTests.Type(notes, 2, 1, "=Sales!D6*2");
                Assert.Equal("124", notes.Worksheet.Range["A2"].DisplayText);
                spreadsheet.SetActiveSheet("Sales");
                Application.DoEvents();
                // C2 becomes 20, so D2 = 2*20 = 40 and D6 = 40+20+12+10 = 82, and Notes!A2 on the
                // other sheet follows to 82*2 = 164.
                SpreadsheetJobTests.Type(sales, 2, 3, "20");
                Assert.Equal("164", notes.Worksheet.Range["A2"].DisplayText);

                // The grid engine's own text functions.
                SpreadsheetJobTests.Type(sales, 11, 1, "north-east");
                SpreadsheetJobTests.Type(sales, 9, 1, "=TEXTAFTER(A11,\"-\")");
                Assert.Equal("east", sales.Worksheet.Range["A9"].DisplayText);
                SpreadsheetJobTests.Type(sales, 10, 1, "=TEXTBEFORE(A11,\"-\")");
                Assert.Equal("north", sales.Worksheet.Range["A10"].DisplayText);
            }
        }

        [Fact]
        public void AFormulaReadingItselfIsACircularReference()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                // B8 reads itself, and the test expects its text not to start with a digit, as a
                // computed number would; the message carries the shown text if it fails.
                SpreadsheetJobTests.Type(grid, 8, 2, "=B8+1");
                string shown = grid.Worksheet.Range["B8"].DisplayText;
                Assert.True(shown.Length > 0 && !char.IsDigit(shown[0]), "shown: " + shown);
            }
        }

        /// <summary>
        /// Each row gives a format, whether a decimal place is added or taken, and the expected
        /// format; null is the answer when nothing can change.
        /// </summary>
        [Theory]
        [InlineData("0", true, "0.0")]
        [InlineData("0.00", true, "0.000")]
        [InlineData("0.00", false, "0.0")]
        [InlineData("0.0", false, "0")]
        [InlineData("#,##0", true, "#,##0.0")]
        [InlineData("0.00%", false, "0.0%")]
        [InlineData("$#,##0.00_);($#,##0.00)", true, "$#,##0.000_);($#,##0.000)")]
        [InlineData("0", false, null)]
        public void DecimalPlacesAreAddedOrTakenInEachSectionOfTheFormat(string format, bool increase, string expected)
        {
            // AdjustDecimals works on each section of the format: "0.00%" loses a digit before the
            // % sign, "0.0" loses its point entirely, and both sections of the currency format
            // gain a third digit, while "0" has no decimal to take and gives null.
            Assert.Equal(expected, IncreaseDecreaseDecimalCommand.AdjustDecimals(format, null, increase));
        }

        [Fact]
        public void TextAfterAndTextBeforeFindADelimiterOfSeveralCharactersWhereverItStands()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid sales = spreadsheet.ActiveGrid;
                IWorksheet sheet = sales.Worksheet;
                // A11 holds the text with "and" twice, and A12 holds the #NUM! error of SQRT(-1),
                // used as an instance below.
                SpreadsheetJobTests.Type(sales, 11, 1, "east and west and south");
                SpreadsheetJobTests.Type(sales, 12, 1, "=SQRT(-1)");

                // The second "and", the last " and " counted from the end, and a delimiter that
                // holds a space and parts of two words.
                SpreadsheetJobTests.Type(sales, 8, 1, "=TEXTAFTER(A11,\"and\",2)");
                Assert.Equal("south", sheet.Range["A8"].DisplayText);
                SpreadsheetJobTests.Type(sales, 9, 1, "=TEXTBEFORE(A11,\" and \",-1)");
                Assert.Equal("east and west", sheet.Range["A9"].DisplayText);
                // The delimiter "t a" spans the end of east and the start of and, so what follows
                // it is "nd west and south".
                SpreadsheetJobTests.Type(sales, 10, 1, "=TEXTAFTER(A11,\"t a\")");
                Assert.Equal("nd west and south", sheet.Range["A10"].DisplayText);
                // Here the delimiter is searched in literal text rather than in a cell.
                SpreadsheetJobTests.Type(sales, 10, 2, "=TEXTAFTER(\"east and west\",\" and \")");
                Assert.Equal("west", sheet.Range["B10"].DisplayText);

                // An instance that is an error gives that error; the text alone is too few
                // arguments.
                SpreadsheetJobTests.Type(sales, 8, 2, "=TEXTAFTER(A11,\"and\",A12)");
                Assert.Equal("#NUM!", sheet.Range["B8"].DisplayText);
                SpreadsheetJobTests.Type(sales, 9, 2, "=TEXTBEFORE(A11)");
                Assert.Equal("wrong number of arguments", sheet.Range["B9"].DisplayText);
            }
        }

        [Fact]
        public void ExpandSortAndSortByKeepTheSourceValuesAndReadColumnsOfTwoLetters()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid sales = spreadsheet.ActiveGrid;
                IWorksheet sheet = sales.Worksheet;

                // A cell expanded keeps its value at the top left; a row of values keeps its
                // width and is padded.
                SpreadsheetJobTests.Type(sales, 8, 1, "=EXPAND(B2,2,2,0)");
                Assert.Equal("2", sheet.Range["A8"].DisplayText);
                // {1,2} expanded to 2 rows by 3 columns with pad 5 gives row 1 = 1,2,5 and row 2 =
                // 5,5,5, joined row by row as 1,2,5,5,5,5.
                SpreadsheetJobTests.Type(sales, 9, 1, "=ARRAYTOTEXT(EXPAND({1,2},2,3,5))");
                Assert.Equal("1,2,5,5,5,5", sheet.Range["A9"].DisplayText);

                // A sorted column shows its first value.
                SpreadsheetJobTests.Type(sales, 10, 1, "=SORT(C2:C5)");
                Assert.Equal("1", sheet.Range["A10"].DisplayText);

                // A row sorted by a row of keys in columns AA to AD.
                double[] keys = { 4, 3, 2, 1 };
                for (int i = 0; i < keys.Length; i++)
                    sheet.Range[1, 27 + i].Number = keys[i];
                // A2:D2 holds Pens, 2, 10, 20; sorted by the keys ascending, D2's key 1 comes
                // first, so its 20 shows.
                SpreadsheetJobTests.Type(sales, 11, 1, "=SORTBY(A2:D2,AA1:AD1)");
                Assert.Equal("20", sheet.Range["A11"].DisplayText);
            }
        }

        [Fact]
        public void ChooseRowsAndSequenceTakeDecimalNumbers()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid sales = spreadsheet.ActiveGrid;
                IWorksheet sheet = sales.Worksheet;

                // A row index of 2.5 picks row 2, Paper; SEQUENCE(2.5) gives two rows, 1 and 2,
                // and a step of 0.5 over three rows gives 1, 1.5, 2.
                SpreadsheetJobTests.Type(sales, 8, 1, "=ARRAYTOTEXT(CHOOSEROWS(A2:A5,2.5))");
                Assert.Equal("Paper", sheet.Range["A8"].DisplayText);
                SpreadsheetJobTests.Type(sales, 9, 1, "=ARRAYTOTEXT(SEQUENCE(2.5))");
                Assert.Equal("1,2", sheet.Range["A9"].DisplayText);
                SpreadsheetJobTests.Type(sales, 10, 1, "=ARRAYTOTEXT(SEQUENCE(3,1,1,0.5))");
                Assert.Equal("1,1.5,2", sheet.Range["A10"].DisplayText);
            }
        }

        [Fact]
        public void TheGridFunctionsReadARangeOverTwoSheetsAndQuotedDates()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid sales = spreadsheet.ActiveGrid;
                IWorksheet sheet = sales.Worksheet;
                SpreadsheetGrid notes = spreadsheet.GridCollection["Notes"];
                spreadsheet.SetActiveSheet("Notes");
                Application.DoEvents();
                // Notes!B2 gets 5, so the three-dimensional range below holds Sales!B2's 2 and
                // this 5.
                SpreadsheetJobTests.Type(notes, 2, 2, "5");
                spreadsheet.SetActiveSheet("Sales");
                Application.DoEvents();

                SpreadsheetJobTests.Type(sales, 8, 1, "=ARRAYTOTEXT(TOCOL(Sales!B2:Notes!B2))");
                Assert.Equal("2,5", sheet.Range["A8"].DisplayText);

                // With dates in calculations, a quoted date is its serial number, in the grid's
                // functions and in the engine's.
                sales.FormulaEngine.ExcelLikeComputations = true;
                sales.FormulaEngine.UseDatesInCalculations = true;
                SpreadsheetJobTests.Type(sales, 9, 1, "=VALUETOTEXT(\"2020-01-15\")");
                Assert.Equal("43845", sheet.Range["A9"].DisplayText);
                SpreadsheetJobTests.Type(sales, 10, 1, "=ABS(\"2020-01-15\")");
                Assert.Equal("43845", sheet.Range["A10"].DisplayText);
            }
        }

        [Fact]
        public void AToggleGivesEverySelectedRangeTheSameStateWhenTheCurrentCellIsInTheFirst()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;
                // The current cell A2 lies in the first range A2:A3, and A5 forms the second
                // range.
                grid.CurrentCell.MoveCurrentCell(2, 1);
                grid.SelectionController.ClearSelection();
                grid.SelectionController.AddSelection(GridRangeInfo.Cells(2, 1, 3, 1));
                grid.SelectionController.AddSelection(GridRangeInfo.Cells(5, 1, 5, 1));

                // Each toggle reads A2's state and gives all three cells its opposite:
                // strikethrough, bold and formula hiding start off and become true, while Locked,
                // on by default for cells in the workbook format, becomes false.
                spreadsheet.Commands.FormatFontStrikethrough.Execute(null);
                spreadsheet.Commands.FormatFontBold.Execute(null);
                spreadsheet.Commands.HiddenCell.Execute(null);
                spreadsheet.Commands.LockCell.Execute(null);

                foreach (string cell in new[] { "A2", "A3", "A5" })
                {
                    IStyle style = sheet.Range[cell].CellStyle;
                    Assert.True(style.Font.Strikethrough, cell + " struck through");
                    Assert.True(style.Font.Bold, cell + " bold");
                    Assert.True(style.FormulaHidden, cell + " hidden");
                    Assert.False(style.Locked, cell + " locked");
                }
            }
        }

        [Fact]
        public void RemoveHyperlinkTakesTheLinksOfEverySelectedRange()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;
                // Both cells get a URL link, and both are then selected as separate ranges with
                // the current cell on A2.
                sheet.HyperLinks.Add(sheet.Range["A2"], ExcelHyperLinkType.Url, "http://example.com/pens", null);
                sheet.HyperLinks.Add(sheet.Range["A4"], ExcelHyperLinkType.Url, "http://example.com/ink", null);
                grid.CurrentCell.MoveCurrentCell(2, 1);
                grid.SelectionController.ClearSelection();
                grid.SelectionController.AddSelection(GridRangeInfo.Cell(2, 1));
                grid.SelectionController.AddSelection(GridRangeInfo.Cell(4, 1));

                // One command removes the links of both ranges, and one undo brings both back.
                spreadsheet.Commands.RemoveHyperlink.Execute(null);

                Assert.Equal(0, sheet.HyperLinks.Count);
                spreadsheet.HistoryManager.Undo();
                Assert.Equal(2, sheet.HyperLinks.Count);
            }
        }

        [Fact]
        public void ALinkToAWebAddressWrittenWithoutItsSchemeIsOpened()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;
                // The link address is written without a scheme.
                sheet.HyperLinks.Add(sheet.Range["A8"], ExcelHyperLinkType.Url, "www.example.com", null);
                string navigated = null;
                // The handler records the text it is asked to navigate to and marks the event
                // handled; the test expects that text to reach it unchanged.
                grid.CellRequestNavigate += (s, e) => { navigated = e.NavigateText; e.Handled = true; };
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(8, 1));

                spreadsheet.Commands.OpenHyperlink.Execute(null);

                Assert.Equal("www.example.com", navigated);
            }
        }
    }
}
