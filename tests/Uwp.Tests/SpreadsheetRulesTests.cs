/*
 * Checks spreadsheet rules that work on text and on the formula engine: how decimal places are
 * added to or removed from a number format, how a conditional-format formula's references move,
 * how the grid's dependency tables share the engine's lists, and how named ranges are keyed. A
 * small in-memory ICalcData feeds values to the engine.
 */
using System.Collections;
using System.Collections.Generic;
using Syncfusion.Calculate;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Commands;
using Xunit;

namespace Uwp.Tests
{
    public class SpreadsheetRulesTests
    {
        /// <summary>
        /// A General format takes its starting decimals from the value (1.5 has one, 12 none);
        /// every section of a format and its _) padding change alike, while digits inside quotes
        /// are left as they are.
        /// </summary>
        [Theory]
        [InlineData("General", 1.5, true, "0.00")]
        [InlineData("General", 1.5, false, "0")]
        [InlineData("General", 12, true, "0.0")]
        [InlineData("0.00", 0, true, "0.000")]
        [InlineData("0.00", 0, false, "0.0")]
        [InlineData("0.0", 0, false, "0")]
        [InlineData("#,##0", 0, true, "#,##0.0")]
        [InlineData("0.00%", 0, false, "0.0%")]
        [InlineData("$#,##0.00_);($#,##0.00)", 0, true, "$#,##0.000_);($#,##0.000)")]
        [InlineData("\"0.0\" @", 0, true, "\"0.0\" @")]
        public void DecimalPlacesChangeInEverySectionOfTheFormat(string format, double value, bool increase, string expected)
        {
            Assert.Equal(expected, IncreaseDecreaseDecimalCommand.GetDecimalFormat(format, value, increase));
        }

        /// <summary>
        /// Relative parts shift and $-anchored parts stay: $A1*B$1 moved 2 rows and 3 columns keeps
        /// $A and turns row 1 into 3, and turns B into E while keeping $1; quoted text is not moved
        /// and columns carry past Z to AA.
        /// </summary>
        [Theory]
        [InlineData("A1+$B$2", 1, 0, "A2+$B$2")]
        [InlineData("$A1*B$1", 2, 3, "$A3*E$1")]
        [InlineData("SUM(A1:B2)", 1, 1, "SUM(B2:C3)")]
        [InlineData("\"A1\"&A1", 1, 0, "\"A1\"&A2")]
        [InlineData("Z9", 0, 1, "AA9")]
        public void ConditionFormulasMoveWithTheCellTheRuleIsReadFor(string formula, int rows, int columns, string expected)
        {
            Assert.Equal(expected, GridConditionalFormat.MoveReferences(formula, rows, columns));
        }

        /// <summary>
        /// The grid's tables of the cells a formula depends on are the engine's own lists: what
        /// the engine records while computing is seen through them, and what the grid moves
        /// there (as after inserted rows) is what the engine keeps.
        /// </summary>
        [Fact]
        public void DependencyTablesAreTheEnginesLists()
        {
            var data = new CellData();
            data.SetValueRowCol("2", 1, 1);
            data.SetValueRowCol("3", 2, 1);
            var engine = new FormulaEngine(data);
            engine.cell = "A3";
            Assert.Equal("5", engine.ComputedValue(engine.Parse("=A1+A2")));

            // PrecedentCells maps a cell to the cells whose formulas read it, and DependentCells
            // maps a formula cell to the cells it reads.
            Hashtable dependents = (Hashtable)engine.PrecedentCells["A1"];
            Assert.True(dependents.ContainsKey("A3"));
            Assert.True(((Hashtable)engine.DependentCells["A3"]).ContainsKey("A2"));

            // Seen from the base CalcEngine, the grid's PrecedentCells is DependentCells holding
            // lists, so rekeying A1's entry under A2 and then removing A3 from it both show up in
            // that list.
            Hashtable moved = (Hashtable)engine.PrecedentCells.Clone();
            engine.PrecedentCells.Clear();
            engine.PrecedentCells.Add("A2", moved["A1"]);
            Assert.False(engine.PrecedentCells.ContainsKey("A1"));
            Assert.Contains((object)"A3", (List<object>)((CalcEngine)engine).DependentCells["A2"]);

            ((Hashtable)engine.PrecedentCells["A2"]).Remove("A3");
            Assert.Empty((List<object>)((CalcEngine)engine).DependentCells["A2"]);
        }

        [Fact]
        public void NamesScopedToASheetAreKeptUnderTheSheetName()
        {
            var engine = new FormulaEngine(new CellData());
            engine.AddNamedRange("Total", "A1:A4", "Workbook");
            engine.AddNamedRange("Local", "B1", "Sheet2");

            // Names are stored upper-case, and a sheet-scoped name is prefixed with its
            // upper-cased sheet name and "!".
            Assert.True(engine.NamedRanges.ContainsKey("TOTAL"));
            Assert.True(engine.NamedRanges.ContainsKey("SHEET2!LOCAL"));
        }

        private sealed class CellData : ICalcData
        {
            public readonly Dictionary<int, Dictionary<int, object>> Rows = new Dictionary<int, Dictionary<int, object>>();

            public event ValueChangedEventHandler ValueChanged;

            public object GetValueRowCol(int row, int col)
            {
                Dictionary<int, object> cells;
                object value;
                // A cell never set reads as an empty string; rows and columns are the engine's
                // 1-based indexes, so A1 is (1, 1).
                return Rows.TryGetValue(row, out cells) && cells.TryGetValue(col, out value) ? value : string.Empty;
            }

            public void SetValueRowCol(object value, int row, int col)
            {
                Dictionary<int, object> cells;
                if (!Rows.TryGetValue(row, out cells))
                    Rows[row] = cells = new Dictionary<int, object>();
                cells[col] = value;
                if (ValueChanged != null)
                    ValueChanged(this, new ValueChangedEventArgs(row, col, value == null ? string.Empty : value.ToString()));
            }

            public void WireParentObject()
            {
            }
        }
    }
}
