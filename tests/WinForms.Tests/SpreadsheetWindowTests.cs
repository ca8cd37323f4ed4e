/*
 * Drives the example's spreadsheet window through the same paths a user takes, and checks what the
 * worksheet and grid hold afterwards. Each test builds its window with Open, which puts the
 * spreadsheet and its ribbon on a fresh form and loads a workbook. Edit and Press stand in for the
 * keyboard. FormsWatcher deals with the message boxes and dialogs that a command opens while it
 * runs. The totals asserted in column D come from the formula cells of the workbook that
 * SpreadsheetJobTests.Workbook supplies, so they change only when a value they read changes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.XlsIO;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The spreadsheet under its ribbon, as the example's spreadsheet window builds it: Enter and
    /// Tab end an edit, rows left out by a filter leave the view, the current cell moves after a
    /// wider column pushed it out of view, and a value that breaks the cell's data validation rule
    /// is refused.
    /// </summary>
    [Collection("Windows")]
    public class SpreadsheetWindowTests
    {
        /// <summary>
        /// Builds a window of 1000 by 720 with the ribbon bound to the spreadsheet, and opens the
        /// given stream or, when it is null, the default test workbook. The final DoEvents lets the
        /// grid finish loading and laying out before any test reads its visible lines or current
        /// cell.
        /// </summary>
        internal static Spreadsheet Open(Form form, System.IO.Stream workbook = null)
        {
            Spreadsheet spreadsheet = SpreadsheetJobTests.Show(form);
            form.ClientSize = new Size(1000, 720);
            form.Controls.Add(new SpreadsheetRibbon { Spreadsheet = spreadsheet });
            spreadsheet.Open(workbook ?? SpreadsheetJobTests.Workbook());
            Application.DoEvents();
            return spreadsheet;
        }

        /// <summary>
        /// Starts editing the cell and types the text into its editor.
        /// </summary>
        private static Control Edit(SpreadsheetGrid grid, int row, int column, string text)
        {
            // Indexes are one-based row then column, so (3, 3) is C3. The assertion fails the test
            // at once if the cell refuses to enter edit mode.
            grid.CurrentCell.MoveCurrentCell(row, column);
            Assert.True(grid.CurrentCell.BeginEdit(false));
            // The editor control is created while pending messages run, so it is read only after
            // DoEvents.
            Application.DoEvents();
            Control editor = ((SpreadsheetCellRendererBase)grid.CurrentCell.Column.Renderer).CurrentCellRendererElement;
            // Only the editor's text changes; the cell keeps its old value until the edit is ended
            // by a key or by ValidateAndEndEdit.
            editor.Text = text;
            return editor;
        }

        /// <summary>
        /// A key pressed in the control, through the key handling that runs before the control's
        /// own (command keys, then the dialog keys of the control and its parents).
        /// </summary>
        private static void Press(Control control, Keys key)
        {
            // The message carries the key code as its wParam and nothing as its lParam, and goes
            // to the control's own handle.
            var message = Message.Create(control.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            // PreProcessMessage lets the grid see Enter and Tab before the editor would handle
            // them as text input.
            control.PreProcessMessage(ref message);
            Application.DoEvents();
        }

        [Fact]
        public void EnterAndTabInTheCellEditorCommitTheValueAndMoveOn()
        {
            using (var form = new Form())
            {
                SpreadsheetGrid grid = Open(form).ActiveGrid;
                IWorksheet sheet = grid.Worksheet;

                // C3 becomes 10 and D3 then shows 50; Enter ends the edit and moves the current
                // cell down one row, from (3, 3) to (4, 3).
                Press(Edit(grid, 3, 3, "10"), Keys.Enter);
                Assert.False(grid.CurrentCell.IsEditing);
                Assert.Equal("50", sheet.Range["D3"].DisplayText);
                Assert.Equal(new RowColumnIndex(4, 3), grid.CurrentCell.CellRowColumnIndex);

                // Tab commits C4 as 3, so D4 shows 36, and moves the current cell one column to
                // the right, from (4, 3) to (4, 4).
                Press(Edit(grid, 4, 3, "3"), Keys.Tab);
                Assert.False(grid.CurrentCell.IsEditing);
                Assert.Equal("36", sheet.Range["D4"].DisplayText);
                Assert.Equal(new RowColumnIndex(4, 4), grid.CurrentCell.CellRowColumnIndex);
            }
        }

        [Fact]
        public void RowsLeftOutByAFilterLeaveTheView()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                // A1:D5 is selected, so the filter covers the header and the data rows beneath it.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(1, 1, 5, 4));
                spreadsheet.Commands.Filter.Execute(null);
                // The filter popup is built for the column of the current cell, which is column A.
                grid.CurrentCell.MoveCurrentCell(1, 1);
                var filter = spreadsheet.FilterControl;
                filter.InitializeFilterPopup();
                // The distinct values fill in while messages run, so the loop pumps them for up to
                // ten seconds; if the values never arrive, the assertion below fails rather than
                // the test hanging.
                var until = DateTime.Now.AddSeconds(10);
                while (filter.DistinctCollection.Count == 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                }

                foreach (var element in filter.DistinctCollection)
                {
                    // Every value except Paper stays checked.
                    element.IsSelected = element.DisplayText != "Paper";
                }
                filter.InvokeCheckboxFilter();
                Application.DoEvents();

                // The header line, then Pens, Ink and the sum: the rows of Paper are gone.
                Assert.Equal(new[] { 0, 1, 2, 4, 6 }, grid.ScrollRows.GetVisibleLines().Select(line => line.LineIndex).Take(5).ToArray());
            }
        }

        [Fact]
        public void TheCurrentCellMovesAfterAColumnWideningPushedItOutOfView()
        {
            using (var form = new Form())
            {
                SpreadsheetGrid grid = Open(form).ActiveGrid;
                // The current cell starts at H3, column 8.
                grid.CurrentCell.MoveCurrentCell(3, 8);
                Application.DoEvents();
                // Column A is widened to 1500 pixels, which is more than the 1000-wide window, so
                // column 8 no longer has a visible line.
                grid.SetColumnWidth(1, 1, 1500);
                Application.DoEvents();
                Assert.Null(grid.ScrollColumns.GetVisibleLineAtLineIndex(8));

                // The move must succeed even though the old current cell is out of view, and a
                // later edit must still reach the worksheet.
                Assert.True(grid.CurrentCell.MoveCurrentCell(4, 3));
                Assert.Equal(new RowColumnIndex(4, 3), grid.CurrentCell.CellRowColumnIndex);
                SpreadsheetJobTests.Type(grid, 5, 3, "77");
                Assert.Equal("77", grid.Worksheet.Range["C5"].DisplayText);
            }
        }

        [Fact]
        public void AValueThatBreaksTheCellsValidationRuleIsRefusedWithItsMessage()
        {
            using (var form = new Form())
            {
                SpreadsheetGrid grid = Open(form).ActiveGrid;
                IWorksheet sheet = grid.Worksheet;
                // The rule covers B2:B5 and allows whole numbers from 0 to 24.
                IDataValidation rule = sheet.Range["B2:B5"].DataValidation;
                rule.AllowType = ExcelDataType.Integer;
                rule.CompareOperator = ExcelDataValidationComparisonOperator.Between;
                rule.FirstFormula = "0";
                rule.SecondFormula = "24";
                rule.ErrorBoxTitle = "Price";
                rule.ErrorBoxText = "A price is a whole number from 0 to 24.";

                // The message is closed, as by its Cancel: the value typed is dropped.
                using (new FormsWatcher(f => { }))
                {
                    Edit(grid, 3, 2, "30");
                    // A value of 30 is above 24, so validation fails and the edit is dropped.
                    Assert.False(grid.CurrentCell.ValidateAndEndEdit());
                }
                // The caption of the refusal is the rule's ErrorBoxTitle.
                Assert.Contains("Price", FormsWatcher.NoticeCaptions);
                Assert.False(grid.CurrentCell.IsEditing);
                // B3 keeps its value of 5.
                Assert.Equal("5", sheet.Range["B3"].DisplayText);

                Edit(grid, 3, 2, "12");
                Assert.True(grid.CurrentCell.ValidateAndEndEdit());
                // A value of 12 is inside the range and is committed, and D3 then shows 48.
                Assert.Equal("48", sheet.Range["D3"].DisplayText);
            }
        }

        [Fact]
        public void TheValidationDialogShowsABoundThatIsACellWithItsEqualsSign()
        {
            // The workbook is built in memory, so the dialog can read a bound that refers to
            // another cell.
            var workbook = new System.IO.MemoryStream();
            using (var engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Range["E1"].Number = 24;
                IDataValidation rule = sheet.Range["B2"].DataValidation;
                rule.AllowType = ExcelDataType.Decimal;
                rule.CompareOperator = ExcelDataValidationComparisonOperator.LessOrEqual;
                // The upper bound is a reference to E1, not a number.
                rule.FirstFormula = "=E1";
                book.SaveAs(workbook);
            }
            // The stream is rewound after SaveAs so that Open reads from its start.
            workbook.Position = 0;

            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form, workbook);
                SpreadsheetJobTests.Select(spreadsheet.ActiveGrid, GridRangeInfo.Cell(2, 2));
                string shown = null;
                using (new FormsWatcher(dialog =>
                {
                    if (dialog is Syncfusion.Windows.Forms.Spreadsheet.Commands.DataValidationForm)
                    {
                        // The text is read before the dialog is closed, while its controls still
                        // exist.
                        shown = JobTests.Find<TextBox>(dialog).First(box => box.Name == "StartTextBox").Text;
                        dialog.Close();
                    }
                }))
                {
                    // Execute returns only after the dialog has closed.
                    spreadsheet.Commands.DataValidation.Execute(null);
                }
                // The bound read from the file is the cell E1, shown as the reference the dialog
                // takes back on OK.
                Assert.Equal("=E1", shown);
            }
        }

        [Fact]
        public void TheValidationDialogRefusingOkThenCancelledLeavesTheNextEditWorking()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(3, 2));
                using (new FormsWatcher(dialog =>
                {
                    if (dialog is Syncfusion.Windows.Forms.Spreadsheet.Commands.DataValidationForm)
                    {
                        // A whole number between "ten" and 20: OK is refused with a message (the
                        // watcher closes it), and the dialog is then cancelled.
                        JobTests.Find<ComboBox>(dialog).First(box => box.Name == "AllowComboBox").SelectedValue = ExcelDataType.Integer;
                        JobTests.Find<ComboBox>(dialog).First(box => box.Name == "DataComboBox").SelectedValue = ExcelDataValidationComparisonOperator.Between;
                        JobTests.Find<TextBox>(dialog).First(box => box.Name == "StartTextBox").Text = "ten";
                        JobTests.Find<TextBox>(dialog).First(box => box.Name == "EndTextBox").Text = "20";
                        Button ok = JobTests.Find<Button>(dialog).First(button => button.Name == "OKButton");
                        Button cancel = JobTests.Find<Button>(dialog).First(button => button.Name == "Cancel_Button");
                        // The clicks are posted to run once the watcher's callback has returned
                        // and the dialog is running its own loop. OK is refused because "ten" is
                        // not a number, and the watcher closes that message before Cancel is
                        // clicked.
                        dialog.BeginInvoke((Action)(() => { ok.PerformClick(); cancel.PerformClick(); }));
                    }
                }))
                {
                    spreadsheet.Commands.DataValidation.Execute(null);
                }
                // Cancelling must leave no undo transaction open, or the next edit would be
                // recorded inside it.
                Assert.False(spreadsheet.HistoryManager.InTransaction);

                // Typing 7 in B3 must recalculate D3 to 28.
                SpreadsheetJobTests.Type(grid, 3, 2, "7");
                Assert.Equal("28", grid.Worksheet.Range["D3"].DisplayText);
            }
        }

        [Fact]
        public void AMergeCancelledAtItsWarningKeepsTheMergesAndFormulasOfTheRange()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                IWorksheet sheet = grid.Worksheet;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(8, 2, 8, 3));
                // B8:C8 is merged first, so C8 becomes a covered cell.
                spreadsheet.Commands.MergeCells.Execute("MergeCells");
                Assert.NotNull(grid.CoveredCells.GetCoveredCell(8, 3));

                // B5:D8 holds several values, so the merge asks first; its warning is closed, as
                // by its Cancel.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(5, 2, 8, 4));
                using (new FormsWatcher(f => { }))
                {
                    // Execute returns once the warning has been closed and the merge has been
                    // dropped.
                    spreadsheet.Commands.MergeCells.Execute("MergeCells");
                }
                Assert.NotNull(grid.CoveredCells.GetCoveredCell(8, 3));
                // The earlier merge keeps its area.
                Assert.Equal("B8:C8", sheet.Range["B8"].MergeArea.AddressLocal);
                SpreadsheetJobTests.Type(grid, 5, 3, "3");
                // The formulas still compute, so C5 set to 3 gives 15 in D5.
                Assert.Equal("15", sheet.Range["D5"].DisplayText);
            }
        }

        [Fact]
        public void ANewTableIsNamedApartFromTheTablesOfTheOtherSheets()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                IWorksheet notes = spreadsheet.Workbook.Worksheets["Notes"];
                // A table on the Notes sheet already takes the name Table1.
                notes.ListObjects.Create("Table1", notes.Range["A1:A2"]);
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(1, 1, 5, 4));
                using (new FormsWatcher(dialog =>
                {
                    if (dialog is Syncfusion.Windows.Forms.Spreadsheet.Commands.FormatAsTableForm)
                    {
                        // Clicked once the watcher's tick is over, so it can close a warning.
                        Button ok = JobTests.Find<Button>(dialog).First(button => button.Text == Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Ok);
                        // OK is found by the text shown on it, not by its control name.
                        dialog.BeginInvoke((Action)ok.PerformClick);
                    }
                }))
                {
                    spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium2);
                }
                // Single fails if the sheet has no table or more than one, so only the new table
                // can be there.
                IListObject table = grid.Worksheet.ListObjects.Single();
                // Table names are checked across all sheets, so the new table skips Table1 and is
                // named Table2.
                Assert.Equal("Table2", table.Name);
                // The table covers exactly the selected A1:D5.
                Assert.Equal("A1:D5", table.Location.AddressLocal);
            }
        }

        [Fact]
        public void ARuleAddedThroughTheValidationDialogIsUndoneAndRedone()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = Open(form);
                IRange cell = spreadsheet.ActiveGrid.Worksheet.Range["C3"];
                Assert.False(cell.HasDataValidation);
                SpreadsheetJobTests.Select(spreadsheet.ActiveGrid, GridRangeInfo.Cell(3, 3));
                using (new FormsWatcher(dialog =>
                {
                    if (dialog is Syncfusion.Windows.Forms.Spreadsheet.Commands.DataValidationForm)
                    {
                        // A whole number from 1 to 20, taken by OK.
                        JobTests.Find<ComboBox>(dialog).First(box => box.Name == "AllowComboBox").SelectedValue = ExcelDataType.Integer;
                        JobTests.Find<ComboBox>(dialog).First(box => box.Name == "DataComboBox").SelectedValue = ExcelDataValidationComparisonOperator.Between;
                        JobTests.Find<TextBox>(dialog).First(box => box.Name == "StartTextBox").Text = "1";
                        JobTests.Find<TextBox>(dialog).First(box => box.Name == "EndTextBox").Text = "20";
                        Button ok = JobTests.Find<Button>(dialog).First(button => button.Name == "OKButton");
                        // The click is posted so that it runs after the dialog has finished
                        // showing.
                        dialog.BeginInvoke((Action)(() => ok.PerformClick()));
                    }
                }))
                {
                    spreadsheet.Commands.DataValidation.Execute(null);
                }
                Assert.Equal(ExcelDataType.Integer, cell.DataValidation.AllowType);

                // One Undo removes the whole rule that the dialog added.
                spreadsheet.HistoryManager.Undo();
                Assert.False(cell.HasDataValidation);

                spreadsheet.HistoryManager.Redo();
                Assert.Equal(ExcelDataType.Integer, cell.DataValidation.AllowType);
                // Redo restores the rule's bounds as well as its type.
                Assert.Equal("20", cell.DataValidation.SecondFormula);
            }
        }
    }
}
