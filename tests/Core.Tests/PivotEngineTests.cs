/*
 * Pivots a fixed list of six sales records, and in two cases a DataTable or a lazy LINQ sequence,
 * with the PivotEngine, then checks the grid cell by cell. Each case builds an engine through the
 * Engine helper with row fields, column fields and calculations, calls Populate, and only then
 * reads RowCount, ColumnCount, the indexer and the texts from the Row helper. All expected numbers
 * come from the same six amounts and quantities, so a change to Sales changes nearly every
 * expected value. The cases cover summaries, percentages, formulas, ranks, filters, computed
 * fields, ordering, source types and empty input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Syncfusion.XlsIO.Implementation.PivotAnalysis;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// The pivot engine: a list of records with row, column and value fields becomes a grid of cells with
    /// headers, values, subtotals and grand totals.
    /// </summary>
    public class PivotEngineTests
    {
        /// <summary>
        /// One source record. The pivot fields are named by these property names, so renaming a
        /// property means renaming the matching field strings in the cases.
        /// </summary>
        public class Sale
        {
            public string Region { get; set; }
            public string Product { get; set; }
            public int Year { get; set; }
            public double Amount { get; set; }
            public int Quantity { get; set; }
        }

        /// <summary>
        /// Returns a fresh list on each call, so no case can leak changes into another. Each region
        /// has three records. East sums to 260 (100 + 40 + 120) and West to 225 (90 + 60 + 75). The
        /// quantities total 21, and the first year holds 200 of the 485 total.
        /// </summary>
        private static List<Sale> Sales()
        {
            return new List<Sale>
            {
                new Sale { Region = "East", Product = "Apples", Year = 2023, Amount = 100, Quantity = 1 },
                new Sale { Region = "East", Product = "Pears", Year = 2023, Amount = 40, Quantity = 2 },
                new Sale { Region = "East", Product = "Apples", Year = 2024, Amount = 120, Quantity = 3 },
                new Sale { Region = "West", Product = "Apples", Year = 2024, Amount = 90, Quantity = 4 },
                new Sale { Region = "West", Product = "Pears", Year = 2023, Amount = 60, Quantity = 5 },
                new Sale { Region = "West", Product = "Pears", Year = 2024, Amount = 75, Quantity = 6 },
            };
        }

        /// <summary>
        /// Builds an engine but does not populate it. Row and column fields are added in the given
        /// order, and the cases rely on that order as outer-to-inner nesting: Region before Product
        /// gives region groups with products inside. Populate must still be called before any cell
        /// is read, and callers may change filters, comparers or allowed fields in between.
        /// </summary>
        private static PivotEngine Engine(object source, string[] rows, string[] columns, params PivotComputationInfo[] calculations)
        {
            PivotEngine engine = new PivotEngine();
            engine.DataSource = source;
            foreach (string row in rows)
                engine.PivotRows.Add(new PivotItem { FieldMappingName = row });
            foreach (string column in columns)
                engine.PivotColumns.Add(new PivotItem { FieldMappingName = column });
            engine.PivotCalculations.AddRange(calculations);
            return engine;
        }

        /// <summary>
        /// A plain sum of the field as doubles with no CalculationType set, so cells hold raw
        /// totals.
        /// </summary>
        private static PivotComputationInfo Sum(string field)
        {
            return new PivotComputationInfo { FieldName = field, SummaryType = SummaryType.DoubleTotalSum };
        }

        /// <summary>
        /// Reads one grid row as formatted texts across all ColumnCount columns. An empty cell
        /// comes back as null, which is why expected rows list null for blank headers and missing
        /// values.
        /// </summary>
        private static string[] Row(PivotEngine engine, int row)
        {
            string[] texts = new string[engine.ColumnCount];
            for (int col = 0; col < engine.ColumnCount; col++)
                texts[col] = engine[row, col].FormattedText;
            return texts;
        }

        // Job: a small list is pivoted into headers, values, subtotals and grand totals.

        [Fact]
        public void PivotsListIntoHeadersValuesSubtotalsAndGrandTotals()
        {
            // Region outer and Product inner on rows, Year on columns, one sum. Rows: 1 header + 2
            // regions × 2 products + 2 region totals + 1 grand total = 8. Columns: 2 row-field
            // columns + 2 years + Grand Total = 5.
            PivotEngine engine = Engine(Sales(), new[] { "Region", "Product" }, new[] { "Year" }, Sum("Amount"));
            engine.Populate();

            Assert.False(engine.EmptyPivot);
            Assert.Equal(8, engine.RowCount);
            Assert.Equal(5, engine.ColumnCount);
            // The two top-left cells have no text, and the year headers follow in ascending order.
            Assert.Equal(new[] { null, null, "2023", "2024", "Grand Total" }, Row(engine, 0));
            Assert.Equal(new[] { "East", "Apples", "100", "120", "220" }, Row(engine, 1));
            // The region label appears only on the first product row of its group. East has no
            // Pears record in the later year, so that cell is null rather than 0.
            Assert.Equal(new[] { null, "Pears", "40", null, "40" }, Row(engine, 2));
            // In the subtotal row, East in the first year is 100 + 40 = 140. The label sits in the
            // first column and the Product column stays blank.
            Assert.Equal(new[] { "East Total", null, "140", "120", "260" }, Row(engine, 3));
            Assert.Equal(new[] { "West", "Apples", null, "90", "90" }, Row(engine, 4));
            Assert.Equal(new[] { null, "Pears", "60", "75", "135" }, Row(engine, 5));
            Assert.Equal(new[] { "West Total", null, "60", "165", "225" }, Row(engine, 6));
            // Per-column grand totals are 100 + 40 + 60 = 200 and 120 + 90 + 75 = 285, with 485
            // overall.
            Assert.Equal(new[] { "Grand Total", null, "200", "285", "485" }, Row(engine, 7));

            // Value keeps the underlying type: a double for a DoubleTotalSum total, and the Year
            // field's int for a column header. FormattedText holds the string form.
            Assert.Equal(485.0, engine[7, 4].Value);
            Assert.Equal(2023, engine[0, 2].Value);
            // A missing combination has a null Value, not zero.
            Assert.Null(engine[2, 3].Value);
            Assert.Equal(PivotCellType.TopLeftCell, engine[0, 0].CellType);
            Assert.Equal(PivotCellType.ValueCell, engine[1, 2].CellType);
            // Subtotal-row cells and Grand Total column cells are both flagged as value cells that
            // are also totals. Code checking only ValueCell would treat them as ordinary values.
            Assert.Equal(PivotCellType.ValueCell | PivotCellType.TotalCell, engine[3, 2].CellType);
            Assert.Equal(PivotCellType.ValueCell | PivotCellType.TotalCell, engine[1, 4].CellType);
            // The row header of the grand-total row carries three flags at once. Checks on
            // CellType must compare the whole flag set, or mask single bits as a later case does.
            Assert.Equal(PivotCellType.HeaderCell | PivotCellType.RowHeaderCell | PivotCellType.GrandTotalCell, engine[7, 0].CellType);
            Assert.Equal(PivotCellType.HeaderCell | PivotCellType.ColumnHeaderCell, engine[0, 2].CellType);
            // UniqueText joins the outer item and the inner item with a dot, naming the cell's
            // path rather than its displayed text.
            Assert.Equal("East.Apples", engine[1, 1].UniqueText);
            // The East Total label is merged across both row-field columns (0 to 1) on row 3.
            Assert.Contains(engine.CoveredRanges, range => range.Top == 3 && range.Left == 0 && range.Bottom == 3 && range.Right == 1);
            // With no filters, all six source records stay visible.
            Assert.Equal(6, engine.VisibleRecords.Count);
        }

        // Summaries: each type folds the records of a cell and of its totals (an average over all records,
        // not over the averages of the groups).

        [Theory]
        [InlineData(SummaryType.DoubleTotalSum, 260.0, 485.0)]
        [InlineData(SummaryType.IntTotalSum, 260, 485)]
        [InlineData(SummaryType.Count, 3, 6)]
        [InlineData(SummaryType.DoubleAverage, 260.0 / 3, 485.0 / 6)]
        [InlineData(SummaryType.DoubleMaximum, 120.0, 120.0)]
        [InlineData(SummaryType.DoubleMinimum, 40.0, 40.0)]
        public void SummaryTypesFoldCellsAndTotals(SummaryType type, object east, object grand)
        {
            // Only Region is on rows and there are no column fields. The grid therefore has a
            // label column, one value column headed by the field name, and rows for East, West and
            // Grand Total.
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new string[0], new PivotComputationInfo { FieldName = "Amount", SummaryType = type });
            engine.Populate();

            Assert.Equal(new[] { null, "Amount" }, Row(engine, 0));
            Assert.Equal("East", engine[1, 0].FormattedText);
            Assert.Equal("Grand Total", engine[3, 0].FormattedText);
            // East folds its three records and the grand total all six. IntTotalSum gives the ints
            // 260 and 485, Count gives 3 and 6, and DoubleAverage gives 260 / 3 and 485 / 6. The
            // maximum 120 and the minimum 40 both fall in East, so East and the grand total match
            // for those two types.
            Assert.Equal(east, engine[1, 1].Value);
            Assert.Equal(grand, engine[3, 1].Value);
        }

        [Fact]
        public void DecimalSumKeepsDecimals()
        {
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new string[0], new PivotComputationInfo { FieldName = "Amount", SummaryType = SummaryType.DecimalTotalSum });
            engine.Populate();

            // DecimalTotalSum yields a decimal, so the expected value must be 485m. A boxed 485.0
            // would not compare equal to it.
            Assert.Equal(485m, engine[3, 1].Value);
        }

        // Several calculations: one column per calculation under each column header, named in a header row.

        [Fact]
        public void SeveralCalculationsGetAColumnEachUnderEveryHeader()
        {
            // Two calculations: a sum of Amount, and a count of Quantity whose header text comes
            // from FieldHeader instead of the field name.
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new[] { "Year" },
                Sum("Amount"), new PivotComputationInfo { FieldName = "Quantity", FieldHeader = "Count", SummaryType = SummaryType.Count });
            engine.Populate();

            // Each year header covers two calculation columns, so the second cell of each pair is
            // null. That gives 1 label column + 3 headers × 2 calculations = 7 columns.
            Assert.Equal(new[] { null, "2023", null, "2024", null, "Grand Total", null }, Row(engine, 0));
            // A second header row names the calculation under each header. With two calculations
            // the data rows start at row 2 instead of row 1.
            Assert.Equal(new[] { null, "Amount", "Count", "Amount", "Count", "Amount", "Count" }, Row(engine, 1));
            // East in the first year has an amount of 140 from two records, so its count is 2. The
            // later year has one record of 120.
            Assert.Equal(new[] { "East", "140", "2", "120", "1", "260", "3" }, Row(engine, 2));
            // The grand counts are 3 per year and 6 overall: they count records, not quantities.
            Assert.Equal(new[] { "Grand Total", "200", "3", "285", "3", "485", "6" }, Row(engine, 4));
            // CellType is a flag set, so the calculation-header bit is tested by masking.
            Assert.True((engine[1, 1].CellType & PivotCellType.CalculationHeaderCell) != 0);
            // The first year header is merged across its two calculation columns (1 to 2) on row
            // 0.
            Assert.Contains(engine.CoveredRanges, range => range.Top == 0 && range.Left == 1 && range.Bottom == 0 && range.Right == 2);
        }

        // Nested column fields: a subtotal block after each group of the outer field.

        [Fact]
        public void NestedColumnFieldsGetSubtotalColumns()
        {
            // Year is outer and Product inner on columns. Each year gets its products and then a
            // year-total column, followed by one Grand Total column: 1 + 3 + 3 + 1 = 8 columns.
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new[] { "Year", "Product" }, Sum("Amount"));
            engine.Populate();

            // The outer header sits over the first inner column only. The subtotal column's header
            // is the year with " Total" appended.
            Assert.Equal(new[] { null, "2023", null, "2023 Total", "2024", null, "2024 Total", "Grand Total" }, Row(engine, 0));
            Assert.Equal(new[] { null, "Apples", "Pears", null, "Apples", "Pears", null, null }, Row(engine, 1));
            // West has no Apples in the first year, so that cell is null while the year total of
            // 60 still shows. The later year gives 90 + 75 = 165, and 60 + 165 = 225.
            Assert.Equal(new[] { "West", null, "60", "60", "90", "75", "165", "225" }, Row(engine, 3));
            // Apples gives 100, then 120 + 90 = 210. Pears gives 40 + 60 = 100, then 75.
            Assert.Equal(new[] { "Grand Total", "100", "100", "200", "210", "75", "285", "485" }, Row(engine, 4));
        }

        // Layouts without row or column fields get the header row or label column they lack.

        [Fact]
        public void LayoutsWithoutRowOrColumnFieldsGetTheirLabels()
        {
            // Without row fields, the label column holds only the Grand Total label, and the
            // single data row is the grand total per year.
            PivotEngine noRows = Engine(Sales(), new string[0], new[] { "Year" }, Sum("Amount"));
            noRows.Populate();
            Assert.Equal(new[] { null, "2023", "2024", "Grand Total" }, Row(noRows, 0));
            Assert.Equal(new[] { "Grand Total", "200", "285", "485" }, Row(noRows, 1));

            // With no fields at all, one header row names each calculation. One Grand Total row
            // holds 485 and the quantity total 1 + 2 + … + 6 = 21.
            PivotEngine noFields = Engine(Sales(), new string[0], new string[0], Sum("Amount"), Sum("Quantity"));
            noFields.Populate();
            Assert.Equal(new[] { null, "Amount", "Quantity" }, Row(noFields, 0));
            Assert.Equal(new[] { "Grand Total", "485", "21" }, Row(noFields, 1));
        }

        // Percentages of the totals.

        [Theory]
        [InlineData(CalculationType.PercentageOfGrandTotal, "28.87%", "41.24%", "53.61%")]
        [InlineData(CalculationType.PercentageOfRowTotal, "53.85%", "41.24%", "100.00%")]
        [InlineData(CalculationType.PercentageOfColumnTotal, "70.00%", "100.00%", "53.61%")]
        public void PercentagesOfTotals(CalculationType type, string eastIn2023, string grandIn2023, string eastGrand)
        {
            // Setting a CalculationType on the sum turns each cell into a share of a total, shown
            // with two decimals and a percent sign.
            PivotComputationInfo info = Sum("Amount");
            info.CalculationType = type;
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new[] { "Year" }, info);
            engine.Populate();

            // East in the first year is 140. That is 140 / 485 = 28.87% of the grand total, 140 /
            // 260 = 53.85% of East's row total, and 140 / 200 = 70.00% of the year's column total.
            Assert.Equal(eastIn2023, engine[1, 1].FormattedText);
            // The grand-total row in the first year holds 200. It shows 200 / 485 = 41.24% in the
            // first two modes and 100% of its own column.
            Assert.Equal(grandIn2023, engine[3, 1].FormattedText);
            // East's Grand Total cell holds 260. It shows 260 / 485 = 53.61% of the grand total,
            // 100% of its own row, and again 53.61% of the Grand Total column.
            Assert.Equal(eastGrand, engine[1, 3].FormattedText);
        }

        // The parent totals are found by the delimiter in the total headers.

        [Fact]
        public void PercentageOfParentRowTotalDividesByTheGroupTotal()
        {
            PivotComputationInfo info = Sum("Amount");
            info.CalculationType = CalculationType.PercentageOfParentRowTotal;
            PivotEngine engine = Engine(Sales(), new[] { "Region", "Product" }, new[] { "Year" }, info);
            engine.Populate();

            // Each product row divides by its region's subtotal in the same column. For East
            // Apples: 100 / 140 = 71.43%, 120 / 120 = 100%, and 220 / 260 = 84.62%.
            Assert.Equal(new[] { "East", "Apples", "71.43%", "100.00%", "84.62%" }, Row(engine, 1));
            // A region subtotal divides by the next level up, the grand total: 140 / 200, 120 /
            // 285 and 260 / 485.
            Assert.Equal(new[] { "East Total", null, "70.00%", "42.11%", "53.61%" }, Row(engine, 3));
        }

        // A formula over the other calculations of the cell.

        [Fact]
        public void FormulaComputesFromTheOtherCalculations()
        {
            // The formula names the other calculations by field name. The formula entry itself
            // only adds its own column, headed by its FieldHeader.
            PivotComputationInfo perPiece = new PivotComputationInfo { FieldName = "Amount", FieldHeader = "Per piece", CalculationType = CalculationType.Formula, Formula = "Amount / Quantity" };
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new string[0], Sum("Amount"), Sum("Quantity"), perPiece);
            engine.Populate();

            Assert.Equal(new[] { null, "Amount", "Quantity", "Per piece" }, Row(engine, 0));
            // West gives 225 / 15 = 15.0, the ratio of the cell's folded sums. Averaging
            // per-record ratios would give about 15.67 instead.
            Assert.Equal(15.0, engine[2, 3].Value);
            // The grand total applies the formula to the grand sums, 485 / 21 ≈ 23.095. It is
            // compared to nine decimal places because the result is not exact.
            Assert.Equal(485.0 / 21, (double)engine[3, 3].Value, 9);
        }

        [Fact]
        public void FormulaOverASumAndACountOfOneFieldTakesTheSum()
        {
            PivotComputationInfo twice = new PivotComputationInfo { FieldName = "Amount", FieldHeader = "Twice", CalculationType = CalculationType.Formula, Formula = "Amount * 2" };
            // Two calculations read Amount, a sum and a count. The formula's Amount resolves to
            // the sum, so East gives 260 × 2 = 520, not 3 × 2.
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new string[0], Sum("Amount"), new PivotComputationInfo { FieldName = "Amount", SummaryType = SummaryType.Count }, twice);
            engine.Populate();

            Assert.Equal(new[] { "East", "260", "3", "520" }, Row(engine, 1));
        }

        [Fact]
        public void IfFormulaShowsTheTextOfTheChosenPiece()
        {
            // The IF takes a condition and two bare words, and the cell shows the chosen word as
            // text instead of a number.
            PivotComputationInfo size = new PivotComputationInfo { FieldName = "Amount", FieldHeader = "Size", CalculationType = CalculationType.Formula, Formula = "IF(Amount>100,Big,Small)" };
            PivotEngine engine = Engine(Sales(), new[] { "Region", "Product" }, new string[0], Sum("Amount"), size);
            engine.Populate();

            // East Apples sums to 220, which is over 100, so it shows Big. East Pears is 40, so it
            // shows Small.
            Assert.Equal(new[] { "East", "Apples", "220", "Big" }, Row(engine, 1));
            Assert.Equal(new[] { null, "Pears", "40", "Small" }, Row(engine, 2));
        }

        // A rank whose base field is the only row or column field.

        [Theory]
        [InlineData("Region")]
        [InlineData("Year")]
        public void RankOverTheOnlyRowOrColumnFieldIsLaidOut(string baseField)
        {
            // Ranks the Amount sums from largest to smallest against BaseField, which one case
            // sets to the row field and the other to the column field.
            PivotComputationInfo rank = Sum("Amount");
            rank.CalculationType = CalculationType.RankLargestToSmallest;
            rank.BaseField = baseField;
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new[] { "Year" }, rank);
            engine.Populate();

            // The ranked grid keeps the usual four rows: header, East, West and Grand Total, with
            // West on row 2.
            Assert.Equal(4, engine.RowCount);
            Assert.Equal("West", engine[2, 0].FormattedText);
        }

        // Filters and computed fields.

        [Fact]
        public void FiltersKeepOnlyMatchingRecords()
        {
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new[] { "Year" }, Sum("Amount"));
            // Only the three Apples records, with amounts 100, 120 and 90, pass the expression.
            // All other records drop out before grouping.
            engine.Filters.Add(new FilterExpression("Large apples", "Amount > 50 AND Product = 'Apples'"));
            engine.Populate();

            Assert.Equal(3, engine.VisibleRecords.Count);
            // East keeps 100 and 120, while West keeps only 90 in the later year. Totals are
            // recomputed from the kept records: 100, 210 and 310.
            Assert.Equal(new[] { "East", "100", "120", "220" }, Row(engine, 1));
            Assert.Equal(new[] { "West", null, "90", "90" }, Row(engine, 2));
            Assert.Equal(new[] { "Grand Total", "100", "210", "310" }, Row(engine, 3));
        }

        [Fact]
        public void ComputedFieldIsSummarizedLikeASourceField()
        {
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new string[0], Sum("Net"));
            // Net is not a property of Sale. It is added to AllowedFields as an expression field
            // before Populate, then summed by name like a source field. Per record it is Amount −
            // Quantity × 10: East gives 90 + 20 + 90 = 200, West gives 50 + 10 + 15 = 75, for a
            // total of 275.
            engine.AllowedFields.Add(new FieldInfo { Name = "Net", FieldType = FieldTypes.Expression, Expression = "Amount - Quantity * 10" });
            engine.Populate();

            Assert.Equal(200.0, engine[1, 1].Value);
            Assert.Equal(275.0, engine[3, 1].Value);
        }

        // Order of the items: the field's comparer, else the natural order of its type.

        private class Descending : IComparer
        {
            public int Compare(object x, object y)
            {
                // Negating the default comparison reverses the order, so West sorts before East.
                return -Comparer.Default.Compare(x, y);
            }
        }

        [Fact]
        public void ItemsAreOrderedByTheFieldComparer()
        {
            PivotEngine engine = Engine(Sales(), new[] { "Region" }, new[] { "Year" }, Sum("Amount"));
            // Only the row field gets the comparer, so the Year columns keep ascending order.
            engine.PivotRows[0].Comparer = new Descending();
            engine.Populate();

            Assert.Equal("West", engine[1, 0].FormattedText);
            Assert.Equal("East", engine[2, 0].FormattedText);
            Assert.Equal("2023", engine[0, 1].FormattedText);
            Assert.Equal("2024", engine[0, 2].FormattedText);
        }

        // Sources: a DataTable is read through its view; an empty field value is an item of its own.

        [Fact]
        public void DataTableRowsArePivotedWithEmptyValuesFirst()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Region", typeof(string));
            table.Columns.Add("Amount", typeof(double));
            table.Rows.Add("West", 2.0);
            table.Rows.Add("East", 1.5);
            table.Rows.Add("East", 3.0);
            // The DBNull region becomes an item of its own with a blank label, sorted ahead of
            // East and West.
            table.Rows.Add(DBNull.Value, 4.0);
            PivotEngine engine = Engine(table, new[] { "Region" }, new string[0], Sum("Amount"));
            engine.Populate();

            // The blank-region row holds its single amount of 4. East is 1.5 + 3 = 4.5 and West is
            // 2, so the grand total on row 4 is 10.5.
            Assert.Equal(new[] { null, "4" }, Row(engine, 1));
            Assert.Equal(new[] { "East", "4.5" }, Row(engine, 2));
            Assert.Equal(new[] { "Grand Total", "10.5" }, Row(engine, 4));
        }

        [Fact]
        public void EnumerableThatIsNotAListIsPivoted()
        {
            // A deferred Where sequence rather than a List, kept to the later year. East gives
            // 120, West gives 90 + 75 = 165, and the total is 285.
            PivotEngine engine = Engine(Sales().Where(sale => sale.Year == 2024), new[] { "Region" }, new string[0], Sum("Amount"));
            engine.Populate();

            Assert.Equal(new[] { "East", "120" }, Row(engine, 1));
            Assert.Equal(new[] { "Grand Total", "285" }, Row(engine, 3));
        }

        // Empty data: no record, or every record filtered out, gives the empty PivotTable.

        [Fact]
        public void EmptyDataGivesTheEmptyPivot()
        {
            // With no records at all, EmptyPivot is set and the grid shrinks to a single cell
            // holding a message.
            PivotEngine empty = Engine(new List<Sale>(), new[] { "Region" }, new[] { "Year" }, Sum("Amount"));
            empty.Populate();
            Assert.True(empty.EmptyPivot);
            Assert.Equal(1, empty.RowCount);
            Assert.Equal(1, empty.ColumnCount);
            Assert.Equal("No items in result.", empty[0, 0].FormattedText);

            PivotEngine filtered = Engine(Sales(), new[] { "Region" }, new string[0], Sum("Amount"));
            // No amount exceeds 1000, so every record is filtered out. The result is the same
            // empty grid, with no visible records.
            filtered.Filters.Add(new FilterExpression("none", "Amount > 1000"));
            filtered.Populate();
            Assert.True(filtered.EmptyPivot);
            Assert.Empty(filtered.VisibleRecords);
        }
    }
}
