using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The tab splitter container: the tabs on its bar pick the page of each pane, its buttons
    /// turn the bar, collapse and swap the panes, its grip moves the bar.
    /// </summary>
    [Collection("Windows")]
    public class TabSplitterContainerTests
    {
        [Fact]
        public void TheBarsTabsAndButtonsPickPagesTurnCollapseAndSwapThePanes()
        {
            using (var form = new Form { ClientSize = new Size(500, 400) })
            {
                var splitter = new TabSplitterContainer { Dock = DockStyle.Fill };
                var design = new TabSplitterPage("Design");
                var preview = new TabSplitterPage("Preview");
                var source = new TabSplitterPage("Source");
                splitter.PrimaryPages.Add(design);
                splitter.PrimaryPages.Add(preview);
                splitter.SecondaryPages.Add(source);
                form.Controls.Add(splitter);
                form.Show();
                Application.DoEvents();
                var bar = splitter.Controls.OfType<TabSplitterContainer.TabSplitter>().Single();
                Func<int, Point> at = child => bar.PointToClient(Mouse.Centre(bar.AccessibilityObject.GetChild(child).Bounds));

                Assert.Equal(new[] { design, source }, Shown(splitter));
                Assert.True(design.Bottom <= bar.Top && bar.Bottom <= source.Top);
                Assert.Equal(new Rectangle(0, (400 - bar.Height) / 2, 500, bar.Height), bar.Bounds);

                Click(bar, at(1));
                Assert.Equal(new[] { preview, source }, Shown(splitter));

                // The grip moves the bar 40 px down; the first pane grows with it.
                Point grip = at(3 + 4);
                Mouse.Send(bar, 0x201, grip, 1);
                Mouse.Send(bar, 0x200, new Point(grip.X, grip.Y + 40), 1);
                Mouse.Send(bar, 0x202, new Point(grip.X, grip.Y + 40), 0);
                Assert.Equal((400 - bar.Height) / 2 + 40, bar.Top);
                Assert.Equal(bar.Top, preview.Height);

                // Vertical bar: the panes side by side.
                Click(bar, at(3 + 0));
                Assert.Equal(Orientation.Vertical, splitter.Orientation);
                Assert.True(preview.Right <= bar.Left && bar.Right <= source.Left && source.Height == 400);

                // Swap: Source takes the first pane.
                Click(bar, at(3 + 3));
                Assert.Same(source, splitter.PrimaryPages[0]);
                Assert.True(source.Right <= bar.Left && bar.Right <= preview.Left);

                // Collapsed after a click on the Preview tab (now the second pane's second tab):
                // Preview alone, the bar at the end.
                Click(bar, at(2));
                Click(bar, at(3 + 2));
                Assert.True(splitter.Collapsed);
                Assert.Equal(new[] { preview }, Shown(splitter));
                Assert.Equal(500, bar.Right);
                Assert.Equal(bar.Left, preview.Width);
            }
        }

        [Fact]
        public void ThePageStylesPropertiesAreRegisteredForThePageStore()
        {
            var table = new TabPageStyleInfoStore().StaticData;
            Assert.Equal(typeof(TabPageStyleInfoStore), table.StoreType);
            Assert.Equal(typeof(SplitterPageStyleInfo), table.ComponentType);
        }

        private static TabSplitterPage[] Shown(TabSplitterContainer splitter)
        {
            return splitter.Controls.OfType<TabSplitterPage>().Where(p => p.Visible).OrderBy(p => p.Top + p.Left).ToArray();
        }

        private static void Click(Control control, Point point)
        {
            Mouse.Send(control, 0x201, point, 1);
            Mouse.Send(control, 0x202, point, 0);
        }
    }
}
