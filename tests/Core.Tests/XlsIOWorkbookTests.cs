/*
 * Exercises the spreadsheet object model end to end: tests build workbooks in memory, set values,
 * formulas and styles, then read computed results either directly or after SaveAndOpen writes the
 * book to an .xlsx stream and loads it back into the same ExcelEngine. Tests that call
 * EnableSheetCalculations give a sheet its own calculation engine and check that edits on any
 * sheet of the book reach the formulas that depend on them, including after renames, added or
 * removed sheets, moves and row inserts. Because those engines share static sheet-family state,
 * Dispose resets it after every test.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Syncfusion.Calculate;
using Syncfusion.XlsIO;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// The spreadsheet object model: a workbook built in memory, saved as .xlsx and opened again,
    /// with its formulas computed through the calculation engine.
    /// </summary>
    public class XlsIOWorkbookTests : IDisposable
    {
        // Workbooks register their sheets in a sheet family of the engine's static state; an
        // engine over an unregistered sheet (as in CalcEngineTests) needs that state reset.
        public void Dispose()
        {
            // xUnit creates a new instance for each test and disposes it afterwards, so the reset
            // runs once per test whether the test passed or failed.
            CalcEngine.ResetSheetFamilyID();
        }

        private static IWorkbook SaveAndOpen(ExcelEngine engine, IWorkbook book)
        {
            MemoryStream stream = new MemoryStream();
            book.SaveAs(stream);
            // Rewinds to the start; without it Open would begin reading at the end of what SaveAs
            // wrote.
            stream.Position = 0;
            return engine.Excel.Workbooks.Open(stream);
        }

        // Job: a workbook with values, a formula and a style goes through a file unchanged.

        [Fact]
        public void RoundTripKeepsValuesFormulaComputedResultAndStyle()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Name = "Data";
                sheet.Range["A1"].Text = "Total";
                sheet.Range["B1"].Number = 2.5;
                sheet.Range["B2"].Number = 4;
                // (2.5 + 4) * 2 = 13; the 0.00 format set below turns that into the display text
                // 13.00 checked after the round trip.
                sheet.Range["B3"].Formula = "=SUM(B1:B2)*2";
                sheet.Range["A1"].CellStyle.Font.Bold = true;
                sheet.Range["A1"].CellStyle.Color = System.Drawing.Color.FromArgb(255, 255, 0, 0);
                sheet.Range["B1:B3"].NumberFormat = "0.00";

                IWorkbook opened = SaveAndOpen(engine, book);
                IWorksheet back = opened.Worksheets["Data"];

                Assert.Equal("Total", back.Range["A1"].Text);
                Assert.Equal(2.5, back.Range["B1"].Number);
                Assert.Equal("=SUM(B1:B2)*2", back.Range["B3"].Formula);
                Assert.Equal(13, back.Range["B3"].FormulaNumberValue);
                Assert.Equal("13.00", back.Range["B3"].DisplayText);
                Assert.True(back.Range["A1"].CellStyle.Font.Bold);
                Assert.Equal(255, back.Range["A1"].CellStyle.Color.R);
                Assert.Equal(0, back.Range["A1"].CellStyle.Color.G);
                // B1 shares only the number format with A1's range edits, so it must not pick up
                // A1's bold.
                Assert.False(back.Range["B1"].CellStyle.Font.Bold);
            }
        }

        // Rules the formulas rest on.

        [Fact]
        public void FormulaValueFollowsAChangedPrecedentAndOtherSheets()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                IWorksheet first = book.Worksheets[0];
                IWorksheet second = book.Worksheets[1];
                second.Range["A1"].Number = 10;
                // The default sheet names are Sheet1 and Sheet2, so this reads the second sheet:
                // 10 + 1 = 11, then 21 once that cell becomes 20, with no recalculation call in
                // between.
                first.Range["A1"].Formula = "=Sheet2!A1+1";
                Assert.Equal(11, first.Range["A1"].FormulaNumberValue);

                second.Range["A1"].Number = 20;
                Assert.Equal(21, first.Range["A1"].FormulaNumberValue);

                // Joining a number with text: 21 & "x" gives the string "21x", so the cell reports
                // a string result rather than a number.
                first.Range["A2"].Formula = "=A1&\"x\"";
                Assert.Equal("21x", first.Range["A2"].FormulaStringValue);
                Assert.True(first.Range["A2"].HasFormulaStringValue);
            }
        }

        [Fact]
        public void SheetCalculationsGiveTheSheetAnEngineUntilDisabled()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorksheet sheet = engine.Excel.Workbooks.Create(1).Worksheets[0];
                // A sheet has no engine until EnableSheetCalculations, and
                // DisableSheetCalculations takes it away again.
                Assert.Null(sheet.CalcEngine);
                sheet.EnableSheetCalculations();
                sheet.Range["A1"].Number = 3;
                sheet.Range["A2"].Formula = "=A1*A1";
                // PullUpdatedValue returns the computed value as text: 3 * 3 gives "9".
                Assert.Equal("9", sheet.CalcEngine.PullUpdatedValue("A2"));
                sheet.Range["A1"].Number = 5;
                Assert.Equal(25, sheet.Range["A2"].FormulaNumberValue);
                sheet.DisableSheetCalculations();
                Assert.Null(sheet.CalcEngine);
            }
        }

        [Fact]
        public void SheetCalculationsReadEachFormulaOnItsOwnSheet()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                IWorksheet input = book.Worksheets[0];
                IWorksheet output = book.Worksheets[1];
                input.Name = "In";
                output.Name = "Out";
                input.Range["A1"].Number = 2;
                input.Range["A2"].Number = 3;
                input.Range["A3"].Number = 4;
                input.Range["B1"].Formula = "=A1*10";
                output.Range["A1"].Formula = "=SUM(In!A1:A3)";
                output.Range["C5"].Number = 7;
                output.Range["A2"].Formula = "=C5+1";
                output.EnableSheetCalculations();

                // Changing In!A1 after enabling calculations on Out must reach Out!A1: 5 + 3 + 4 =
                // 12, both live and in the saved copy.
                input.Range["A1"].Number = 5;
                IWorkbook saved = SaveAndOpen(engine, book);
                Assert.Equal(12, output.Range["A1"].FormulaNumberValue);
                Assert.Equal(8, output.Range["A2"].FormulaNumberValue);
                Assert.Equal(12, saved.Worksheets["Out"].Range["A1"].FormulaNumberValue);
                Assert.Equal(8, saved.Worksheets["Out"].Range["A2"].FormulaNumberValue);

                // Out!A2 = 1 + 1 = 2. In!B1 must read In!A1 (5) and give 50; read on Out it would
                // take Out!A1, which holds 12, and give 120.
                output.Range["C5"].Number = 1;
                Assert.Equal(50, input.Range["B1"].FormulaNumberValue);
                Assert.Equal(2, output.Range["A2"].FormulaNumberValue);

                // The engine finds a renamed sheet under its new name.
                input.Name = "New 'In";
                // The new name holds a quote, which a reference to the sheet must escape; In!A1:A3
                // now sums 5 + 13 + 4 = 22, and In!B1 stays 50 because A1 did not change.
                input.Range["A2"].Number = 13;
                Assert.Equal(50, input.Range["B1"].FormulaNumberValue);
                Assert.Equal(22, output.Range["A1"].FormulaNumberValue);
            }
        }

        [Fact]
        public void SheetCalculationsWriteAValueOnTheSheetThatHoldsIt()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(3);
                IWorksheet input = book.Worksheets[0];
                IWorksheet middle = book.Worksheets[1];
                IWorksheet output = book.Worksheets[2];
                input.Name = "In";
                middle.Name = "Mid";
                output.Name = "Out";
                input.Range["A1"].Number = 2;
                // The chain runs across three sheets: In!B1 = 2 * 30 = 60, Mid!B1 = 1 + 60 = 61,
                // Out!A1 = 61 * 2 = 122.
                input.Range["B1"].Formula = "=A1*30";
                middle.Range["A1"].Number = 1;
                middle.Range["B1"].Formula = "=A1+In!B1";
                output.Range["A1"].Formula = "=Mid!B1*2";
                output.EnableSheetCalculations();
                Assert.Equal(122, output.Range["A1"].FormulaNumberValue);

                // An edit on Out makes the engine recompute the chain; Mid!B1 sits at the same
                // address as Out!B1, and its value must stay on Mid, leaving Out!B1 with no number
                // both before and after a save.
                output.Range["C3"].Number = 1;
                Assert.Equal(122, output.Range["A1"].FormulaNumberValue);
                Assert.False(output.Range["B1"].HasNumber);
                output.Range["C3"].Number = 2;
                IWorksheet saved = SaveAndOpen(engine, book).Worksheets["Out"];
                Assert.Equal(122, saved.Range["A1"].FormulaNumberValue);
                Assert.False(saved.Range["B1"].HasNumber);
            }
        }

        [Fact]
        public void SheetCalculationsTakeInASheetAddedOrRemoved()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                IWorksheet input = book.Worksheets[0];
                IWorksheet output = book.Worksheets[1];
                input.Name = "In";
                output.Name = "Out";
                input.Range["A1"].Number = 2;
                output.Range["A1"].Formula = "=In!A1*3";
                output.EnableSheetCalculations();

                // A sheet created after calculations were enabled computes at once: Late!B1 = 2 *
                // 4 = 8.
                IWorksheet late = book.Worksheets.Create("Late");
                late.Range["B1"].Formula = "=In!A1*4";
                Assert.Equal(8, late.Range["B1"].FormulaNumberValue);
                output.Range["B9"].Formula = "=Late!B1/4";
                // With In!A1 at 5: Out!A1 = 5 * 3 = 15 and Out!B9 = (5 * 4) / 4 = 5, a value that
                // passes through the added sheet.
                input.Range["A1"].Number = 5;
                Assert.Equal(15, output.Range["A1"].FormulaNumberValue);
                Assert.Equal(5, output.Range["B9"].FormulaNumberValue);
                Assert.Equal(15, SaveAndOpen(engine, book).Worksheets["Out"].Range["A1"].FormulaNumberValue);

                output.Range["A2"].Formula = "=In!A1+1";
                // After Late is removed, formulas on the remaining sheets still follow In!A1: A2 =
                // 5 + 1 = 6, then 6 * 3 = 18 and 6 + 1 = 7.
                book.Worksheets.Remove(late);
                Assert.Equal(6, output.Range["A2"].FormulaNumberValue);
                input.Range["A1"].Number = 6;
                Assert.Equal(18, output.Range["A1"].FormulaNumberValue);
                Assert.Equal(7, output.Range["A2"].FormulaNumberValue);
            }
        }

        [Fact]
        public void SheetCalculationsComputeFormulasAMoveOrAnInsertRewrote()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(new[] { "S", "Other" });
                IWorksheet sheet = book.Worksheets["S"];
                IWorksheet other = book.Worksheets["Other"];
                sheet.Range["A1"].Number = 2;
                sheet.Range["A2"].Formula = "=A1+1";
                sheet.Range["A3"].Formula = "=A1+A2";
                sheet.Range["D1"].Formula = "=SUM(A1:A2)";
                other.Range["A1"].Formula = "=S!A1+S!A2";
                // Start values: A1 = 2, A2 = 3, A3 = 5, D1 = 5 and Other!A1 = 2 + 3 = 5.
                sheet.EnableSheetCalculations();
                Assert.Equal(5, other.Range["A1"].FormulaNumberValue);

                // Moving A1:A2 to F1:F2 makes the formulas that pointed at them follow, as A3's
                // new text shows, and they all still give 5.
                sheet.Range["A1:A2"].MoveTo(sheet.Range["F1"]);
                Assert.Equal("=F1+F2", sheet.Range["A3"].Formula);
                Assert.Equal(5, sheet.Range["A3"].FormulaNumberValue);
                Assert.Equal(5, sheet.Range["D1"].FormulaNumberValue);
                Assert.Equal(5, other.Range["A1"].FormulaNumberValue);
                // F1 = 10 makes F2 = 11, since the moved =A1+1 now reads F1, so A3 and Other!A1
                // both give 21.
                sheet.Range["F1"].Number = 10;
                Assert.Equal(21, sheet.Range["A3"].FormulaNumberValue);
                Assert.Equal(21, other.Range["A1"].FormulaNumberValue);

                sheet.Range["A1"].Formula = "=B5*2";
                sheet.Range["B5"].Number = 7;
                // Inserting row 3 pushes B5 down to B6; the formula in A1, above the insert, is
                // rewritten and still gives 7 * 2 = 14.
                sheet.InsertRow(3);
                Assert.Equal("=B6*2", sheet.Range["A1"].Formula);
                Assert.Equal(14, sheet.Range["A1"].FormulaNumberValue);
            }
        }

        [Fact]
        public void SecondWorkbookAddsASheetAfterAnEdit()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                // A formula is computed in another workbook first; the book made after it must
                // still take in a sheet added after an edit.
                IWorksheet first = engine.Excel.Workbooks.Create(1).Worksheets[0];
                first.Range["A1"].Formula = "=1+1";
                Assert.Equal(2, first.Range["A1"].FormulaNumberValue);

                IWorkbook book = engine.Excel.Workbooks.Create(new[] { "Jan", "Feb", "Mar" });
                IWorksheet jan = book.Worksheets["Jan"];
                book.Worksheets["Feb"].Range["A1"].Formula = "=Jan!A1*2";
                jan.EnableSheetCalculations();
                jan.Range["A1"].Number = 5;
                Assert.Equal(10, book.Worksheets["Feb"].Range["A1"].FormulaNumberValue);

                IWorksheet extra = book.Worksheets.Create("Extra");
                extra.Range["A1"].Formula = "=Feb!A1+Jan!A1";
                // Extra!A1 = Feb!A1 + Jan!A1 = 10 + 5 = 15, read from a sheet created after
                // calculations were enabled on Jan.
                Assert.Equal(15, extra.Range["A1"].FormulaNumberValue);
            }
        }

        [Fact]
        public void RemovedSheetLeavesNoStaleValuesOnTheOthers()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(new[] { "Jan", "Feb", "Mar" });
                book.Worksheets["Jan"].Range["A1"].Number = 5;
                book.Worksheets["Feb"].Range["A1"].Formula = "=Jan!A1*2";
                book.Worksheets["Mar"].Range["A1"].Formula = "=Feb!A1+Jan!A1";
                IWorksheet apr = book.Worksheets.Create("Apr");
                apr.Range["A1"].Formula = "=Mar!A1+1";
                // Jan 5, Feb 5 * 2 = 10, Mar 10 + 5 = 15, Apr 15 + 1 = 16.
                Assert.Equal(16, apr.Range["A1"].FormulaNumberValue);

                book.Worksheets.Remove(apr);
                // After Apr goes, a new Jan value must give Feb 6 * 2 = 12 and Mar 12 + 6 = 18
                // rather than values computed earlier.
                book.Worksheets["Jan"].Range["A1"].Number = 6;
                Assert.Equal(12, book.Worksheets["Feb"].Range["A1"].FormulaNumberValue);
                Assert.Equal(18, book.Worksheets["Mar"].Range["A1"].FormulaNumberValue);
            }
        }

        [Fact]
        public void FormulaOpenedWithoutAStoredValueIsComputedWhenRead()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                book.Worksheets[1].Range["A1"].Number = 4;
                book.Worksheets[0].Range["A1"].Number = 2;
                book.Worksheets[0].Range["B1"].Formula = "=A1*3+Sheet2!A1";
                book.Worksheets[0].Range["C1"].Formula = "=\"n=\"&B1";
                MemoryStream stream = new MemoryStream();
                book.SaveAs(stream);
                // As many writers store formulas: the formula with no value.
                using (SpreadsheetDocument document = SpreadsheetDocument.Open(stream, true))
                    foreach (WorksheetPart part in document.WorkbookPart.WorksheetParts)
                        foreach (Cell cell in part.Worksheet.Descendants<Cell>())
                            if (cell.CellFormula != null)
                                cell.CellValue = null;

                // Closing the package at the end of the using block writes the cleared values back
                // into the stream, which is then rewound for Open.
                stream.Position = 0;
                IWorkbook opened = engine.Excel.Workbooks.Open(stream);
                // With no stored results, B1 = 2 * 3 + 4 = 10 is computed on reading; saving again
                // must store it, and C1 joins the text to give "n=10".
                Assert.Equal(10, opened.Worksheets[0].Range["B1"].FormulaNumberValue);
                IWorksheet saved = SaveAndOpen(engine, opened).Worksheets[0];
                Assert.Equal(10, saved.Range["B1"].FormulaNumberValue);
                Assert.Equal("n=10", saved.Range["C1"].FormulaStringValue);
            }
        }

        [Fact]
        public void ValueTextIsReadAsFormulaNumberBooleanDateOrString()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorksheet sheet = engine.Excel.Workbooks.Create(1).Worksheets[0];
                // Value parses its text: "42" becomes a number, "true" a boolean, a leading = a
                // formula (42 / 2 = 21) and "12%" the number 0.12 that still shows as 12%.
                sheet.Range["A1"].Value = "42";
                sheet.Range["A2"].Value = "true";
                sheet.Range["A3"].Value = "=A1/2";
                sheet.Range["A4"].Value = "12%";
                sheet.Range["A5"].Value = "hello";
                // Text stores the string as it is, so a leading = does not make a formula.
                sheet.Range["A6"].Text = "=not a formula";
                sheet.Range["A7"].DateTime = new DateTime(2024, 3, 1);

                Assert.True(sheet.Range["A1"].HasNumber);
                Assert.True(sheet.Range["A2"].Boolean);
                Assert.Equal(21, sheet.Range["A3"].FormulaNumberValue);
                // Compared to 10 decimal places, since 0.12 has no exact binary form.
                Assert.Equal(0.12, sheet.Range["A4"].Number, 10);
                Assert.Equal("12%", sheet.Range["A4"].DisplayText);
                Assert.True(sheet.Range["A5"].HasString);
                Assert.False(sheet.Range["A6"].HasFormula);
                Assert.True(sheet.Range["A7"].HasDateTime);
                Assert.Equal(new DateTime(2024, 3, 1), sheet.Range["A7"].DateTime);
            }
        }

        [Fact]
        public void InsertingAndDeletingRowsMovesFormulasMergesAndNames()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Range["A1"].Number = 1;
                sheet.Range["A2"].Number = 2;
                sheet.Range["A3"].Formula = "=SUM(A1:A2)";
                sheet.Range["B2:C2"].Merge();
                book.Names.Add("Second", sheet.Range["A2"]);

                // Two rows go in at row 2: A2 and A3 become A4 and A5, the range widens to A1:A4
                // and still sums 1 + 2 = 3, and the merge and the name move down two rows with
                // them.
                sheet.InsertRow(2, 2);
                Assert.Equal("=SUM(A1:A4)", sheet.Range["A5"].Formula);
                Assert.Equal(3, sheet.Range["A5"].FormulaNumberValue);
                Assert.Equal("B4:C4", sheet.MergedCells[0].AddressLocal);
                Assert.Equal("A4", book.Names["Second"].RefersToRange.AddressLocal);

                // Deleting row 1 removes the 1; the formula moves up to A4 and sums only the 2 now
                // in A3.
                sheet.DeleteRow(1);
                Assert.Equal("=SUM(A1:A3)", sheet.Range["A4"].Formula);
                Assert.Equal(2, sheet.Range["A4"].FormulaNumberValue);

                sheet.Range["B1"].Formula = "=A3";
                // Deleting the row a reference points at leaves #REF! in the formula text.
                sheet.DeleteRow(3);
                Assert.Equal("=#REF!", sheet.Range["B1"].Formula);
            }
        }

        [Fact]
        public void StyleSetOnARangeKeepsEachCellsOtherSettings()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Range["B1"].CellStyle.Font.Italic = true;
                // Bold set on A1:B1 is added to each cell's own style, so B1 keeps its italic and
                // A1 does not gain one.
                sheet.Range["A1:B1"].CellStyle.Font.Bold = true;

                Assert.True(sheet.Range["A1"].CellStyle.Font.Bold);
                Assert.False(sheet.Range["A1"].CellStyle.Font.Italic);
                Assert.True(sheet.Range["B1"].CellStyle.Font.Bold);
                Assert.True(sheet.Range["B1"].CellStyle.Font.Italic);
                Assert.False(sheet.Range["C1"].CellStyle.Font.Bold);

                // A border around A3:B4 draws only the outer edges: A3's top and B4's right are
                // thick, while A4's top is an inner line and stays none.
                sheet.Range["A3:B4"].BorderAround(ExcelLineStyle.Thick, ExcelKnownColors.Red);
                Assert.Equal(ExcelLineStyle.Thick, sheet.Range["A3"].Borders[ExcelBordersIndex.EdgeTop].LineStyle);
                Assert.Equal(ExcelLineStyle.None, sheet.Range["A4"].Borders[ExcelBordersIndex.EdgeTop].LineStyle);
                Assert.Equal(ExcelLineStyle.Thick, sheet.Range["B4"].Borders[ExcelBordersIndex.EdgeRight].LineStyle);
            }
        }

        [Fact]
        public void CopyMovesRelativeReferencesAndKeepsAbsoluteOnes()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorksheet sheet = engine.Excel.Workbooks.Create(1).Worksheets[0];
                sheet.Range["A1"].Number = 1;
                sheet.Range["A2"].Number = 5;
                sheet.Range["B1"].Formula = "=A1*$A$1";
                // The relative A1 moves one row with the copy while the absolute $A$1 stays, so B2
                // = 5 * 1 = 5.
                sheet.Range["B1"].CopyTo(sheet.Range["B2"]);
                Assert.Equal("=A2*$A$1", sheet.Range["B2"].Formula);
                Assert.Equal(5, sheet.Range["B2"].FormulaNumberValue);
                sheet.Range["B1"].DataValidation.AllowType = ExcelDataType.Integer;
                sheet.Range["B1"].ConditionalFormats.AddCondition().FormatType = ExcelCFType.DataBar;
                // One source cell copied onto three fills each of them, so B5 reads A5, and the
                // validation and the data bar go along; the data bar shows as one rule over B3:B5.
                sheet.Range["B1"].CopyTo(sheet.Range["B3:B5"]);
                Assert.Equal("=A5*$A$1", sheet.Range["B5"].Formula);
                Assert.True(sheet.Range["B5"].HasDataValidation);
                Assert.Equal(1, sheet.Range["B3:B5"].ConditionalFormats.Count);
                sheet.Range["A1"].DataValidation.AllowType = ExcelDataType.Integer;
                sheet.Range["A2"].DataValidation.AllowType = ExcelDataType.Decimal;
                // Source and destination overlap at A2. The two source values repeat down A2:A5 as
                // 1, 5, 1, 5 with A1 keeping 1, so the copy works from the values as they were
                // before it wrote; A5 takes A2's Decimal validation.
                sheet.Range["A1:A2"].CopyTo(sheet.Range["A2:A5"]);
                Assert.Equal(new double[] { 1, 1, 5, 1, 5 }, new[] { 1, 2, 3, 4, 5 }.Select(r => sheet.Range[r, 1].Number));
                Assert.Equal(ExcelDataType.Decimal, sheet.Range["A5"].DataValidation.AllowType);
                // D1048576 is in the sheet's last row, so only the first source row fits; its
                // Integer validation must still be there after a save.
                sheet.Range["A1:A2"].CopyTo(sheet.Range["D1048576"]);
                Assert.Equal(ExcelDataType.Integer, SaveAndOpen(engine, sheet.Workbook).Worksheets[0].Range["D1048576"].DataValidation.AllowType);
                // Copying one cell onto a whole column fills it down to the last row with both the
                // value and the validation.
                sheet.Range["A1"].CopyTo(sheet.Range["C:C"]);
                Assert.Equal(1, sheet.Range["C1048576"].Number);
                Assert.True(sheet.Range["C1048576"].HasDataValidation);
            }
        }

        [Fact]
        public void ValidationsRulesMergesAndCommentsSurviveTheFile()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                IDataValidation validation = sheet.Range["C1:C5"].DataValidation;
                validation.AllowType = ExcelDataType.Integer;
                validation.CompareOperator = ExcelDataValidationComparisonOperator.Between;
                validation.FirstFormula = "1";
                validation.SecondFormula = "9";
                validation.ErrorBoxText = "1 to 9";
                IConditionalFormat rule = sheet.Range["D1:D4"].ConditionalFormats.AddCondition();
                rule.FormatType = ExcelCFType.CellValue;
                rule.Operator = ExcelComparisonOperator.Greater;
                rule.FirstFormula = "10";
                rule.IsBold = true;
                rule.BackColorRGB = System.Drawing.Color.FromArgb(255, 0, 128, 0);
                sheet.Range["D6:D8"].ConditionalFormats.AddCondition().FormatType = ExcelCFType.DataBar;
                sheet.Range["E1:F2"].Merge();
                sheet.Range["A1"].AddComment().Text = "note";

                IWorksheet back = SaveAndOpen(engine, book).Worksheets[0];

                // The validation set on C1:C5 covers C3 but not C6, and its limits and error text
                // come back from the file.
                Assert.True(back.Range["C3"].HasDataValidation);
                Assert.False(back.Range["C6"].HasDataValidation);
                Assert.Equal(ExcelDataType.Integer, back.Range["C3"].DataValidation.AllowType);
                Assert.Equal("9", back.Range["C3"].DataValidation.SecondFormula);
                Assert.Equal("1 to 9", back.Range["C3"].DataValidation.ErrorBoxText);
                IConditionalFormats rules = back.Range["D1:D4"].ConditionalFormats;
                Assert.Equal(1, rules.Count);
                Assert.Equal(ExcelComparisonOperator.Greater, rules[0].Operator);
                Assert.Equal("10", rules[0].FirstFormula);
                Assert.True(rules[0].IsBold);
                Assert.Equal(128, rules[0].BackColorRGB.G);
                Assert.Equal(ExcelCFType.DataBar, back.Range["D6:D8"].ConditionalFormats[0].FormatType);
                // A merge is found from any cell in it: F2 reports the whole E1:F2.
                Assert.Equal("E1:F2", back.Range["F2"].MergeArea.AddressLocal);
                Assert.Equal("note", back.Range["A1"].Comment.Text);
            }
        }

        [Fact]
        public void FilterHidesRowsAndSortOrdersThem()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Range["A1"].Text = "Fruit";
                sheet.Range["A2"].Text = "pear";
                sheet.Range["A3"].Text = "apple";
                sheet.Range["A4"].Text = "fig";
                sheet.AutoFilters.FilterRange = sheet.Range["A1:A4"];
                // Only apple and fig pass, so row 2 (pear) is hidden and row 3 (apple) stays
                // visible; removing the filter shows row 2 again.
                sheet.AutoFilters[0].AddTextFilter(new[] { "apple", "fig" });
                Assert.False(sheet.IsRowVisible(2));
                Assert.True(sheet.IsRowVisible(3));
                sheet.AutoFilters[0].RemoveDynamicFilter();
                Assert.True(sheet.IsRowVisible(2));

                IDataSort sorter = book.CreateDataSorter();
                sorter.SortRange = sheet.AutoFilters.FilterRange;
                sorter.SortFields.Add(0, SortOn.Values, OrderBy.Ascending);
                // The sort covers A1:A4 on its first column; the header Fruit stays in A1 while
                // the rest order as apple, fig, pear.
                sorter.Sort();
                Assert.Equal("Fruit", sheet.Range["A1"].Text);
                Assert.Equal("apple", sheet.Range["A2"].Text);
                Assert.Equal("pear", sheet.Range["A4"].Text);
            }
        }

        [Fact]
        public void ScenarioSummaryLeavesTheInputsOfTheSheet()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Range["A1"].Number = 10;
                sheet.Range["B1"].Formula = "=A1*2";
                sheet.Names.Add("Price", sheet.Range["A1"]);
                sheet.Names.Add("Cost", sheet.Range["A1"]);
                sheet.Scenarios.Add("Low", sheet.Range["A1"], 1);
                sheet.Scenarios.Add("High", sheet.Range["A1"], 100);
                // The summary tries each scenario on A1 and reports B1, then puts the inputs back:
                // A1 is 10 and B1 20 afterwards, and the High scenario shows 100 * 2 = 200 on the
                // new summary sheet.
                sheet.Scenarios.CreateSummary(sheet.Range["B1"]);

                Assert.Equal(10, sheet.Range["A1"].Number);
                Assert.Equal(20, sheet.Range["B1"].FormulaNumberValue);
                Assert.Equal("200", book.Worksheets["Scenario Summary"].Range["F9"].DisplayText);
            }
        }

        // Error paths.

        [Fact]
        public void BadNamesAddressesAndFilesAreRefused()
        {
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                // Sheet1 is the name the one default sheet already has, so a second sheet of that
                // name is refused.
                Assert.Throws<ArgumentException>(() => book.Worksheets.Create("Sheet1"));
                Assert.Throws<ArgumentException>(() => sheet.Range["not an address!"]);
                // A missing sheet name gives null, not an exception.
                Assert.Null(book.Worksheets["Missing"]);
                // Rows and columns count from 1, so row 0 is out of range.
                Assert.Throws<ArgumentOutOfRangeException>(() => sheet[0, 1]);
                // Three bytes are not a workbook file; any exception type passes.
                Assert.ThrowsAny<Exception>(() => engine.Excel.Workbooks.Open(new MemoryStream(new byte[] { 1, 2, 3 })));
            }
        }
    }
}
