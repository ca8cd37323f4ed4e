/*
 * Exercises the SyvaBex sunburst chart on Android. CreateChart builds a two-level hierarchy,
 * continent then country, over four population rows, lays it out at 400 by 400 and draws once,
 * because segments, bounds and hit regions are checked only after a draw. Sweep converts a
 * segment's arc from radians to degrees, and Tap sends a down and up pair. After every interaction
 * meant to change the segments or their colours, the test draws again before reading them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Syncfusion.SyvaBex.Android;
using Xunit;

namespace Mobile.Tests
{
    public class SunburstTests
    {
        /// <summary>
        /// The property names are the member paths that the levels and ValueMemberPath refer to.
        /// </summary>
        public class Population
        {
            public string Continent { get; set; }
            public string Country { get; set; }
            public double Count { get; set; }
        }

        // Asia 60 (China 45, India 15) and Europe 30 (France 20, Spain 10).
        static SyvaBex CreateChart()
        {
            var chart = new SyvaBex(new Context());
            // Levels are added in ring order: the first becomes CurrentLevel 0, the inner ring,
            // and the second the outer ring.
            chart.Levels.Add(new SunburstHierarchicalLevel { GroupMemberPath = "Continent" });
            chart.Levels.Add(new SunburstHierarchicalLevel { GroupMemberPath = "Country" });
            chart.ValueMemberPath = "Count";
            chart.ItemsSource = new List<Population>
            {
                new Population { Continent = "Asia", Country = "China", Count = 45 },
                new Population { Continent = "Europe", Country = "France", Count = 20 },
                new Population { Continent = "Asia", Country = "India", Count = 15 },
                new Population { Continent = "Europe", Country = "Spain", Count = 10 },
            };
            chart.Layout(0, 0, 400, 400);
            chart.Draw(new Canvas());
            return chart;
        }

        /// <summary>
        /// Rounding to three places removes floating-point noise so exact equality works; for
        /// example, an arc from 0 to 4π/3 radians gives 240.
        /// </summary>
        static double Sweep(SunburstSegment segment) => Math.Round((segment.ArcEndAngle - segment.ArcStartAngle) * 180 / Math.PI, 3);

        static void Tap(SyvaBex chart, float x, float y)
        {
            // One Down and Up pair is a single tap; two pairs at the same point form the double
            // tap used for drill-down.
            chart.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, x, y));
            chart.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, y));
        }

        [Fact]
        public void DrawnSunburstHasOneRingALevelWithAnglesProportionalToTheValues()
        {
            var chart = CreateChart();

            var inner = chart.Segments.Where(s => s.CurrentLevel == 0).ToList();
            var outer = chart.Segments.Where(s => s.CurrentLevel == 1).ToList();
            Assert.Equal(new object[] { "Asia", "Europe" }, inner.Select(s => s.Category));
            // Asia 60 and Europe 30 out of 90 give 60/90 × 360 = 240 and 30/90 × 360 = 120.
            Assert.Equal(new[] { 240d, 120d }, inner.Select(Sweep));
            Assert.Equal(new object[] { "China", "India", "France", "Spain" }, outer.Select(s => s.Category));
            // The angles are 45, 15, 20 and 10 out of 90 times 360. Children are ordered under
            // their parent slice, not in source-row order.
            Assert.Equal(new[] { 180d, 60d, 80d, 40d }, outer.Select(Sweep));
            Assert.Equal(new[] { 45d, 15d, 20d, 10d }, outer.Select(s => s.Value));
            Assert.Same(inner[0], outer[1].Parent);

            // The outer ring fills the chart's width and starts where the inner ring ends.
            Assert.Equal(400f, outer[0].ActualBounds.Width, 3);
            // The outer ring's inner edge equals the inner ring's outer edge, and the inner ring's
            // own inner edge is smaller still.
            Assert.Equal(inner[0].ActualBounds.Width, outer[0].CurrentBounds.Width, 3);
            Assert.True(inner[0].CurrentBounds.Width < inner[0].ActualBounds.Width);

            // Children share their slice's colour; the drawn regions find the segment under a point:
            // straight below the centre (90 degrees) in the outer ring is China, in the inner ring Asia.
            Assert.Equal(chart.ColorModel.GetColor(0), outer[0].SegmentColor);
            Assert.Equal("China", chart.GetSegment(200, 390).Category);
            Assert.Equal("Asia", chart.GetSegment(200, 300).Category);
            Assert.Equal("Europe", chart.GetSegment(200, 110).Category);
            // The centre lies in the hole inside the inner ring, so no segment is found there.
            Assert.Null(chart.GetSegment(200, 200));
            // The legend lists only the first-level categories.
            Assert.Equal(new[] { "Asia", "Europe" }, chart.LegendItems.Select(i => i.Label));
        }

        [Fact]
        public void DoubleTapDrillsDownIntoTheSegmentAndTapSelectsWithItsParents()
        {
            var chart = CreateChart();
            chart.DrilldownSettings.Enable = true;

            // Both taps hit Asia in the inner ring, forming a double tap that zooms into Asia; the
            // redraw rebuilds the segments.
            Tap(chart, 200, 300);
            Tap(chart, 200, 300);
            chart.Draw(new Canvas());

            Assert.True(chart.IsZoomed);
            Assert.Equal(new object[] { "Asia", "China", "India" }, chart.Segments.Select(s => s.Category));
            // Zoomed, Asia takes the full circle, China 45/60 × 360 = 270 and India 15/60 × 360 =
            // 90.
            Assert.Equal(new[] { 360d, 270d, 90d }, chart.Segments.Select(Sweep));

            // A double tap on the level already zoomed into changes nothing.
            Tap(chart, 200, 300);
            Tap(chart, 200, 300);
            Assert.Equal(3, chart.Segments.Count);

            var changes = new List<SunburstSelectionChangedEventArgs>();
            chart.SelectionChanged += (sender, e) => changes.Add(e);
            chart.DrilldownSettings.Enable = false;
            chart.SelectionSettings.EnableSelection = true;
            chart.SelectionSettings.SelectionDisplayMode = SelectionDisplayMode.HighlightByColor;
            // Parent selection gives the brush to the tapped segment and its ancestor, not to its
            // siblings.
            chart.SelectionSettings.SelectionType = SelectionType.Parent;
            var selection = chart.SelectionSettings.SelectionBrush;

            // India lies above the centre (270 to 360 degrees) in the outer ring.
            Tap(chart, 200, 10);
            // Selection colours appear on the segments only after a redraw.
            chart.Draw(new Canvas());
            Assert.Equal("India", changes.Single().SelectedSegment.Category);
            Assert.True(changes.Single().IsSelected);
            // Keying by category works because the three zoomed segments have distinct names.
            var colors = chart.Segments.ToDictionary(s => (string)s.Category, s => s.SegmentColor);
            Assert.Equal(selection, colors["India"]);
            Assert.Equal(selection, colors["Asia"]);
            Assert.NotEqual(selection, colors["China"]);

            // Tapping it again clears the selection.
            Tap(chart, 200, 10);
            chart.Draw(new Canvas());
            // The second tap on India raises a change with IsSelected false.
            Assert.False(changes.Last().IsSelected);
            Assert.DoesNotContain(chart.Segments, s => s.SegmentColor == selection);
        }
    }
}
