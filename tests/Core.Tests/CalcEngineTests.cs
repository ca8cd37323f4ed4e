/*
 * Checks a spreadsheet formula engine by the text results it gives, both in cells of a TestSheet
 * and from formula strings computed outside any cell. Each test builds an engine with NewEngine,
 * or bare when it needs the engine's plain arithmetic, and then either sets cells and reads them
 * back to see recomputation, or calls ParseAndComputeFormula for a single value. Multi-sheet tests
 * register every grid under a name in one sheet family and reset the static family counter in a
 * finally block, since that state outlives any engine. Static parse settings such as the argument
 * separator are restored the same way. All results are compared as strings, so numbers, booleans
 * and error codes must match in their formatted text.
 */
using System;
using Syncfusion.Calculate;
using Xunit;

// The engine keeps its sheet families in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Core.Tests
{
    public class CalcEngineTests
    {
        /// <summary>
        /// Both switches are on for every test that goes through this helper. Tests that construct
        /// CalcEngine directly run without them, which is why one of them sees infinity instead of
        /// an error value for 1/0.
        /// </summary>
        private static CalcEngine NewEngine(TestSheet sheet)
        {
            CalcEngine engine = new CalcEngine(sheet);
            engine.ExcelLikeComputations = true;
            engine.UseNoAmpersandQuotes = true;
            return engine;
        }

        /// <summary>
        /// Numbers in A1:A3 make range sums easy to check (10 + 20 + 30 = 60). The text in B1:B3 is
        /// in alphabetical order (apple &lt; banana &lt; cherry), which the comparison and lookup
        /// cases rely on.
        /// </summary>
        private static TestSheet NumbersSheet()
        {
            TestSheet sheet = new TestSheet();
            sheet.Set("A1", "10");
            sheet.Set("A2", "20");
            sheet.Set("A3", "30");
            sheet.Set("B1", "apple");
            sheet.Set("B2", "banana");
            sheet.Set("B3", "cherry");
            return sheet;
        }

        // Jobs.

        [Fact]
        public void FormulaEnteredInACellIsComputedAndItsValueWrittenBack()
        {
            TestSheet sheet = new TestSheet();
            // The cells are filled only after the engine wraps the sheet, so the formula in B1 is
            // computed on Set. Multiplication goes first: 4 + 6 * 2 = 16, not (4 + 6) * 2 = 20.
            using (NewEngine(sheet))
            {
                sheet.Set("A1", "4");
                sheet.Set("A2", "6");
                sheet.Set("B1", "=A1+A2*2");

                Assert.Equal("16", sheet.Get("B1"));
            }
        }

        [Fact]
        public void ChangingACellRecomputesTheChainOfFormulasThatUseIt()
        {
            TestSheet sheet = new TestSheet();
            using (NewEngine(sheet))
            {
                sheet.Set("A1", "1");
                sheet.Set("B1", "=A1*2");
                sheet.Set("C1", "=B1+1");

                // The edit must ripple through both links in order: B1 = 5 * 2 = 10, then C1 = 10
                // + 1 = 11. If C1 were recomputed before B1, it would keep 3.
                sheet.Set("A1", "5");

                Assert.Equal("10", sheet.Get("B1"));
                Assert.Equal("11", sheet.Get("C1"));
            }
        }

        [Fact]
        public void ParseAndComputeFormulaComputesOverTheCellsWithoutACurrentCell()
        {
            TestSheet sheet = NumbersSheet();
            using (CalcEngine engine = NewEngine(sheet))
            {
                // 10 + 20 + 30 = 60. After A1 becomes 11, the second call reads the current value
                // and gives 11 + 20 + 30 = 61.
                Assert.Equal("60", engine.ParseAndComputeFormula("=SUM(A1:A3)"));

                // A formula computed outside any cell records no dependency, so later edits
                // recompute nothing and raise nothing.
                sheet.Set("A1", "11");
                Assert.Equal("61", engine.ParseAndComputeFormula("=SUM(A1:A3)"));
            }
        }

        [Fact]
        public void PullUpdatedValueComputesACellWhoseRefreshWasSuspended()
        {
            TestSheet sheet = new TestSheet();
            using (CalcEngine engine = NewEngine(sheet))
            {
                sheet.Set("A1", "2");
                sheet.Set("B1", "=A1*10");
                // While calculation is suspended, the edit to A1 does not reach B1, which keeps 2
                // * 10 = 20.
                engine.CalculatingSuspended = true;
                sheet.Set("A1", "3");
                Assert.Equal("20", sheet.Get("B1"));

                // Pulling the value computes B1 from the current A1, 3 * 10 = 30. The next
                // assertion shows that the result is also written back into the sheet.
                Assert.Equal("30", engine.PullUpdatedValue("B1"));
                Assert.Equal("30", sheet.Get("B1"));
            }
        }

        [Fact]
        public void FormulasReadOtherSheetsOfTheirFamilyAndFollowTheirChanges()
        {
            TestSheet first = new TestSheet();
            TestSheet second = new TestSheet();
            try
            {
                // Both engines register both grids under the same names in one family, so each can
                // resolve Sheet1! and Sheet2! references. The finally block resets the static
                // family counter for the tests that follow.
                int family = CalcEngine.CreateSheetFamilyID();
                CalcEngine engine1 = NewEngine(first);
                CalcEngine engine2 = NewEngine(second);
                foreach (CalcEngine engine in new[] { engine1, engine2 })
                {
                    engine.RegisterGridAsSheet("Sheet1", first, family);
                    engine.RegisterGridAsSheet("Sheet2", second, family);
                }
                // The referenced cells are filled before the formulas that read them: A1 = 5 * 2 =
                // 10 and B1 = 5 + 7 = 12.
                second.Set("A1", "5");
                second.Set("A2", "7");
                first.Set("A1", "=Sheet2!A1*2");
                first.Set("B1", "=SUM(Sheet2!A1:A2)");
                Assert.Equal("10", first.Get("A1"));
                Assert.Equal("12", first.Get("B1"));

                // An edit on the second sheet must recompute its dependents on the first: 50 * 2 =
                // 100 and 50 + 7 = 57.
                second.Set("A1", "50");

                Assert.Equal("100", first.Get("A1"));
                Assert.Equal("57", first.Get("B1"));
            }
            finally
            {
                CalcEngine.ResetSheetFamilyID();
            }
        }

        [Fact]
        public void ARenamedSheetIsFoundByItsNewNameAsARegisteredOneIs()
        {
            TestSheet first = new TestSheet();
            TestSheet second = new TestSheet();
            try
            {
                int family = CalcEngine.CreateSheetFamilyID();
                CalcEngine engine = NewEngine(first);
                engine.RegisterGridAsSheet("Sheet1", first, family);
                engine.RegisterGridAsSheet("Sheet2", second, family);
                second.Set("A1", "7");

                // RenameSheet takes the new name and the grid, and the test requires the new name
                // to resolve in a reference.
                engine.RenameSheet("data", second);
                Assert.Equal("7", engine.PullUpdatedValue("data!A1"));
                // A name that holds an apostrophe has to be quoted with single quotes in a
                // formula, with the apostrophe doubled, as in 'Bob''s'.
                engine.RenameSheet("Bob's", second);
                Assert.Equal("7", engine.ParseAndComputeFormula("='Bob''s'!A1"));
            }
            finally
            {
                CalcEngine.ResetSheetFamilyID();
            }
        }

        [Fact]
        public void SheetRangeTakesEverySheetFromItsFirstToItsLast()
        {
            try
            {
                // Tokens numbered from 0: the third sheet's is one digit, the eleventh's two.
                CalcEngine.ResetSheetIDs();
                int family = CalcEngine.CreateSheetFamilyID();
                // Only the first sheet gets an engine; every later sheet is just registered with
                // it, in order Sheet1 to Sheet11.
                CalcEngine engine = null;
                for (int i = 1; i <= 11; i++)
                {
                    TestSheet sheet = new TestSheet();
                    sheet.Set("A1", i.ToString());
                    engine = engine ?? NewEngine(sheet);
                    engine.RegisterGridAsSheet("Sheet" + i, sheet, family);
                }
                // Sheet3 to Sheet11 hold 3 to 11 in A1, so the sum is 3 + 4 + … + 11 = 63. That is
                // only reached if the range spans from the one-digit token to the two-digit one.
                Assert.Equal("63", engine.ParseAndComputeFormula("=SUM(Sheet3:Sheet11!A1)"));
            }
            finally
            {
                CalcEngine.ResetSheetFamilyID();
            }
        }

        // Rules of the parser.

        [Theory]
        [InlineData("=2+3*4", "14")]
        [InlineData("=(2+3)*4", "20")]
        [InlineData("=2*3^2", "18")]
        [InlineData("=10-4-3", "3")]
        [InlineData("=8/4/2", "1")]
        [InlineData("=2+-3", "-1")]
        [InlineData("=-(2+3)", "-5")]
        [InlineData("=50%*4", "2")]
        [InlineData("=1.5E+2", "150")]
        [InlineData("=2*1E-2", "0.02")]
        [InlineData("=\"a\"&1+1", "a2")]
        [InlineData("=1+2=3", "TRUE")]
        [InlineData("=((2+3)*(4-1))^2", "225")]
        public void OperatorsFollowTheirPrecedence(string formula, string expected)
        {
            // Subtraction and division group to the left (10 - 4 - 3 = 3, 8 / 4 / 2 = 1). Percent
            // divides by 100 (0.5 * 4 = 2). Addition binds tighter than & ("a" & 2), and = binds
            // loosest ((1 + 2) = 3 gives TRUE).
            using (CalcEngine engine = NewEngine(new TestSheet()))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData("=A1<A2", "TRUE")]
        [InlineData("=A1>=A2", "FALSE")]
        [InlineData("=A1<>10", "FALSE")]
        [InlineData("=B1=\"APPLE\"", "TRUE")]
        [InlineData("=B2>B1", "TRUE")]
        [InlineData("=IF(A3>A1,\"more\",\"less\")", "more")]
        public void ComparisonsCompareNumbersByValueAndTextIgnoringCase(string formula, string expected)
        {
            // 10 < 20 is TRUE. B1 = "APPLE" is TRUE because case is ignored. "banana" > "apple" is
            // TRUE. IF takes "more" since 30 > 10.
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        // Error paths.

        [Fact]
        public void AWrongArgumentCountGivesTheEngineMessageOrThrowsItWhenAsked()
        {
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                // With rethrowing off, a wrong argument count comes back as the message text
                // itself, both for too many arguments (LEFT with three) and for none (SUM()).
                Assert.Equal("wrong number of arguments", engine.ParseAndComputeFormula("=LEFT(B1,1,2)"));
                Assert.Equal("wrong number of arguments", engine.ParseAndComputeFormula("=SUM()"));

                // With the flag on, the same formula throws an ArgumentException that carries the
                // same message.
                engine.RethrowLibraryComputationExceptions = true;
                ArgumentException e = Assert.Throws<ArgumentException>(() => engine.ParseAndComputeFormula("=LEFT(B1,1,2)"));
                Assert.Equal("wrong number of arguments", e.Message);
            }
        }

        [Fact]
        public void ErrorValuesComeFromBadOperationsAndPassThroughWhatUsesThem()
        {
            TestSheet sheet = NumbersSheet();
            using (CalcEngine engine = NewEngine(sheet))
            {
                // An unknown function gives #NAME?. A2 - 20 = 0, so the division gives #DIV/0!. 99
                // is not in the first column, so the exact lookup gives #N/A. A text direct
                // argument to SUM gives #VALUE!. IFERROR replaces the error of 1/0 with "x".
                Assert.Equal("#NAME?", engine.ParseAndComputeFormula("=NOSUCH(A1)"));
                Assert.Equal("#DIV/0!", engine.ParseAndComputeFormula("=A1/(A2-20)"));
                Assert.Equal("#N/A", engine.ParseAndComputeFormula("=VLOOKUP(99,A1:B3,2,FALSE)"));
                Assert.Equal("#VALUE!", engine.ParseAndComputeFormula("=SUM(A1,\"x\")"));
                Assert.Equal("x", engine.ParseAndComputeFormula("=IFERROR(1/0,\"x\")"));

                // The error stored in C1 must carry through the cell reference into the SUM in C2.
                sheet.Set("C1", "=1/0");
                sheet.Set("C2", "=SUM(A1,C1)");
                Assert.Equal("#DIV/0!", sheet.Get("C2"));
            }
        }

        [Fact]
        public void MismatchedParenthesesThrowAndAreWrittenAsTheMessageInACell()
        {
            TestSheet sheet = new TestSheet();
            using (CalcEngine engine = NewEngine(sheet))
            {
                // Mismatched parentheses throw even with rethrowing off, unlike a wrong argument
                // count. When the same formula is set into a cell, the message becomes the cell's
                // value.
                ArgumentException e = Assert.Throws<ArgumentException>(() => engine.ParseAndComputeFormula("=(1+2"));
                Assert.Equal("mismatched parentheses", e.Message);

                sheet.Set("A1", "=(1+2");
                Assert.Equal("mismatched parentheses", sheet.Get("A1"));
            }
        }

        [Fact]
        public void WithoutSpreadsheetRulesDivisionByZeroGivesInfinity()
        {
            // The expected text comes from double.PositiveInfinity.ToString(), so it follows the
            // current culture's formatting just as the engine's result must.
            using (CalcEngine engine = new CalcEngine(new TestSheet()))
            {
                Assert.Equal(double.PositiveInfinity.ToString(), engine.ParseAndComputeFormula("=1/0"));
            }
        }

        // Rules of the library functions the core supplies.

        [Fact]
        public void SumAndCountReadNumbersOfRangesButMoreKindsOfDirectArguments()
        {
            TestSheet sheet = new TestSheet();
            // A2 holds text and A3 holds the text TRUE; A4 is left empty so the ranges also cover
            // a blank cell.
            sheet.Set("A1", "1");
            sheet.Set("A2", "x");
            sheet.Set("A3", "TRUE");
            using (CalcEngine engine = NewEngine(sheet))
            {
                // Over a range only A1 counts as a number, giving 1. Direct arguments also count
                // TRUE as 1 and "2" as 2, so 1 + 1 + 2 = 4. COUNT(1, "2", "x") counts two, and
                // COUNTA counts the three filled cells.
                Assert.Equal("1", engine.ParseAndComputeFormula("=SUM(A1:A4)"));
                Assert.Equal("4", engine.ParseAndComputeFormula("=SUM(A1:A4,TRUE,\"2\")"));
                Assert.Equal("1", engine.ParseAndComputeFormula("=COUNT(A1:A4)"));
                Assert.Equal("2", engine.ParseAndComputeFormula("=COUNT(1,\"2\",\"x\")"));
                Assert.Equal("3", engine.ParseAndComputeFormula("=COUNTA(A1:A4)"));
            }
        }

        [Theory]
        [InlineData("=COUNTIF(A1:A3,\">15\")", "2")]
        [InlineData("=COUNTIF(A1:A3,\"<>20\")", "2")]
        [InlineData("=COUNTIF(B1:B3,\"b*\")", "1")]
        [InlineData("=COUNTIF(B1:B3,\"APPLE\")", "1")]
        [InlineData("=MINIFS(A1:A3,A1:A3,\">15\")", "20")]
        [InlineData("=MAXIFS(A1:A3,B1:B3,\"<>cherry\",A1:A3,\"<=20\")", "20")]
        public void CriteriaCompareNumbersTextAndWildcards(string formula, string expected)
        {
            // ">15" matches 20 and 30, and "<>20" matches 10 and 30. "b*" matches banana only, and
            // "APPLE" matches apple ignoring case. MINIFS over >15 gives 20. In MAXIFS both
            // conditions keep 10 and 20, so the maximum is 20.
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Fact]
        public void SerialDatesCountThe1900LeapDayAndCarryMonthsOver()
        {
            // 61 for 1 March 1900 shows that the serials count a 29 February 1900. Month 13 of
            // 2024 carries over to January 2025. 6 PM is 18 / 24 = 0.75 of a day.
            using (CalcEngine engine = new CalcEngine(new TestSheet()))
            {
                Assert.Equal("45306", engine.ParseAndComputeFormula("=DATE(2024,1,15)"));
                Assert.Equal("61", engine.ParseAndComputeFormula("=DATE(1900,3,1)"));
                Assert.Equal("45658", engine.ParseAndComputeFormula("=DATE(2024,13,1)"));
                Assert.Equal("0.75", engine.ParseAndComputeFormula("=TIMEVALUE(\"6:00 PM\")"));
            }
        }

        [Theory]
        [InlineData("=WORKDAY.INTL(45296,1)", "45299")]
        [InlineData("=WORKDAY.INTL(45296,1,7)", "45298")]
        [InlineData("=WORKDAY.INTL(45296,1,\"0000011\")", "45299")]
        [InlineData("=WORKDAY.INTL(45296,1,1,45299)", "45300")]
        [InlineData("=WORKDAY.INTL(45299,-1)", "45296")]
        public void WorkdayIntlSkipsTheWeekendItIsGivenAndHolidays(string formula, string expected)
        {
            // Serial 45296 is Friday 5 January 2024.
            using (CalcEngine engine = new CalcEngine(new TestSheet()))
            {
                // From Friday, one workday is Monday 45299 with the default Saturday–Sunday
                // weekend. Code 7 makes Friday and Saturday the weekend, so Sunday 45298 is next.
                // The mask "0000011" starts on Monday and marks Saturday and Sunday off. The
                // holiday 45299 pushes the result to Tuesday. Going back one day from Monday gives
                // Friday.
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData("=WEEKNUM(44199)", "2")]
        [InlineData("=ISOWEEKNUM(44564)", "1")]
        [InlineData("=ISOWEEKNUM(45655)", "52")]
        [InlineData("=YEARFRAC(44152,44225,1)", "0.2")]
        [InlineData("=YEARFRAC(43890,44255,0)", "1")]
        public void WeekNumbersAndYearFractionsFollowTheCalendarOfTheYear(string formula, string expected)
        {
            // 44199 is Sunday 3 January 2021, 44564 Monday 3 January 2022, 45655 Sunday
            // 29 December 2024; 44152 to 44225 is 17 November 2020 to 29 January 2021 (73 days);
            // 43890 is 29 February 2020 and 44255 28 February 2021.
            using (CalcEngine engine = new CalcEngine(new TestSheet()))
            {
                // 1 and 2 January 2021 are a Friday and a Saturday, so the Sunday the 3rd starts
                // week 2. ISO week 1 of 2025 starts Monday 30 December 2024, so the 29th is still
                // week 52.
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData("=BIGMUL(100000,100000)", "10000000000")]
        [InlineData("=DEC2HEX(1000000000)", "3B9ACA00")]
        [InlineData("=HEX2DEC(\"FFFFFFFFFE\")", "-2")]
        [InlineData("=BESSELI(0,0)", "1")]
        [InlineData("=ROUND(BESSELI(1.5,2),4)", "0.3378")]
        [InlineData("=ROUND(BESSELI(-1.5,2),4)", "0.3378")]
        [InlineData("=ROUND(BESSELY(3,0),4)", "0.3769")]
        [InlineData("=ROUND(BESSELY(1.5,2),4)", "-0.9322")]
        public void EngineeringFunctionsKeepTheFullRangeAndTheRequestedOrder(string formula, string expected)
        {
            // 100000 * 100000 = 10000000000, which lies beyond the 32-bit integer range.
            // "FFFFFFFFFE" is ten hex digits read as a two's complement, giving -2. BESSELI of
            // even order gives the same value for -1.5 as for 1.5.
            using (CalcEngine engine = NewEngine(new TestSheet()))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Fact]
        public void AnIfThenFormulaWithoutElseGivesTheThenValue()
        {
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                // The if/then syntax is only parsed with logical operators switched on. A1 = 10 >
                // 5, so the result is A2 = 20.
                engine.SupportLogicalOperators = true;
                Assert.Equal("20", engine.ParseAndComputeFormula("=if A1>5 then A2"));
            }
        }

        [Fact]
        public void AShortCircuitIfAfterTheStartComputesItsFunctionsOnce()
        {
            int calls = 0;
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                // TICK counts its own calls. The IF sits inside a longer formula, and its taken
                // branch must run once: 1 + 1 = 2 with calls at 1.
                engine.AllowShortCircuitIFs = true;
                engine.AddFunction("TICK", args => (++calls).ToString());
                Assert.Equal("2", engine.ParseAndComputeFormula("=1+IF(A1>5,TICK(),3)"));
                Assert.Equal(1, calls);
            }
        }

        [Fact]
        public void ArrayFormulasComputeFunctionsCellByCell()
        {
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                // LEN("apple") + LEN("banana") = 5 + 6 = 11. ROW over three cells gives the row
                // numbers joined by semicolons.
                Assert.Equal("11", engine.ParseAndComputeFormula("{=SUM(LEN(B1:B2))}"));
                Assert.Equal("1;2;3", engine.ParseAndComputeFormula("{=ROW(A1:A3)}"));
            }
        }

        [Fact]
        public void AnInteriorResultInBracesKeepsItsNumbersAndLeavesItsTextOut()
        {
            using (CalcEngine engine = NewEngine(new TestSheet()))
            {
                // The braces in TRIM's text make SUM read it as an array. The number 1 is kept and
                // the text is skipped. "{x,y}" holds no number, so only the 5 counts.
                Assert.Equal("1", engine.ParseAndComputeFormula("=SUM(TRIM(\"{1,x}\"))"));
                Assert.Equal("5", engine.ParseAndComputeFormula("=SUM(TRIM(\"{x,y}\"),5)"));
            }
        }

        [Theory]
        [InlineData("=PPMT(0,1,10,1000)", "-100")]
        [InlineData("=FV(0,10,-100)", "1000")]
        [InlineData("=VDB(10000,0,5,3,4)", "1080")]
        [InlineData("=DISC(45292,45474,97,100)", "0.06")]
        [InlineData("=ROUND(DISC(45292,45474,97,100,1),5)", "0.06033")]
        [InlineData("=ROUND(DISC(45292,45474,97,100,2),5)", "0.05934")]
        [InlineData("=ROUND(DISC(45292,45474,97,100,3),5)", "0.06016")]
        [InlineData("=ROUND(INTRATE(\"2019-02-15\",\"2019-05-15\",1000000,1014420,1),6)", "0.059138")]
        [InlineData("=ROUND(INTRATE(DATE(2008,2,15),DATE(2008,5,15),1000000,1014420,2),5)", "0.05768")]
        [InlineData("=ROUND(DURATION(43282,54058,0.08,0.09,2,1),6)", "10.919145")]
        [InlineData("=ROUND(DURATION(43905,47484,0.05,0.06,4),6)", "7.624799")]
        [InlineData("=DURATION(43831,47484,0,0.06,4)", "10")]
        [InlineData("=CUMIPMT(0.09/12,360,125000,1,1,1)", "0")]
        [InlineData("=ROUND(CUMIPMT(0.09/12,360,125000,1,3,1),2)", "-1859.51")]
        [InlineData("=CONVERT(1,\"ua\",\"m\")", "149597870691.667")]
        [InlineData("=ROUND(CONVERT(6,\"pica\",\"in\"),6)", "1")]
        [InlineData("=ROUND(CONVERT(72,\"Pica\",\"in\"),6)", "1")]
        [InlineData("=ROUND(CONVERT(5184,\"Pica2\",\"in2\"),6)", "1")]
        [InlineData("=ROUND(CONVERT(373248,\"Pica3\",\"in3\"),6)", "1")]
        [InlineData("=IFS(0,\"a\",1,\"b\")", "b")]
        [InlineData("=SWITCH(3,1,\"one\",3)", "3")]
        [InlineData("=LEFT(\"abcdef\",2.5)", "ab")]
        public void FinancialConversionLogicalAndTextFunctionsGiveTheirValues(string formula, string expected)
        {
            // Serials: 43282 is 1 July 2018, 54058 1 January 2048, 43831 1 January 2020, 43905
            // 15 March 2020 and 47484 1 January 2030. 45292 to 45474 is 1 January to 1 July 2024,
            // 182 days of a 366-day year (DISC: 0.03 * 366, 360 or 365 / 182); 15 February to
            // 15 May 2019 is 89 days of a 365-day year (INTRATE: 0.01442 * 365 / 89).
            using (CalcEngine engine = NewEngine(new TestSheet()))
            {
                // At zero rate, 1000 over 10 periods pays -100 each, and FV(0, 10, -100) = 1000.
                // CUMIPMT for period 1 alone with payments at the start has no interest yet, so it
                // gives 0. Pica units differ by case: 6 "pica" make an inch, and so do 72 "Pica",
                // 72^2 = 5184 "Pica2" and 72^3 = 373248 "Pica3". SWITCH returns its trailing odd
                // argument as the default. LEFT truncates 2.5 to 2.
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData("=ROUND(CUMPRINC(0.01;36;1000;1;12;0);2)", "-294.42")]
        [InlineData("=ROUND(CUMPRINC(0.01;36;1000;2;12;1);2)", "-268.52")]
        [InlineData("=ACCRINT(43831;44013;44197;0.1;1000;2;0)", "100")]
        public void FinancialFunctionsWorkWithASemicolonArgumentSeparator(string formula, string expected)
        {
            // Serials: 43831 is 1 January 2020, 44013 1 July 2020 and 44197 1 January 2021.
            CalcEngine.ParseArgumentSeparator = ';';
            // The separator set just above is static, so it is put back to ',' in the finally
            // block before any other test parses. ACCRINT on 1000 at 10% over one year gives 100.
            try
            {
                using (CalcEngine engine = NewEngine(new TestSheet()))
                {
                    Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
                }
            }
            finally
            {
                CalcEngine.ParseArgumentSeparator = ',';
            }
        }

        [Theory]
        [InlineData("=LOOKUP(20,A1:A3,B1:B3)", "banana")]
        [InlineData("=LOOKUP(25,A1:A3,B1:B3)", "banana")]
        [InlineData("=LOOKUP(20,A1:A3,B1)", "banana")]
        [InlineData("=VLOOKUP(\"cherry pie\",B1:B3,1,FALSE)", "#N/A")]
        [InlineData("=SUMPRODUCT({1;2;3}*{4;5;6}*{7;8;9})", "270")]
        [InlineData("=SUM(OFFSET(A1:A2,1,0))", "50")]
        [InlineData("=ADDRESS(2,3,1,TRUE,\"Sheet2\")", "Sheet2!$C$2")]
        [InlineData("=ADDRESS(2,3,1,FALSE,\"Sheet2\")", "Sheet2!R2C3")]
        public void LookupAndReferenceFunctionsReadTheCellsTheyName(string formula, string expected)
        {
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                // 25 is not in A1:A3, so LOOKUP takes the largest value not above it, 20, which
                // gives banana. SUMPRODUCT gives 1*4*7 + 2*5*8 + 3*6*9 = 28 + 80 + 162 = 270.
                // OFFSET moves A1:A2 down one row to A2:A3, which sums to 50. The fourth ADDRESS
                // argument switches between $C$2 and R2C3.
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData(LookupCachingMode.None)]
        [InlineData(LookupCachingMode.HLOOKUP)]
        [InlineData(LookupCachingMode.HLOOKUP | LookupCachingMode.OptimizeForMatches)]
        public void HLookupGivesTheFirstExactOrWildcardMatchAlsoFromItsCache(LookupCachingMode mode)
        {
            // The heads in row 1 are pear, apple, fig and apple, and row 2 holds 1 to 4. The exact
            // "apple" must give column B's 2, not column D's 4.
            TestSheet sheet = new TestSheet();
            string[] heads = { "pear", "apple", "fig", "apple" };
            for (int i = 0; i < heads.Length; i++)
            {
                sheet.Set((char)('A' + i) + "1", heads[i]);
                sheet.Set((char)('A' + i) + "2", (i + 1).ToString());
            }
            using (CalcEngine engine = NewEngine(sheet))
            {
                engine.EnableLookupTableCaching = mode;
                // Pairs of lookup value and result; a repeated lookup reads the cache.
                string[] cases = { "apple", "2", "apple", "2", "fi*", "3", "zzz", "#N/A", "zzz", "#N/A", "fig", "3" };
                for (int i = 0; i < cases.Length; i += 2)
                    Assert.Equal(cases[i + 1], engine.ParseAndComputeFormula("=HLOOKUP(\"" + cases[i] + "\",A1:D2,2,FALSE)"));
                // A cached row is read from the cache, not the sheet, until the cache is cleared.
                sheet.Set("C1", "kiwi");
                // After C1 changes to kiwi, the sheet no longer holds fig, so without caching the
                // lookup gives #N/A. The cached modes still answer 3 from the row they stored.
                Assert.Equal(mode == LookupCachingMode.None ? "#N/A" : "3", engine.ParseAndComputeFormula("=HLOOKUP(\"fig\",A1:D2,2,FALSE)"));
            }
        }

        [Fact]
        public void HLookupOnAMismatchedRegionOfAnotherSheetLeavesTheEngineOnItsOwnSheet()
        {
            TestSheet first = new TestSheet();
            TestSheet second = new TestSheet();
            try
            {
                CalcEngine.ResetSheetIDs();
                int family = CalcEngine.CreateSheetFamilyID();
                CalcEngine engine = NewEngine(first);
                engine.RegisterGridAsSheet("Sheet1", first, family);
                engine.RegisterGridAsSheet("Sheet2", second, family);
                second.Set("A1", "2");
                first.Set("A1", "1");
                // "!1!" is Sheet2's token; the region's end has no row.
                Assert.Equal("#NAME?", engine.ComputeHLookUp("2,!1!A1:B,2"));
                // A plain =A1 must read the first sheet's 1, not the second's 2. That shows the
                // failed lookup put the engine back on its own sheet.
                Assert.Equal("1", engine.ParseAndComputeFormula("=A1"));
            }
            finally
            {
                CalcEngine.ResetSheetFamilyID();
            }
        }

        [Theory]
        [InlineData("=VAR.S(A1:A3)", "100")]
        [InlineData("=ROUND(SKEW.P(A1:A3,60),4)", "0.6872")]
        [InlineData("=PERCENTILE.EXC(A1:A3,0.625)", "25")]
        [InlineData("=PERCENTILE.EXC(A1:A3,0.25)", "10")]
        [InlineData("=PERCENTRANK.EXC(A1:A3,30)", "0.75")]
        [InlineData("=ROUND(NORM.DIST(A1,10,5,TRUE),4)", "0.5")]
        [InlineData("=HARMEAN(A1:A3,0)", "#NUM!")]
        [InlineData("=PERCENTILE(C1:C3,0.5)", "#NUM!")]
        [InlineData("=ROUND(CHISQ.TEST(A1:A2,A2:A3),4)", "0.0039")]
        public void StatisticalFunctionsGiveTheSpreadsheetValues(string formula, string expected)
        {
            // VAR.S of 10, 20 and 30 has mean 20 and squared deviations 100 + 0 + 100 = 200, and
            // 200 / 2 = 100. PERCENTILE.EXC at 0.625 has rank 0.625 * 4 = 2.5, halfway from 20 to
            // 30, giving 25. 30 has rank 3 of 3 + 1 = 0.75. NORM.DIST at its mean gives 0.5. A
            // zero in HARMEAN and an empty range in PERCENTILE both give #NUM!.
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData("=PROPER(B1)", "Apple")]
        [InlineData("=SEARCHB(\"AN\",B2)", "2")]
        [InlineData("=MIDB(B3,4,10)", "rry")]
        [InlineData("=REPLACE(B1,5,1,\"y\")", "apply")]
        [InlineData("=REPLACE(B2,6,5,\"o\")", "banano")]
        [InlineData("=NUMBERVALUE(\"1,234\")", "1234")]
        public void TextFunctionsHandleWordsCaseAndTheEndOfTheText(string formula, string expected)
        {
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                // SEARCHB finds "AN" at position 2 of banana, ignoring case. MIDB stops at the
                // text's end, giving "rry" though 10 were asked. REPLACE at 5 of apple gives
                // "appl" + "y". REPLACE at 6 of banana with a length running past the end gives
                // "banan" + "o". NUMBERVALUE drops the group separator.
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Fact]
        public void LogicalFunctionsHandleBlanksAndErrorsAndAFailedSubtotalLeavesTheNextOneWorking()
        {
            TestSheet sheet = NumbersSheet();
            using (CalcEngine engine = NewEngine(sheet))
            {
                sheet.Set("C1", "=1/0");
                // C1 holds #DIV/0!, so IFERROR gives "x". A blank D1 is false, and with no else IF
                // gives FALSE. COUNTIF with one argument gives the message.
                Assert.Equal("x", engine.ParseAndComputeFormula("=IFERROR(C1,\"x\")"));
                Assert.Equal("FALSE", engine.ParseAndComputeFormula("=IF(D1,\"yes\")"));
                Assert.Equal("wrong number of arguments", engine.ParseAndComputeFormula("=COUNTIF(A1:A3)"));

                engine.RethrowLibraryComputationExceptions = true;
                // SUBTOTAL 1 averages, and over the empty D1:D3 it throws under rethrowing. The
                // following SUBTOTAL 9 sums A1:A3 to 60, showing the failure left nothing behind.
                Assert.Throws<ArgumentException>(() => engine.ParseAndComputeFormula("=SUBTOTAL(1,D1:D3)"));
                Assert.Equal("60", engine.ParseAndComputeFormula("=SUBTOTAL(9,A1:A3)"));
            }
        }
        [Theory]
        [InlineData("=QUOTIENT(7,0)", "#DIV/0!")]
        [InlineData("=CSCH(-1)", "-0.8509181282393216")]
        [InlineData("=CSCH(0.00001)", "99999.99999878976")]
        [InlineData("=FLOOR(1.25,0.1)", "1.2")]
        [InlineData("=COT(1E-20)", "100000000000000000000")]
        [InlineData("=BITOR(4294967296,1)", "4294967297")]
        [InlineData("=SHEETS(A1)", "1")]
        public void MathFunctionsKeepSignsMultiplesAndRanges(string formula, string expected)
        {
            using (CalcEngine engine = NewEngine(NumbersSheet()))
            {
                // CSCH keeps the sign of its argument. FLOOR gives the largest multiple of 0.1 not
                // above 1.25, which is 1.2. COT(1E-20) ≈ 1 / 1E-20, written out in full.
                // 4294967296 is 2^32, so OR with 1 needs more than 32 bits.
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData("=COMBINA(4.5,2)", "10")]
        [InlineData("=COMBINA(C1,2)", "10")]
        [InlineData("=COMBINA(1234567890123,1)", "#NUM!")]
        [InlineData("=COMBIN(1234567890123,1)", "#NUM!")]
        public void CombinationsTruncateTheirCountsAndRefuseCountsBeyondTheIntegerRange(string formula, string expected)
        {
            // C1 is overwritten with 4.5 so a count can also be read through a cell. COMBINA
            // truncates 4.5 to 4, and C(4 + 2 - 1, 2) = C(5, 2) = 10. A count beyond the integer
            // range gives #NUM! for both functions.
            TestSheet sheet = NumbersSheet();
            sheet.Set("C1", "4.5");
            using (CalcEngine engine = NewEngine(sheet))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Theory]
        [InlineData("=IMLN(\"-1\")", "3.141592653589793i")]
        [InlineData("=IMSQRT(\"-3-4i\")", "1-2i")]
        [InlineData("=IMARGUMENT(\"-2\")", "3.141592653589793")]
        [InlineData("=IMCONJUGATE(\"3-4i\")", "3+4i")]
        [InlineData("=IMABS(\"3+4i\")", "5")]
        public void ComplexFunctionsGiveThePrincipalValueAlsoWhenRethrowing(string formula, string expected)
        {
            // Each formula is computed twice, the second time with rethrowing on, so valid input
            // must not throw. (1 - 2i)^2 = 1 - 4i - 4 = -3 - 4i. The argument of -2 is π, and |3 +
            // 4i| = 5.
            using (CalcEngine engine = NewEngine(new TestSheet()))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
                engine.RethrowLibraryComputationExceptions = true;
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }

        [Fact]
        public void AFailingDependentOnAnotherSheetLeavesTheEngineOnTheEditedSheet()
        {
            TestSheet first = new TestSheet();
            TestSheet second = new TestSheet();
            try
            {
                int family = CalcEngine.CreateSheetFamilyID();
                // Only the first sheet has an engine, and Sheet2!B1 depends on Sheet1!A1. Setting
                // A1 to -6 makes that SQRT fail with rethrowing on, and the Set must still finish
                // without an exception reaching the test.
                CalcEngine engine = NewEngine(first);
                engine.RegisterGridAsSheet("Sheet1", first, family);
                engine.RegisterGridAsSheet("Sheet2", second, family);
                second.Set("A1", "7");
                second.Set("B1", "=SQRT(Sheet1!A1)");
                engine.RethrowLibraryComputationExceptions = true;
                first.Set("A1", "-6");

                // =A1 must read -6 from the first sheet, showing the engine is back on the edited
                // sheet after the failure.
                Assert.Equal("-6", engine.ParseAndComputeFormula("=A1"));
            }
            finally
            {
                CalcEngine.ResetSheetFamilyID();
            }
        }

        [Fact]
        public void PullingAPlainCellWithFormulasPreservedGivesItsValue()
        {
            TestSheet sheet = NumbersSheet();
            using (CalcEngine engine = NewEngine(sheet))
            {
                // With formulas preserved, pulling a cell that holds only a number must still give
                // its value.
                engine.PreserveFormula = true;
                Assert.Equal("10", engine.PullUpdatedValue("A1"));
            }
            TestSheet first = NumbersSheet();
            try
            {
                // The sheet is registered in a family and a formula is set in C1 before pulling
                // A2, which holds the plain value 20.
                CalcEngine engine = NewEngine(first);
                engine.RegisterGridAsSheet("Sheet1", first, CalcEngine.CreateSheetFamilyID());
                first.Set("C1", "=A1*2");
                engine.PreserveFormula = true;
                Assert.Equal("20", engine.PullUpdatedValue("A2"));
            }
            finally
            {
                CalcEngine.ResetSheetFamilyID();
            }
        }

        [Fact]
        public void InteriorFunctionsOfEmptyTextLeaveTheNestingLevelAtZero()
        {
            using (CalcEngine engine = NewEngine(new TestSheet()))
            {
                // ComputeInteriorFunctions and computeFunctionLevel are private and reached by
                // name through reflection. Renaming either one breaks this test at run time, not
                // at compile time.
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(CalcEngine).GetMethod("ComputeInteriorFunctions", flags).Invoke(engine, new object[] { "" });
                Assert.Equal(0, typeof(CalcEngine).GetField("computeFunctionLevel", flags).GetValue(engine));
            }
        }

        [Theory]
        [InlineData("=ROUND(2.5,0)", "3")]
        [InlineData("=ROUND(-0.125,2)", "-0.13")]
        [InlineData("=ROUND(25,-1)", "30")]
        [InlineData("=ROUND(T.INV(0.975,400),3)", "1.966")]
        [InlineData("=ROUND(CONFIDENCE.T(0.05,2,4),2)", "3.18")]
        [InlineData("=ROUND(CONFIDENCE.T(0.05,1,50),4)", "0.2842")]
        public void RoundingAndStudentTGiveTheSpreadsheetValues(string formula, string expected)
        {
            // ROUND takes halves away from zero, so 2.5 gives 3, not the 2 of .NET's default
            // Math.Round. -0.125 gives -0.13. A negative digit count rounds to tens, so 25 gives
            // 30. CONFIDENCE.T(0.05, 2, 4) is about 3.182 * 2 / √4 = 3.18.
            using (CalcEngine engine = NewEngine(new TestSheet()))
            {
                Assert.Equal(expected, engine.ParseAndComputeFormula(formula));
            }
        }
    }
}
