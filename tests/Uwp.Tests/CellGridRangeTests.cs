/*
 * Pins down the grid's range algebra and the structures built on it. GridRangeInfo values are
 * cells, rows, columns or the whole table. They are intersected, united, checked for containment
 * and expanded to cell bounds. GridRangeInfoList tracks an active range, and
 * CoveredCellInfoCollection moves merged cells as lines change. A second class compiles
 * conditional formats into typed predicates.
 */
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid;
using Xunit;

namespace Uwp.Tests
{
    public class CellGridRangeTests
    {
        [Theory]
        [InlineData(1, "A")]
        [InlineData(26, "Z")]
        [InlineData(27, "AA")]
        [InlineData(702, "ZZ")]
        [InlineData(703, "AAA")]
        [InlineData(0, "")]
        public void ColumnLabelsFollowSheetLetters(int column, string label)
        {
            // Labels count in bijective base 26. After Z at 26 comes AA at 27, ZZ is 26 × 26 + 26
            // = 702, and 703 starts AAA. Zero gives an empty label.
            Assert.Equal(label, GridRangeInfo.GetAlphaLabel(column));
        }

        [Fact]
        public void IntersectionKeepsTheNarrowestType()
        {
            var rows = GridRangeInfo.Rows(2, 5);
            var cols = GridRangeInfo.Cols(3, 4);

            // Rows 2-5 crossed with columns 3-4 give the cell block (2,3)-(5,4). Rows crossed with
            // rows stay rows, and rows crossed with cells become cells clipped to row 5. The table
            // leaves the other range unchanged.
            Assert.Equal(GridRangeInfo.Cells(2, 3, 5, 4), rows.IntersectRange(cols));
            Assert.Equal(GridRangeInfo.Rows(4, 5), rows.IntersectRange(GridRangeInfo.Rows(4, 9)));
            Assert.Equal(GridRangeInfo.Cells(5, 1, 5, 2), rows.IntersectRange(GridRangeInfo.Cells(5, 1, 8, 2)));
            Assert.Equal(cols, GridRangeInfo.Table().IntersectRange(cols));
            Assert.True(rows.IntersectRange(GridRangeInfo.Cell(6, 1)).IsEmpty);
            Assert.False(GridRangeInfo.Cells(1, 1, 2, 2).IntersectsWith(GridRangeInfo.Cells(3, 3, 4, 4)));
        }

        [Fact]
        public void ContainmentRespectsWholeRowsAndColumns()
        {
            // Whole rows contain any cells within those rows whatever the columns, but not a whole
            // column, which reaches outside rows 2-5. Even the table does not contain Empty.
            Assert.True(GridRangeInfo.Rows(2, 5).Contains(GridRangeInfo.Cells(3, 100, 4, 200)));
            Assert.False(GridRangeInfo.Rows(2, 5).Contains(GridRangeInfo.Cols(1, 1)));
            Assert.True(GridRangeInfo.Table().Contains(GridRangeInfo.Cols(1, 1)));
            Assert.False(GridRangeInfo.Cells(1, 1, 3, 3).Contains(GridRangeInfo.Cells(2, 2, 4, 2)));
            Assert.False(GridRangeInfo.Table().Contains(GridRangeInfo.Empty));
        }

        [Fact]
        public void UnionWidensToTheCommonType()
        {
            Assert.Equal(GridRangeInfo.Cells(1, 2, 6, 9), GridRangeInfo.Cells(1, 2, 3, 4).UnionRange(GridRangeInfo.Cells(5, 5, 6, 9)));
            // The union takes the wider type: rows 3-8 with cell (1,40) become rows 1-8, and a row
            // with a column becomes the table. Empty adds nothing.
            Assert.Equal(GridRangeInfo.Rows(1, 8), GridRangeInfo.Rows(3, 8).UnionRange(GridRangeInfo.Cell(1, 40)));
            Assert.True(GridRangeInfo.Rows(1, 1).UnionRange(GridRangeInfo.Cols(1, 1)).IsTable);
            Assert.Equal(GridRangeInfo.Cell(2, 2), GridRangeInfo.Empty.UnionRange(GridRangeInfo.Cell(2, 2)));
        }

        [Fact]
        public void ExpandingBoundsWholeRowsAndColumnsOnly()
        {
            // Only whole rows or columns take the given bounds. Rows 3-4 get columns 1-50, column
            // 7 gets rows 1-100, and the table becomes 100 by 50, while a cell block stays as it
            // is.
            Assert.Equal(GridRangeInfo.Cells(3, 1, 4, 50), GridRangeInfo.Rows(3, 4).ExpandRange(1, 1, 100, 50));
            Assert.Equal(GridRangeInfo.Cells(1, 7, 100, 7), GridRangeInfo.Col(7).ExpandRange(1, 1, 100, 50));
            Assert.Equal(GridRangeInfo.Cells(1, 1, 100, 50), GridRangeInfo.Table().ExpandRange(1, 1, 100, 50));
            Assert.Equal(GridRangeInfo.Cell(9, 9), GridRangeInfo.Cell(9, 9).ExpandRange(1, 1, 100, 50));
        }

