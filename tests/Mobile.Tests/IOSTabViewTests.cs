/*
 * Checks the iOS renderer of the Forms tab view by driving it with simulated native touches.
 * Render fills the view with one label-content tab per title, creates the renderer and lays it out
 * at 375 by 600. Tap hit-tests a point on the renderer and sends a touch begin and end to whatever
 * view was hit. Each test then reads the selection back from the Forms tab view, so the path runs
 * from a native touch to the shared Forms model.
 */
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using Syncfusion.XForms.iOS.TabView;
using UIKit;
using Xamarin.Forms;
using Xunit;
using FormsTabItem = Syncfusion.XForms.TabView.SfTabItem;
using FormsTabView = Syncfusion.XForms.TabView.SfTabView;
using IOSPlatform = Xamarin.Forms.Platform.iOS.Platform;

namespace Mobile.Tests
{
    [Collection("Forms platform")]
    public class IOSTabViewTests
    {
        static SfTabViewRenderer Render(FormsTabView tabView, params string[] titles)
        {
            // Init has to run before CreateRenderer so the registrar can map the Forms tab view to
            // its iOS renderer type.
            Xamarin.Forms.Platform.iOS.Forms.Init();
            foreach (var title in titles)
            {
                tabView.Items.Add(new FormsTabItem { Title = title, Content = new Label { Text = title } });
            }

            var renderer = (SfTabViewRenderer)IOSPlatform.CreateRenderer(tabView);
            // The Forms element is laid out first and then the native tree, so the headers have
            // frames before any hit test.
            tabView.Layout(new Rectangle(0, 0, 375, 600));
            renderer.LayoutIfNeeded();
            return renderer;
        }

        static UIView Tap(UIView view, double x, double y)
        {
            // HitTest returns the deepest view under the point, so the touches reach a header or
            // the overflow button rather than the renderer root.
            var hit = view.HitTest(new CGPoint(x, y), new UIEvent());
            hit.TouchesBegan(new NSSet(), new UIEvent());
            hit.TouchesEnded(new NSSet(), new UIEvent());
            return hit;
        }

        [Fact]
        public void TappingAnIOSTabHeaderSelectsItsTabOnTheFormsTabView()
        {
            var tabView = new FormsTabView();
            var changed = new List<int>();
            tabView.SelectionChanged += (sender, e) => changed.Add(e.Index);
            var renderer = Render(tabView, "Calls", "Favorites", "Contacts");

            // The test expects x = 120 to land on the second header, index 1.
            Tap(renderer, 120, 30);

            Assert.Equal(1, tabView.SelectedIndex);
            Assert.Equal(new[] { 1 }, changed);
            // The selected item's page must be attached to a container, and that container must
            // sit at X 0, the visible position.
            var page = IOSPlatform.GetRenderer(tabView.Items[1].Content).NativeView;
            Assert.NotNull(page.Superview);
            Assert.Equal(0, (double)page.Superview.Frame.X);
        }

        [Fact]
        public void TheOverflowDropDownListsTheHiddenTabsAndSelectsTheOneTapped()
        {
            // With five items and two visible headers, the rest are listed in a drop-down.
            var tabView = new FormsTabView { OverflowMode = Syncfusion.XForms.TabView.OverflowMode.DropDown, VisibleHeaderCount = 2 };
            var renderer = Render(tabView, "One", "Two", "Three", "Four", "Five");

            // A point near the right edge is expected to hit the overflow button, whose type name
            // is checked after the popup tap.
            var button = Tap(renderer, 330, 30);
            var popup = renderer.Control.Subviews.Last();
            Assert.False(popup.Hidden);
            Assert.Equal(new nint[] { 3, 4, 5 }, popup.Subviews.Select(entry => entry.Tag));
            // This tap on the open popup is expected to give SelectedIndex 3 and hide the popup
            // again.
            Tap(renderer, 330, 150);

            Assert.Equal("OverFlowButton", button.GetType().Name);
            Assert.Equal(3, tabView.SelectedIndex);
            Assert.True(popup.Hidden);
        }
    }
}
