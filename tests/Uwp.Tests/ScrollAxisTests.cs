/*
 * Checks the grid's scroll axis: a collection of line sizes whose resized and hidden ranges shift
 * on insert and remove, and an axis over it that keeps header lines fixed while the scroll bar
 * moves the body. The scroll bar counts body pixels only, so with one 20-pixel header line in a
 * 100-pixel view its page is 80 pixels.
 */
using System.Linq;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Xunit;

namespace Uwp.Tests
{
    public class ScrollAxisTests
    {
        private static ScrollAxisBase CreateAxis(int lineCount, double viewSize, int headerLines)
        {
            var lines = new LineSizeCollection { LineCount = lineCount, DefaultLineSize = 20 };
            var axis = new ScrollAxisBase(new ScrollInfo(), lines) { ViewSize = viewSize, HeaderLineCount = headerLines };
            return axis;
        }

        [Fact]
        public void LineSizesKeepHiddenAndResizedLinesThroughInsertAndRemove()
        {
            var lines = new LineSizeCollection { LineCount = 1048576, DefaultLineSize = 20 };
            lines.SetRange(5, 6, 50);
            lines.SetHidden(10, 19, true);

            // Worked: two lines at 50 add 2 × 30 = 60 and ten hidden lines remove 10 × 20 = 200.
            Assert.Equal(20 * 1048576 + 60 - 200, lines.TotalExtent);
            Assert.Equal(0, lines[12]);
            Assert.Equal(20, lines.GetNextVisibleIndex(9));
            Assert.Equal(9, lines.GetPreviousVisibleIndex(20));

            lines.InsertLines(6, 3);
            Assert.Equal(50, lines[5]);
            Assert.Equal(20, lines[6]);
            Assert.Equal(50, lines[9]);
            Assert.True(lines.GetHidden(13));

            lines.RemoveLines(4, 2);
            Assert.Equal(20, lines[4]);
            Assert.Equal(50, lines[7]);
            Assert.Equal(1048577, lines.LineCount);
            Assert.Equal(4 * 20, lines.GetCumulatedSize(4));
            Assert.Equal(7, lines.IndexOfCumulatedSize(20 * 7 + 49));
        }

        [Fact]
        public void HeaderStaysWhileTheBodyScrolls()
        {
            var axis = CreateAxis(100, 95, 1);
            axis.ScrollBar.Value = 30;

            var visible = axis.GetVisibleLines();
            Assert.Equal(0, visible[0].LineIndex);
            Assert.Equal(ScrollAxisRegion.Header, visible[0].Region);

            var firstBody = visible[visible.FirstBodyVisibleIndex];
            Assert.Equal(2, firstBody.LineIndex);
            Assert.Equal(10, firstBody.Origin);
            Assert.Equal(20, firstBody.ClippedOrigin);
            Assert.Equal(10, firstBody.ClippedSize);
            Assert.Equal(2, axis.ScrollLineIndex);
            Assert.Equal(6, axis.LastBodyVisibleLineIndex);

            Assert.Equal(3, axis.GetVisibleLineAtPoint(35).LineIndex);
            Assert.Null(axis.GetVisibleLineAtPoint(100));
            Assert.Equal(6, axis.GetVisibleLineAtPoint(100, true).LineIndex);
            Assert.Equal(3, axis.GetLineNearCorner(48, 3).LineIndex);
            Assert.Null(axis.GetLineNearCorner(40, 3));
        }

        [Fact]
        public void ScrollBarIsBoundedByTheBodyExtentAndFollowsLineChanges()
        {
            var axis = CreateAxis(10, 100, 1);
            // Maximum is the body extent 9 × 20 = 180 and the largest value 180 - 80 = 100, so
            // 1000 is clamped to 100; hiding two lines lowers that limit to 60.
            Assert.Equal(180, axis.ScrollBar.Maximum);
            Assert.Equal(80, axis.ScrollBar.LargeChange);

            axis.ScrollBar.Value = 1000;
            Assert.Equal(100, axis.ScrollBar.Value);
            Assert.Equal(9, axis.LastBodyVisibleLineIndex);

            axis.LineSizes.SetHidden(8, 9, true);
            Assert.Equal(60, axis.ScrollBar.Value);
            Assert.Equal(7, axis.LastBodyVisibleLineIndex);
        }

        [Fact]
        public void PagingAndScrollingIntoViewStayInTheBody()
        {
            var axis = CreateAxis(50, 100, 1);

            Assert.Equal(5, axis.GetNextPage(1));
            Assert.Equal(49, axis.GetNextPage(47));
            Assert.Equal(1, axis.GetPreviousPage(3));
            Assert.Equal(6, axis.GetPreviousPage(10));

            axis.ScrollInView(10);
            Assert.Equal(7, axis.ScrollLineIndex);
            Assert.Equal(10, axis.LastBodyVisibleLineIndex);
            axis.ScrollInView(2);
            Assert.Equal(2, axis.ScrollLineIndex);
        }
    }
}
