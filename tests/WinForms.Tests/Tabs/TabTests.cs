/*
 * Exercises the tab controls through their public members and synthetic mouse and key input. It
 * covers a TabControlAdv switching pages, following removals, scrolling tabs that don't fit, and
 * closing and reordering tabs, plus an SfTabbedFormControl that hosts one TabControlAdv inside.
 * Tests build a shown form with Tabs and find tab positions from the renderers through TabBounds.
 * They click through ClickTab or through the NavigationJobTests mouse and key helpers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The tab controls' jobs (a TabControlAdv switches pages, an SfTabbedFormControl shows tabs)
    /// and the rules they rest on.
    /// </summary>
    [Collection("Windows")]
    public class TabTests
    {
        /// <summary>
        /// Adds the pages before the control joins the form and sets the client area to the given
        /// width and a height of 200. It then shows the form, so tab bounds are read at that width.
        /// </summary>
        private static TabControlAdv Tabs(Form form, int width, params string[] names)
        {
            var tabs = new TabControlAdv { Dock = DockStyle.Fill };
            foreach (string name in names)
            {
                tabs.TabPages.Add(new TabPageAdv(name));
            }
            form.ClientSize = new Size(width, 200);
            form.Controls.Add(tabs);
            form.Show();
            return tabs;
        }

        private static Rectangle TabBounds(TabControlAdv tabs, int index)
        {
            // Each tab's place comes from its renderer, whose bounds are floating point;
            // Rectangle.Round turns them into whole pixels for hit points.
            return Rectangle.Round(((ITabRenderer)tabs.Renderer.Renderers[index]).Bounds);
        }

        private static void ClickTab(TabControlAdv tabs, int index)
        {
            Rectangle r = TabBounds(tabs, index);
            // Passes the tab's centre to MouseDown and MouseUp: for bounds (10, 2, 60, 20) that is
            // (40, 12).
            NavigationJobTests.MouseDown(tabs, r.Left + r.Width / 2, r.Top + r.Height / 2);
            NavigationJobTests.MouseUp(tabs, r.Left + r.Width / 2, r.Top + r.Height / 2);
        }

        [Fact]
        public void TabControlAdvShowsThePageOfTheTabClicked()
        {
            using (var form = new Form())
            {
                TabControlAdv tabs = Tabs(form, 400, "General", "Details", "Notes");
                Assert.Same(tabs.TabPages[0], tabs.SelectedTab);
                Assert.True(tabs.TabPages[0].Visible);

                ClickTab(tabs, 2);

                Assert.Equal(2, tabs.SelectedIndex);
                Assert.True(tabs.TabPages[2].Visible);
                Assert.False(tabs.TabPages[0].Visible || tabs.TabPages[1].Visible);
                Assert.Equal(tabs.GetPagesBounds(), tabs.TabPages[2].Bounds);
            }
        }

        [Fact]
        public void SfTabbedFormControlShowsItsTabsAndTheSelectedPage()
        {
            using (var form = new Form { ClientSize = new Size(500, 300) })
            {
                var control = new SfTabbedFormControl();
                foreach (string name in new[] { "Home", "Report", "Budget" })
                {
                    control.Tabs.Add(new TabPageAdv(name));
                }
                form.Controls.Add(control);
                form.Show();
                var inner = control.Controls.OfType<TabControlAdv>().Single();

                // At 500 pixels all three tabs fit, so each renderer is visible with a positive
                // width.
                Assert.Equal(3, inner.Renderer.Renderers.Cast<ITabRenderer>().Count(r => r.Visible && r.Bounds.Width > 0));
                int changes = 0;
                control.SelectedIndexChanged += (s, e) => changes++;
                control.SelectedIndex = 1;
                Assert.Equal("Report", control.SelectedTab.Text);
                Assert.True(control.SelectedTab.Visible);
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void SelectionCanBeCancelledFollowsARemovedPageAndKeysSkipDisabledTabs()
        {
            using (var form = new Form())
            {
                TabControlAdv tabs = Tabs(form, 400, "A", "B", "C", "D");
                // Only a change to index 3 is cancelled, so setting SelectedIndex to 3 leaves it
                // at 0, while other changes go through.
                tabs.SelectedIndexChanging += (s, e) => e.Cancel = e.NewSelectedIndex == 3;
                tabs.SelectedIndex = 3;
                Assert.Equal(0, tabs.SelectedIndex);

                tabs.TabPages[1].Enabled = false;
                // With B disabled, Right from A skips it and lands on C at index 2.
                NavigationJobTests.KeyDown(tabs, Keys.Right);
                Assert.Equal(2, tabs.SelectedIndex);

                // Removing the selected C passes the selection to D, which moves down to index 2.
                // Removing A then shifts D to index 1, and the selection stays on D.
                tabs.TabPages.RemoveAt(2);
                Assert.Equal("D", tabs.SelectedTab.Text);
                Assert.True(tabs.SelectedTab.Visible);
                tabs.TabPages.RemoveAt(0);
                Assert.Equal(1, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void TabsThatDoNotFitAreLeftOutUntilTheNavigationButtonsOrTheSelectionBringThem()
        {
            using (var form = new Form())
            {
                // At 160 pixels the four tabs don't fit, so the first is shown and the fourth is
                // left out. The NextPage primitive is added, and its host is made visible by hand.
                TabControlAdv tabs = Tabs(form, 160, "First tab", "Second tab", "Third tab", "Fourth tab");
                var next = new CustomTabPrimitive(TabPrimitiveType.NextPage, null, Color.Empty, true, 0, "next");
                tabs.TabPrimitivesHost.TabPrimitives.Add(next);
                tabs.TabPrimitivesHost.Visible = true;
                ITabRenderer[] renderers = tabs.Renderer.Renderers.Cast<ITabRenderer>().ToArray();
                Assert.True(renderers[0].Visible);
                Assert.False(renderers[3].Visible);

                // The next-page button scrolls the strip, so the first tab is no longer shown.
                tabs.TabPrimitivesHost.PerformClick(next);
                Assert.False(renderers[0].Visible);

                tabs.SelectedIndex = 3;
                Assert.True(renderers[3].Visible);
                // Selecting a hidden tab scrolls it into view, ending no further right than the
                // primitives' left edge; the +1 gives one pixel of slack.
                Assert.True(renderers[3].Bounds.Right <= tabs.TabPrimitivesHost.Bounds.Left + 1);
                tabs.SelectedIndex = 0;
                Assert.True(renderers[0].Visible);
            }
        }

        [Fact]
        public void CloseButtonRemovesThePageUnlessCancelled()
        {
            using (var form = new Form())
            {
                TabControlAdv tabs = Tabs(form, 400, "A", "B");
                tabs.ShowTabCloseButton = true;
                // The close buttons are where they were drawn last.
                using (var bitmap = new Bitmap(tabs.Width, tabs.Height))
                {
                    tabs.DrawToBitmap(bitmap, new Rectangle(Point.Empty, tabs.Size));
                }
                bool cancel = true;
                tabs.TabClosing += (s, e) => e.Cancel = cancel;
                Rectangle r = TabBounds(tabs, 0);
                // The close button is drawn at the end of the tab; the click goes there.
                Point close = Point.Empty;
                // Walks left from the tab's right edge along its vertical middle until
                // CloseButtonHitTest answers true. The loop stops once close is set or x reaches
                // r.Left + 1, and the assert after it checks that a hit was found.
                for (int x = r.Right - 1; x > r.Left && close.IsEmpty; x--)
                {
                    var renderer = (TabRendererBase)tabs.Renderer.Renderers[0];
                    if (renderer.CloseButtonHitTest(new Point(x, r.Top + r.Height / 2)))
                    {
                        close = new Point(x, r.Top + r.Height / 2);
                    }
                }
                Assert.False(close.IsEmpty);

                // The first click is cancelled by TabClosing, so both pages stay; with cancel
                // cleared, the same click removes A.
                NavigationJobTests.MouseDown(tabs, close.X, close.Y);
                NavigationJobTests.MouseUp(tabs, close.X, close.Y);
                Assert.Equal(2, tabs.TabPages.Count);
                cancel = false;
                NavigationJobTests.MouseDown(tabs, close.X, close.Y);
                NavigationJobTests.MouseUp(tabs, close.X, close.Y);
                Assert.Equal(new[] { "B" }, tabs.TabPages.Cast<TabPageAdv>().Select(p => p.Text));
            }
        }
    
        [Fact]
        public void TabbedFormTabsMoveWhenDraggedUnlessTabDraggingCancelsAndOnlyWhenAllowed()
        {
            using (var form = new Form { ClientSize = new Size(500, 300) })
            {
                var control = new SfTabbedFormControl();
                foreach (string name in new[] { "A", "B", "C" })
                {
                    control.Tabs.Add(new TabPageAdv(name));
                }
                form.Controls.Add(control);
                form.Show();
                var inner = control.Controls.OfType<TabControlAdv>().Single();
                // Presses 5 pixels inside the source tab, moves over the target with the left
                // button held, and releases there. OnMouseMove is fetched from Control, where it
                // is declared, and Invoke dispatches virtually, so any override on the inner
                // control runs.
                System.Action<int, int> drag = (from, to) =>
                {
                    Rectangle a = TabBounds(inner, from), b = TabBounds(inner, to);
                    NavigationJobTests.MouseDown(inner, a.Left + 5, a.Top + a.Height / 2);
                    typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(inner, new object[] { new MouseEventArgs(MouseButtons.Left, 0, b.Left + 5, b.Top + b.Height / 2, 0) });
                    NavigationJobTests.MouseUp(inner, b.Left + 5, b.Top + b.Height / 2);
                };
                // Joins the page texts in order, such as "ABC", so an order change shows as one
                // string.
                System.Func<string> order = () => string.Join("", inner.TabPages.Cast<TabPageAdv>().Select(p => p.Text));

                drag(0, 2);
                Assert.Equal("ABC", order());

                control.AllowDraggingTabs = true;
                bool cancel = true;
                int raised = 0;
                // raised counts only drags made after this handler is attached, the cancelled one
                // and the accepted one, hence 2.
                control.TabDragging += (s, e) => { raised++; e.Cancel = cancel; };
                drag(0, 2);
                Assert.Equal("ABC", order());
                cancel = false;
                drag(0, 2);
                // The accepted drag moves A from the front to the end, and A stays the selected
                // tab.
                Assert.Equal("BCA", order());
                Assert.Equal(2, raised);
                Assert.Equal("A", control.SelectedTab.Text);
            }
        }

        [Fact]
        public void NavigationButtonsStayWhenTheModeIsSetAgainWithTheirFlag()
        {
            using (var control = new SfTabbedFormControl())
            {
                var inner = control.Controls.OfType<TabControlAdv>().Single();
                // Setting the mode again with NextPage added keeps a single DropDown primitive and
                // appends NextPage after it. The control needs no form for this.
                control.TabPrimitiveMode = TabPrimitiveMode.DropDown;
                control.TabPrimitiveMode = TabPrimitiveMode.DropDown | TabPrimitiveMode.NextPage;
                Assert.Equal("DropDown NextPage", string.Join(" ", inner.TabPrimitivesHost.TabPrimitives.Select(p => p.Type)));
            }
        }
    }
}

