/*
 * Checks header taps on the Android tab view. CreateTabView builds three text tabs and measures
 * and lays the view out at exactly 600 by 800. Only after that does it subscribe the handler that
 * records each SelectionChanged index, so setup adds nothing to the list. Tap sends a down and up
 * at height 20, in the header row, at the given x.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Syncfusion.Android.TabView;
using Xunit;

namespace Mobile.Tests
{
    public class TabViewTests
    {
        [Fact]
        public void TappingAHeaderSelectsItsTabAndRaisesSelectionChanged()
        {
            var tabView = CreateTabView(out var changed);

            // The test expects x = 250 to land on the third header, index 2.
            Tap(tabView, 250);

            Assert.Equal(new[] { 2 }, changed);
            Assert.Equal(2, tabView.SelectedIndex);
        }

        [Fact]
        public void TappingASecondHeaderAfterTheSwipeOfTheFirstSelectsIt()
        {
            var tabView = CreateTabView(out var changed);

            Tap(tabView, 150);
            // The second tap must still be taken even though it directly follows the first one's
            // selection change.
            Tap(tabView, 250);

            Assert.Equal(new[] { 1, 2 }, changed);
            Assert.Equal(2, tabView.SelectedIndex);
        }

        static SfTabView CreateTabView(out List<int> changed)
        {
            var context = new Context();
            var tabView = new SfTabView(context);
            tabView.Items = new TabItemCollection
            {
                new SfTabItem { Title = "Calls", Content = new TextView(context) { Text = "Content1" } },
                new SfTabItem { Title = "Favorites", Content = new TextView(context) { Text = "Content2" } },
                new SfTabItem { Title = "Contacts", Content = new TextView(context) { Text = "Content3" } },
            };
            // Exact measure specs before Layout give the headers fixed widths, so a tap's x maps
            // to a predictable header.
            tabView.Measure(View.MeasureSpec.MakeMeasureSpec(600, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(800, MeasureSpecMode.Exactly));
            tabView.Layout(0, 0, 600, 800);
            // A lambda cannot capture an out parameter, so the handler adds to the local copy of
            // the same list.
            var indexes = changed = new List<int>();
            tabView.SelectionChanged += (sender, e) => indexes.Add(e.Index);
            return tabView;
        }

        static void Tap(SfTabView tabView, float x)
        {
            tabView.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, x, 20));
            tabView.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, 20));
        }
    }
}