        [Fact]
        public void RangesCompareByValue()
        {
            // Cells orders reversed corners, so (4,3,2,1) equals (2,1,4,3). Rows 1-2 differ from
            // cells in column 0, so the range type is part of equality.
            Assert.True(GridRangeInfo.Cells(4, 3, 2, 1) == new GridRangeInfo(2, 1, 4, 3));
            Assert.True(GridRangeInfo.Rows(1, 2) != GridRangeInfo.Cells(1, 0, 2, 0));
        }

        [Fact]
        public void ActiveRangeIsTheOneSetElseTheLastAdded()
        {
            var list = new GridRangeInfoList();
            Assert.True(list.ActiveRange.IsEmpty);

            list.Add(GridRangeInfo.Cell(1, 1));
            list.Add(GridRangeInfo.Cells(5, 5, 6, 6));
            Assert.Equal(GridRangeInfo.Cells(5, 5, 6, 6), list.ActiveRange);

            // Once set, the active range survives Clone. Removing it later falls back to the range
            // added last.
            list.ActiveRange = list[0];
            var copy = list.Clone();
            Assert.Equal(GridRangeInfo.Cell(1, 1), copy.ActiveRange);
            Assert.Single(list.GetRangesIntersecting(GridRangeInfo.Rows(6, 6)));
            Assert.True(list.AnyRangeIntersects(GridRangeInfo.Col(1)));

            list.Remove(list[0]);
            Assert.Equal(GridRangeInfo.Cells(5, 5, 6, 6), list.ActiveRange);
        }

        [Fact]
        public void MergedCellsMoveWithInsertedAndRemovedLines()
        {
            var spans = new CoveredCellInfoCollection();
            spans.Add(new CoveredCellInfo(3, 2, 5, 4));
            spans.Add(new CoveredCellInfo(10, 1, 10, 1));

            // Inserting 2 rows at row 4 stretches a span crossing it from 3-5 to 3-7, and moves
            // the span below from row 10 to 12.
            spans.InsertRows(4, 2);
            Assert.Equal(GridRangeInfo.Cells(3, 2, 7, 4), spans.Ranges[0]);
            Assert.Equal(GridRangeInfo.Cell(12, 1), spans.Ranges[1]);

            // The second argument is a count, so rows 2-4 go. The span loses rows 3-4 and moves up
            // by three, giving 2-4, and row 12 becomes 9.
            spans.RemoveRows(2, 3);
            Assert.Equal(GridRangeInfo.Cells(2, 2, 4, 4), spans.Ranges[0]);
            Assert.Equal(GridRangeInfo.Cell(9, 1), spans.Ranges[1]);

            // Removing column 1 deletes the span that lay only there and shifts the other span to
            // columns 1-3, so (3,4) is no longer covered.
            spans.RemoveColumns(1, 1);
            Assert.Single(spans);
            Assert.Same(spans[0], spans.GetCoveredCell(3, 2));
            Assert.Null(spans.GetCoveredCell(3, 4));

            Assert.True(spans.CheckExistCellSpan(new CoveredCellInfo(4, 3, 4, 3)));
            spans.Clear(GridRangeInfo.Row(4));
            Assert.Empty(spans.Ranges);
        }
    }
}

namespace Uwp.Tests
{
    using System;
    using Syncfusion.UI.Xaml.CellGrid;
    using Xunit;

    public class ConditionalFormatTests
    {
        /// <summary>
        /// Compiles a one-condition format for type T from the value's text, asserts no error was
        /// reported and runs the predicate on the value.
        /// </summary>
        private static bool Test<T>(GridConditionType type, object value1, object value2, T value)
        {
            var format = new GridConditionalFormat { Condition = new GridCondition(type, value1) { Value2 = value2 } };
            bool isError;
            var predicate = (Func<T, bool>)format.GetCompileDelegate(null, format, value.ToString(), typeof(T), out isError);
            Assert.False(isError);
            return predicate(value);
        }

        [Fact]
        public void ConditionsCompareInTheValuesType()
        {
            // Between accepts bounds in either order, and NotBetween 5-10 rejects 10, so both
            // bounds are inclusive.
            Assert.True(Test(GridConditionType.Between, "10", "5", 7));
            Assert.False(Test(GridConditionType.NotBetween, "5", "10", 10));
            Assert.True(Test(GridConditionType.GreaterThanEqual, "=2.5", null, 2.5));
            Assert.True(Test(GridConditionType.Equal, "abc", null, "ABC"));
            Assert.True(Test(GridConditionType.Contains, "B", null, "abc"));
            Assert.True(Test(GridConditionType.HasErrors, null, null, "#DIV/0!"));
        }

        [Fact]
        public void ValueThatDoesNotFitTheTypeIsAnError()
        {
            var format = new GridConditionalFormat { Condition = new GridCondition(GridConditionType.LessThan, "ten") };
            bool isError;
            // An operand that does not convert to int yields a null delegate and sets isError
            // instead of throwing.
            Assert.Null(format.GetCompileDelegate(null, format, "5", typeof(int), out isError));
            Assert.True(isError);
        }
    }
}
