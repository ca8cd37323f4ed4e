/*
 * Drives a shown spreadsheet control through whole user tasks and checks the workbook behind it:
 * opening, typing into cells, commands with undo and redo, fills, filtering, pictures, the formula
 * bar and hyperlinks. Workbook builds an .xlsx in memory with a Sales table of four priced items
 * whose totals are formulas, and Show puts a docked spreadsheet on a form. Most tests call Show,
 * then Open on that stream, then act on ActiveGrid. Type and Select drive the grid as a user does,
 * moving the current cell first and pumping window messages after each step so the grid settles
 * before the asserts read the sheet. The rules tests reuse these helpers and this workbook, and
 * the shared Windows collection keeps xUnit from running the tests of that collection in parallel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.XlsIO;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The spreadsheet's jobs through its own code: a workbook opened into the grid, a cell
    /// edited and a formula computed again, commands with undo and redo, a filter, the formula
    /// bar shown.
    /// </summary>
    [Collection("Windows")]
    public class SpreadsheetJobTests
    {
        /// <summary>
        /// A spreadsheet filling a shown form.
        /// </summary>
        internal static Spreadsheet Show(Form form)
        {
            // Dock Fill makes the control take the whole client area, so the 900 by 560 size set
            // next is the room the grid has to lay out its rows and columns.
            var spreadsheet = new Spreadsheet { Dock = DockStyle.Fill };
            form.ClientSize = new Size(900, 560);
            form.Controls.Add(spreadsheet);
            // Showing the form creates the window handles, and DoEvents then runs the pending
            // messages, so the spreadsheet has laid itself out before a caller opens a workbook or
            // moves cells.
            form.Show();
            Application.DoEvents();
            return spreadsheet;
        }

        /// <summary>
        /// An .xlsx workbook of two sheets: prices and quantities with their totals in formulas.
        /// </summary>
        internal static MemoryStream Workbook()
        {
            // The engine is disposed on leaving this block, but by then the workbook has been
            // written into the memory stream, so the returned stream stays readable.
            using (var engine = new ExcelEngine())
            {
                // Both sheets are created here: index 0 becomes Sales and index 1 becomes Notes,
                // in that order.
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Name = "Sales";
                sheet.Range["A1"].Text = "Item";
                sheet.Range["B1"].Text = "Price";
                sheet.Range["C1"].Text = "Quantity";
                sheet.Range["D1"].Text = "Total";
                // Paper appears twice, on rows 3 and 5, so a filter lists it once among the
                // distinct values and hides two rows when it is left out.
                string[] items = { "Pens", "Paper", "Ink", "Paper" };
                double[] prices = { 2, 5, 12, 5 };
                double[] quantities = { 10, 4, 1, 2 };
                for (int i = 0; i < items.Length; i++)
                {
                    // Row 1 holds the headings and sheet indexes count from 1, so item i goes to
                    // row i + 2 and the data fill rows 2 to 5.
                    int row = i + 2;
                    sheet.Range[row, 1].Text = items[i];
                    sheet.Range[row, 2].Number = prices[i];
                    sheet.Range[row, 3].Number = quantities[i];
                    // Each total multiplies price by quantity: D2 = 2*10 = 20, D3 = 5*4 = 20, D4 =
                    // 12*1 = 12, D5 = 5*2 = 10.
                    sheet.Range[row, 4].Formula = "=B" + row + "*C" + row;
                }
                // The grand total is 20+20+12+10 = 62, the value the tests read back from D6.
                sheet.Range["D6"].Formula = "=SUM(D2:D5)";
                book.Worksheets[1].Name = "Notes";
                book.Worksheets[1].Range["A1"].Text = "Totals are in Sales!D6";
                var stream = new MemoryStream();
                book.SaveAs(stream);
                // Rewinding puts the read position back at the start; without it, Open would begin
                // reading at the end of the saved data.
                stream.Position = 0;
                return stream;
            }
        }

        /// <summary>
        /// Types a value into a cell through its editor, as a user does, and commits it.
        /// </summary>
        internal static void Type(SpreadsheetGrid grid, int row, int column, string text)
        {
            // The move and the DoEvents after it let the grid settle on the new current cell
            // before edit mode starts.
            grid.CurrentCell.MoveCurrentCell(row, column);
            Application.DoEvents();
            // The assert stops the helper at once if the cell does not enter edit mode, because
            // without an editor there is nothing to write the text into.
            Assert.True(grid.CurrentCell.BeginEdit(true));
            Application.DoEvents();
            // The editing control belongs to the renderer of the current cell's column, and it
            // exists only after BeginEdit has succeeded.
            var renderer = (SpreadsheetCellRendererBase)grid.CurrentCell.Column.Renderer;
            Control editor = renderer.CurrentCellRendererElement;
            Assert.NotNull(editor);
            editor.Text = text;
            // Marking the cell modified makes the commit below take the editor text as a change to
            // validate and write to the sheet.
            grid.CurrentCell.IsModified = true;
            // Commits the edit, and the assert fails if validation rejects the value; the DoEvents
            // after it lets the messages raised by the commit run before the caller reads the
            // sheet.
            Assert.True(grid.CurrentCell.ValidateAndEndEdit());
            Application.DoEvents();
        }

        [Fact]
        public void OpensAWorkbookIntoTheGrid()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                Application.DoEvents();

                // Sheet keys come in the workbook's order, Sales then Notes, and Sales is the grid
                // that opens active.
                Assert.Equal(new[] { "Sales", "Notes" }, spreadsheet.GridCollection.Keys.ToArray());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                Assert.Equal("Sales", grid.SheetName);
                Assert.Equal("Item", grid.Worksheet.Range["A1"].Value);
                // D2 shows its computed value 2*10 = 20 rather than the formula text, and D6 shows
                // the grand total of 62.
                Assert.Equal("20", grid.Worksheet.Range["D2"].DisplayText);
                Assert.Equal("62", grid.Worksheet.Range["D6"].DisplayText);
                // The grid is larger than the used range A1:D6, so it offers rows and columns
                // beyond the data.
                Assert.True(grid.RowCount > 6 && grid.ColumnCount > 4);
                // The formulas of the workbook are parsed for the engine of their sheet.
                Assert.True(spreadsheet.ParsedFormulas.Count >= 5);
            }
        }

        [Fact]
        public void EditingACellComputesTheFormulasOnIt()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;

                // C3 is Paper's quantity; changing it from 4 to 10 makes D3 = 5*10 = 50 and D6 =
                // 20+50+12+10 = 92.
                Type(grid, 3, 3, "10");

                Assert.Equal("10", grid.Worksheet.Range["C3"].DisplayText);
                Assert.Equal("50", grid.Worksheet.Range["D3"].DisplayText);
                Assert.Equal("92", grid.Worksheet.Range["D6"].DisplayText);
                // The spreadsheet's engine knows which formulas read the edited cell.
                string token = Syncfusion.Windows.Forms.Spreadsheet.Helpers.FormulaHelper.GetSheetToken(grid, true);
                // PrecedentCells is keyed by the sheet token followed by a cell address, and each
                // entry is a Hashtable whose keys are the cells with formulas that read that cell;
                // a key with no entry gives null, which the next assert catches.
                var dependents = (System.Collections.Hashtable)grid.FormulaEngine.PrecedentCells[token + "C3"];
                Assert.NotNull(dependents);
                Assert.Contains(token + "D3", dependents.Keys.Cast<string>());

                // A new formula typed into a cell is computed at once.
                Type(grid, 7, 4, "=D6*2");
                // D7 = D6*2 = 92*2 = 184, built on the total just recomputed after the edit of C3.
                Assert.Equal("184", grid.Worksheet.Range["D7"].DisplayText);
            }
        }

        [Fact]
        public void FloorPreciseOfAnArrayWithAZeroSignificanceIsZero()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;

                // Row 8 is the first empty row under the table and its total; the formula tests
                // put their results there.
                Type(grid, 8, 1, "=FLOOR.PRECISE({5.5,7.5},0)");
                // With a significance of 0, the cell that holds the array result shows 0.
                Assert.Equal("0", grid.Worksheet.Range["A8"].DisplayText);
            }
        }

        [Fact]
        public void EuroConvertRoundsALowerCaseTargetCurrencyByItsOwnRule()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;

                // Belgian francs round to whole francs.
                Type(grid, 8, 1, "=EUROCONVERT(1,\"EUR\",\"bef\")");
                Assert.Equal("40", grid.Worksheet.Range["A8"].DisplayText);
            }
        }

        /// <summary>
        /// Selects a range of the grid, its top-left cell current.
        /// </summary>
        internal static void Select(SpreadsheetGrid grid, GridRangeInfo range)
        {
            // Both indexes are kept at 1 or more, so the current cell lands on a sheet cell even
            // when the range's Top or Left is below 1, as can happen with whole rows or columns.
            grid.CurrentCell.MoveCurrentCell(Math.Max(1, range.Top), Math.Max(1, range.Left));
            // Clearing first leaves the given range as the only selection, and the commands act on
            // the whole selection.
            grid.SelectionController.ClearSelection();
            grid.SelectionController.AddSelection(range);
            Application.DoEvents();
        }

        [Fact]
        public void CommandsChangeTheSheetAndUndoRedoTakeThemBack()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;

                // Bold.
                Select(grid, GridRangeInfo.Cell(2, 1));
                // FormatFontBold is a toggle; A2 is not bold before, so it becomes bold, and each
                // Undo or Redo then moves that single step back or forth.
                spreadsheet.Commands.FormatFontBold.Execute(null);
                Assert.True(sheet.Range["A2"].CellStyle.Font.Bold);
                spreadsheet.HistoryManager.Undo();
                Assert.False(sheet.Range["A2"].CellStyle.Font.Bold);
                spreadsheet.HistoryManager.Redo();
                Assert.True(sheet.Range["A2"].CellStyle.Font.Bold);

                // Insert a row above row 3: the rows below move down and the total follows them.
                Select(grid, GridRangeInfo.Row(3));
                // Paper's row 3 moves to row 4 and the blank new row 3 falls inside the summed
                // range, so =SUM(D2:D5) in D6 becomes =SUM(D2:D6) in D7; the empty row adds
                // nothing, so the total stays 62.
                spreadsheet.Commands.InsertSheetRows.Execute(null);
                Assert.Equal(string.Empty, sheet.Range["A3"].Value);
                Assert.Equal("Paper", sheet.Range["A4"].Value);
                Assert.Equal("=SUM(D2:D6)", sheet.Range["D7"].Formula);
                Assert.Equal("62", sheet.Range["D7"].DisplayText);
                // Undo removes the inserted row and brings the formula back to D6 with its old
                // range.
                spreadsheet.HistoryManager.Undo();
                Assert.Equal("Paper", sheet.Range["A3"].Value);
                Assert.Equal("=SUM(D2:D5)", sheet.Range["D6"].Formula);

                // Merge two cells.
                Select(grid, GridRangeInfo.Cells(8, 2, 8, 3));
                // Merging B8:C8 also makes C8 a covered cell in the grid, and undo takes the
                // covered cell away together with the merge in the sheet.
                spreadsheet.Commands.MergeCells.Execute("MergeCells");
                Assert.True(sheet.Range["B8"].IsMerged);
                Assert.NotNull(grid.CoveredCells.GetCoveredCell(8, 3));
                spreadsheet.HistoryManager.Undo();
                Assert.False(sheet.Range["B8"].IsMerged);
                Assert.Null(grid.CoveredCells.GetCoveredCell(8, 3));

                // One decimal place more in the prices.
                Select(grid, GridRangeInfo.Cells(2, 2, 5, 2));
                // True asks for one more decimal place: the General format of the whole-number
                // prices becomes "0.0", so the price 2 shows as 2.0, and undo brings General back.
                spreadsheet.Commands.IncreaseDecreaseDecimalCommand.Execute(true);
                Assert.Equal("0.0", sheet.Range["B2"].NumberFormat);
                Assert.Equal("2.0", sheet.Range["B2"].DisplayText);
                spreadsheet.HistoryManager.Undo();
                Assert.Equal("General", sheet.Range["B2"].NumberFormat);
            }
        }

        [Fact]
        public void NoFillTakesTheFillOfTheSelectionAway()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;

                Select(grid, GridRangeInfo.Cells(2, 2, 3, 2));
                // ChangeFillColor acts on the selected B2:B3, and a real colour gives the cells a
                // solid pattern.
                spreadsheet.ChangeFillColor(Color.Yellow);
                Assert.Equal(ExcelPattern.Solid, sheet.Range["B2"].CellStyle.FillPattern);

                // No Fill (transparent) leaves the cells without a fill pattern.
                spreadsheet.ChangeFillColor(Color.Transparent);
                Assert.Equal(ExcelPattern.None, sheet.Range["B2"].CellStyle.FillPattern);
                Assert.Equal(ExcelPattern.None, sheet.Range["B3"].CellStyle.FillPattern);

                // So does the Format Cells dialog's No Color.
                spreadsheet.ChangeFillColor(Color.Yellow);
                // FromCell reads the settings of B2, which has just been filled yellow again, and
                // applying an empty fill colour through them clears the pattern just as
                // Transparent did.
                FormatCellsSettings settings = FormatCellsSettings.FromCell(sheet.Range["B2"]);
                settings.FillColor = Color.Empty;
                settings.Apply(spreadsheet);
                Assert.Equal(ExcelPattern.None, sheet.Range["B2"].CellStyle.FillPattern);
            }
        }

        [Fact]
        public void TheFormulaBarShowsTheCurrentCell()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;

                Assert.True(spreadsheet.FormulaBar.Visible);
                grid.CurrentCell.MoveCurrentCell(2, 4);
                Application.DoEvents();
                // For D2 the bar shows the formula text rather than its value 20, and for A3 it
                // shows the plain text as it stands.
                Assert.Equal("=B2*C2", spreadsheet.FormulaBar.FormulaTextBox.Text);
                grid.CurrentCell.MoveCurrentCell(3, 1);
                Application.DoEvents();
                Assert.Equal("Paper", spreadsheet.FormulaBar.FormulaTextBox.Text);
            }
        }

        /// <summary>
        /// Reports whether the grid's row heights mark the row as hidden; the repeat count of rows
        /// in the same state that follow it is not used.
        /// </summary>
        private static bool Hidden(SpreadsheetGrid grid, int row)
        {
            int repeat;
            return grid.RowHeights.GetHidden(row, out repeat);
        }

        [Fact]
        public void AFilterHidesTheRowsOfTheValuesLeftOut()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;

                // The selection holds the header row 1 and data rows 2 to 5, so the totals row 6
                // lies outside the filter range A1:D5.
                Select(grid, GridRangeInfo.Cells(1, 1, 5, 4));
                spreadsheet.Commands.Filter.Execute(null);
                Assert.NotNull(sheet.AutoFilters.FilterRange);
                Assert.Equal("A1:D5", sheet.AutoFilters.FilterRange.AddressLocal);

                // The popup is built for the column of the current cell, here column A with the
                // item names.
                grid.CurrentCell.MoveCurrentCell(1, 1);
                var filter = spreadsheet.FilterControl;
                filter.InitializeFilterPopup();
                // The distinct values can arrive after the popup is set up, so messages are pumped
                // until some are present or ten seconds pass; if the time runs out the list stays
                // empty and the assert below fails.
                var until = DateTime.Now.AddSeconds(10);
                while (filter.DistinctCollection.Count == 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                // The values of the column, and the blank of the totals row under the range.
                Assert.Equal(new[] { "Blanks", "Ink", "Paper", "Pens" }, filter.DistinctCollection.Select(e => e.DisplayText).Distinct().OrderBy(t => t).ToArray());
                // Every value but Paper stays checked; Paper is on rows 3 and 5, so those rows are
                // hidden while rows 2 (Pens) and 4 (Ink) stay shown.
                foreach (var element in filter.DistinctCollection)
                {
                    element.IsSelected = element.DisplayText != "Paper";
                }
                filter.InvokeCheckboxFilter();
                Application.DoEvents();

                Assert.True(Hidden(grid, 3));
                Assert.True(Hidden(grid, 5));
                Assert.False(Hidden(grid, 2));
                Assert.False(Hidden(grid, 4));

                // The filter taken off shows every row again.
                spreadsheet.Commands.Filter.Execute(null);
                // Running Filter again while a filter is set takes it off, leaving no filter
                // range.
                Assert.Null(sheet.AutoFilters.FilterRange);
                Assert.False(Hidden(grid, 3));
            }
        }

        [Fact]
        public void ThePicturesOfTheSheetAreGraphicCellsOfTheGrid()
        {
            using (var form = new Form())
            {
                var stream = new MemoryStream();
                using (var engine = new ExcelEngine())
                {
                    IWorkbook book = engine.Excel.Workbooks.Create(1);
                    // A 40 by 30 bitmap filled with one colour is saved as PNG and added as a
                    // picture whose top-left is at row 2, column 2.
                    using (var bitmap = new Bitmap(40, 30))
                    using (var png = new MemoryStream())
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                            g.Clear(Color.SteelBlue);
                        bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        png.Position = 0;
                        book.Worksheets[0].Pictures.AddPicture(2, 2, png);
                    }
                    // The workbook is saved inside the engine's block, before the engine is
                    // disposed; the stream is rewound afterwards, outside it.
                    book.SaveAs(stream);
                }
                stream.Position = 0;

                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(stream);
                Application.DoEvents();
                // The single picture of the sheet must give exactly one graphic object, whose
                // shape is a picture and whose content was loaded as a Bitmap.
                var graphics = spreadsheet.ActiveGrid.GraphicModel.GraphicObjects;
                Assert.Single(graphics);
                Assert.Equal(ExcelShapeType.Picture, graphics[0].Shape.ShapeType);
                Assert.IsType<Bitmap>(graphics[0].Content);
            }
        }

        [Fact]
        public void ACellStyleOverACellOfAnotherStyleIsUndoneAndRedone()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;
                // A2 carries its own style named Mine before the command, so undo has to restore
                // that style rather than the default one.
                sheet.Range["A2"].CellStyle = spreadsheet.Workbook.Styles.Add("Mine");

                Select(grid, GridRangeInfo.Cell(2, 1));
                // The built-in style to apply is passed as the command's parameter.
                spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Heading1);
                Assert.Equal(BuiltInStyles.Heading1, sheet.Range["A2"].BuiltInStyle);
                spreadsheet.HistoryManager.Undo();
                // Undo is checked by A2's font size falling below 15, which the heading style's
                // font does not.
                Assert.True(sheet.Range["A2"].CellStyle.Font.Size < 15);
                spreadsheet.HistoryManager.Redo();
                Assert.Equal(BuiltInStyles.Heading1, sheet.Range["A2"].BuiltInStyle);
            }
        }

        [Fact]
        public void UndoAndRedoOfClearAllTakeTheValidationOfTheCellBackAndAwayAgain()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(Workbook());
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;
                // C3 gets a rule allowing whole numbers between 0 and 24 before the clear.
                IDataValidation rule = sheet.Range["C3"].DataValidation;
                rule.AllowType = ExcelDataType.Integer;
                rule.CompareOperator = ExcelDataValidationComparisonOperator.Between;
                rule.FirstFormula = "0";
                rule.SecondFormula = "24";

                Select(grid, GridRangeInfo.Cell(3, 3));
                // The ClearAll parameter clears more than the value: the assert shows the
                // validation rule is gone as well.
                spreadsheet.Commands.ClearContents.Execute("ClearAll");
                Assert.False(sheet.Range["C3"].HasDataValidation);
                spreadsheet.HistoryManager.Undo();
                Assert.Equal(ExcelDataType.Integer, sheet.Range["C3"].DataValidation.AllowType);
                // Redo runs the same clear again and takes the rule off once more.
                spreadsheet.HistoryManager.Redo();
                Assert.False(sheet.Range["C3"].HasDataValidation);
            }
        }

        [Fact]
        public void ASearchKeepingEveryValueOfAColumnNeverFilteredHidesNoRow()
        {
            var stream = new MemoryStream();
            using (var engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                // A heading, then three values that all contain "re" when case is ignored.
                string[] colours = { "Colour", "Red", "Reed", "Rex" };
                for (int i = 0; i < colours.Length; i++)
                    sheet.Range[i + 1, 1].Text = colours[i];
                book.SaveAs(stream);
            }
            // Rewound so that Open reads the saved workbook from its start.
            stream.Position = 0;

            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(stream);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                Select(grid, GridRangeInfo.Cells(1, 1, 4, 1));
                spreadsheet.Commands.Filter.Execute(null);

                grid.CurrentCell.MoveCurrentCell(1, 1);
                var filter = spreadsheet.FilterControl;
                filter.InitializeFilterPopup();
                var until = DateTime.Now.AddSeconds(10);
                while (filter.DistinctCollection.Count == 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                // The search text matches Red, Reed and Rex alike, so every value of the column is
                // kept and rows 2 to 4 stay shown.
                filter.SearchTextBox.Text = "re";
                filter.InvokeCheckboxFilter();
                Application.DoEvents();

                Assert.False(Hidden(grid, 2));
                Assert.False(Hidden(grid, 3));
                Assert.False(Hidden(grid, 4));
            }
        }

        [Fact]
        public void ClearingTheSelectedPictureGivesTheCellsTheirSelectionBack()
        {
            using (var form = new Form())
            {
                var stream = new MemoryStream();
                using (var engine = new ExcelEngine())
                {
                    IWorkbook book = engine.Excel.Workbooks.Create(1);
                    using (var bitmap = new Bitmap(40, 30))
                    using (var png = new MemoryStream())
                    {
                        bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        png.Position = 0;
                        book.Worksheets[0].Pictures.AddPicture(2, 2, png);
                    }
                    book.SaveAs(stream);
                }
                stream.Position = 0;

                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(stream);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                // The cells D5:E6 are selected before the picture, with D5 as the current cell.
                Select(grid, GridRangeInfo.Cells(5, 4, 6, 5));
                var pictures = grid.GraphicModel;
                // Selecting the shapes of all graphic objects moves the selection from the cells
                // to the picture, which leaves SelectedRanges empty.
                pictures.GraphicSelectionController.AddSelection(pictures.GraphicObjects.Select(o => o.Shape).ToList());
                Assert.Empty(grid.SelectedRanges);

                // Clearing the picture selection from the keyboard brings back the cell selection
                // held before: current cell at row 5, column 4 and the range D5:E6.
                pictures.GraphicSelectionController.ClearSelection(Syncfusion.Windows.Forms.CellGrid.Helpers.ActivationTrigger.Keyboard);

                Assert.Equal(new Syncfusion.Windows.Forms.CellGrid.ScrollAxis.RowColumnIndex(5, 4), grid.CurrentCell.CellRowColumnIndex);
                Assert.Equal(GridRangeInfo.Cells(5, 4, 6, 5), grid.SelectedRanges.Single());
            }
        }

        [Fact]
        public void AHyperlinkToANameOnASheetAsksToGoToTheNamedCell()
        {
            using (var form = new Form())
            {
                var stream = new MemoryStream();
                using (var engine = new ExcelEngine())
                {
                    // Reopens the sample workbook to add a workbook-level name Total over Sales!D6
                    // and a link in A8 that points at that name through its sheet.
                    IWorkbook book = engine.Excel.Workbooks.Open(Workbook());
                    IWorksheet sheet = book.Worksheets[0];
                    book.Names.Add("Total", sheet.Range["D6"]);
                    sheet.HyperLinks.Add(sheet.Range["A8"], ExcelHyperLinkType.Workbook, "Sales!Total", null);
                    book.SaveAs(stream);
                }
                stream.Position = 0;

                Spreadsheet spreadsheet = Show(form);
                spreadsheet.Open(stream);
                Application.DoEvents();
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                Syncfusion.Windows.Forms.CellGrid.Helpers.CellRequestNavigateEventArgs asked = null;
                // Only requests with a non-empty Name are kept, so a request without a name cannot
                // replace the one the command raises.
                grid.CellRequestNavigate += (sender, e) => { if (!string.IsNullOrEmpty(e.Name)) asked = e; };
                grid.CurrentCell.MoveCurrentCell(8, 1);
                Application.DoEvents();
                // OpenHyperlink follows the link of the current cell A8; the name Total resolves
                // to D6, which is row 6, column 4 on the sheet Sales.
                spreadsheet.Commands.OpenHyperlink.Execute(null);

                Assert.NotNull(asked);
                Assert.Equal("Sales", asked.Name);
                Assert.Equal(new Syncfusion.Windows.Forms.CellGrid.ScrollAxis.RowColumnIndex(6, 4), asked.RowColumnIndex);
            }
        }
    }
}
