/*
 * Builds ribbons, mostly on shown forms, and drives them with clicks at the centres of item
 * bounds, key messages passed to PreFilterMessage, or direct property calls. Tabs are added
 * through the header, groups go into each tab's panel, and a backstage view wraps a BackStage that
 * holds tabs and buttons. The tests cover tab selection and its event, group layout and scrolling,
 * the launcher, the panel's minimize button, backstage selection and closing, and the quick-access
 * clone helper. Ribbons made without a form are disposed at the end of their tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The ribbon: its tabs show their groups, a group's button runs, the menu button opens the
    /// backstage; then the rules of tabs, layout, launcher and backstage.
    /// </summary>
    [Collection("Windows")]
    public class RibbonTests
    {
        [Fact]
        public void RibbonShowsTabsWithGroupsAndABackStage()
        {
            string clicked = null;
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var ribbon = new RibbonControlAdv();
                // The ribbon is set up between BeginInit and EndInit, and it joins the form only
                // after EndInit.
                ribbon.BeginInit();
                var home = new ToolStripTabItem { Text = "Home" };
                var insert = new ToolStripTabItem { Text = "Insert" };
                var table = new ToolStripButton("Table");
                table.Click += (s, e) => clicked = "Table";
                var tables = new ToolStripEx { Text = "Tables" };
                tables.Items.Add(table);
                // Home holds only an empty Clipboard group. Insert holds the Tables group with the
                // Table button.
                home.Panel.Controls.Add(new ToolStripEx { Text = "Clipboard" });
                insert.Panel.Controls.Add(tables);
                ribbon.Header.AddMainItem(home);
                ribbon.Header.AddMainItem(insert);
                var backStage = new BackStage();
                var info = new BackStageTab { Text = "Info" };
                var recent = new BackStageTab { Text = "Recent" };
                var save = new BackStageButton { Text = "Save" };
                save.Click += (s, e) => clicked = "Save";
                backStage.Controls.AddRange(new Control[] { info, recent, save });
                ribbon.BackStageView = new BackStageView { BackStage = backStage };
                ribbon.EndInit();
                form.Controls.Add(ribbon);
                form.Show();

                // The first tab added is selected from the start.
                Assert.Same(home, ribbon.SelectedTab);
                Mouse.Click(ribbon.Header, Mouse.Centre(insert.Bounds));
                Assert.Same(insert, ribbon.SelectedTab);
                Assert.True(insert.Panel.Visible);
                Assert.False(home.Panel.Visible);
                // The button's Bounds are in the group's own coordinates, so the click is sent to
                // the group.
                Mouse.Click(tables, Mouse.Centre(table.Bounds));
                Assert.Equal("Table", clicked);

                // When a backstage view is set, the menu button opens it.
                Mouse.Click(ribbon.Header, Mouse.Centre(ribbon.Header.MenuButton.Bounds));
                Assert.True(ribbon.BackStageView.IsVisible);
                // The open backstage fills the whole client area of the form.
                Assert.Equal(form.ClientRectangle, backStage.Bounds);
                // The first backstage tab is selected when the backstage opens.
                Assert.Same(info, backStage.SelectedTab);
                Mouse.Click(backStage, Mouse.Centre(backStage.GetItemBounds(recent)));
                Assert.Same(recent, backStage.SelectedTab);
                Assert.True(recent.Visible);
                Assert.False(info.Visible);
                // Backstage buttons are controls of their own, so they are clicked near their
                // top-left corner.
                Mouse.Click(save, new Point(5, 5));
                Assert.Equal("Save", clicked);
                Mouse.Click(backStage, Mouse.Centre(backStage.BackArrowBounds));
                Assert.False(ribbon.BackStageView.IsVisible);
                // Closing through the back arrow also takes the backstage off the form.
                Assert.False(form.Controls.Contains(backStage));
            }
        }

        [Fact]
        public void EscapeClosesTheBackStageAndTheMenuButtonOpensTheMenuWithoutOne()
        {
            using (var form = new Form())
            {
                var ribbon = new RibbonControlAdv();
                var backStage = new BackStage();
                backStage.Controls.Add(new BackStageTab { Text = "Info" });
                ribbon.BackStageView = new BackStageView { BackStage = backStage };
                form.Controls.Add(ribbon);
                form.Show();
                ribbon.ShowRibbonBackStage();
                Assert.True(ribbon.BackStageView.IsVisible);
                // A message carrying the Escape key, addressed to the backstage. The ribbon's
                // filter takes it and closes the backstage.
                var escape = Message.Create(backStage.Handle, 0x100, (IntPtr)(int)Keys.Escape, IntPtr.Zero);
                Assert.True(ribbon.PreFilterMessage(ref escape));
                Assert.False(ribbon.BackStageView.IsVisible);
                var other = Message.Create(backStage.Handle, 0x100, (IntPtr)(int)Keys.A, IntPtr.Zero);
                // The filter does not take any other key.
                Assert.False(ribbon.PreFilterMessage(ref other));

                // Without a backstage view, the menu button drops down MenuButtonDropDown instead.
                ribbon.BackStageView = null;
                ribbon.MenuButtonDropDown.Items.Add("New");
                Mouse.Click(ribbon.Header, Mouse.Centre(ribbon.Header.MenuButton.Bounds));
                Assert.True(ribbon.MenuButtonDropDown.Visible);
                ribbon.MenuButtonDropDown.Close();
            }
        }

        [Fact]
        public void TabsAreSelectedOnlyOnTheRibbonAndAnotherIsSelectedWhenTheSelectedOneGoes()
        {
            var ribbon = new RibbonControlAdv();
            var one = new ToolStripTabItem { Text = "One" };
            var two = new ToolStripTabItem { Text = "Two" };
            ribbon.Header.AddMainItem(one);
            ribbon.Header.AddMainItem(two);
            int changes = 0;
            ribbon.SelectedTabItemChanged += (s, e) => changes++;

            // A tab that is not on the ribbon is ignored, so the first tab added stays selected.
            ribbon.SelectedTab = new ToolStripTabItem { Text = "Elsewhere" };
            Assert.Same(one, ribbon.SelectedTab);
            ribbon.SelectedTab = two;
            ribbon.SelectedTab = two;
            // Selecting the same tab a second time raises no further event.
            Assert.Equal(1, changes);
            // Removing the selected tab selects the remaining one and takes its panel off the
            // ribbon.
            ribbon.Header.RemoveMainItem(two);
            Assert.Same(one, ribbon.SelectedTab);
            Assert.False(ribbon.Controls.Contains(two.Panel));
            ribbon.Dispose();
        }

        [Fact]
        public void PanelsLayTheirGroupsSideBySideAndPanelItemsInColumns()
        {
            var ribbon = new RibbonControlAdv();
            var tab = new ToolStripTabItem { Text = "Home" };
            var first = new ToolStripEx { Text = "First", Width = 100 };
            var second = new ToolStripEx { Text = "Second", Width = 80 };
            tab.Panel.Controls.Add(first);
            tab.Panel.Controls.Add(second);
            ribbon.Header.AddMainItem(tab);
            // Layout is run directly, because no form shows this ribbon.
            tab.Panel.PerformLayout();
            // Groups sit left to right with one pixel between them. For example, a first group
            // ending at x=101 puts the second at x=102.
            Assert.Equal(first.Right + 1, second.Left);
            // Each group takes the panel's client height less 3 pixels.
            Assert.Equal(tab.Panel.ClientSize.Height - 3, first.Height);
            int left = first.Left;
            // ScrollPosition moves the groups left by that many pixels, as checked on the first
            // group.
            tab.Panel.ScrollPosition = 30;
            Assert.Equal(left - 30, first.Left);

            // A panel item with two rows. It is 66 pixels tall, and its buttons are 20 pixels
            // each.
            var panel = new ToolStripPanelItem { Size = new Size(120, 66), RowCount = 2 };
            var items = Enumerable.Range(0, 3).Select(i => new ToolStripButton("B" + i) { AutoSize = false, Size = new Size(40, 20) }).ToArray();
            panel.Items.AddRange(items);
            second.Items.Add(panel);
            panel.Control.PerformLayout();
            // Items fill a column top to bottom before starting the next. B0 and B1 share a left
            // edge with B1 lower, and B2 starts a second column level with B0.
            Assert.Equal(items[0].Bounds.Left, items[1].Bounds.Left);
            Assert.True(items[1].Bounds.Top > items[0].Bounds.Top);
            Assert.True(items[2].Bounds.Left > items[0].Bounds.Left);
            Assert.Equal(items[0].Bounds.Top, items[2].Bounds.Top);
            ribbon.Dispose();
        }

        [Fact]
        public void TheLauncherOfAGroupRaisesItsEventOnlyWhenShown()
        {
            using (var form = new Form())
            {
                var group = new ToolStripEx { Text = "Font", Size = new Size(120, 96) };
                int launched = 0;
                group.LauncherClick += (s, e) => launched++;
                form.Controls.Add(group);
                form.Show();
                // This point is 10 pixels in from the group's bottom-right corner, where the click
                // raises LauncherClick while the launcher is shown.
                Point launcher = new Point(group.Width - 10, group.Height - 10);
                Mouse.Click(group, launcher);
                Assert.Equal(1, launched);
                group.ShowLauncher = false;
                // With the launcher hidden, the same click raises nothing, so the count stays at
                // 1.
                Mouse.Click(group, launcher);
                Assert.Equal(1, launched);
            }
        }

        [Fact]
        public void RemovingTheSelectedBackStageTabSelectsAnother()
        {
            using (var backStage = new BackStage())
            {
                var info = new BackStageTab { Text = "Info" };
                var open = new BackStageTab { Text = "Open" };
                backStage.Controls.AddRange(new Control[] { info, open, new BackStageButton { Text = "Exit" } });
                // The first tab added is selected.
                Assert.Same(info, backStage.SelectedTab);
                // A tab that is not in the backstage is ignored.
                backStage.SelectedTab = new BackStageTab();
                Assert.Same(info, backStage.SelectedTab);
                // Removing the selected tab selects Open, the tab after it.
                backStage.Controls.Remove(info);
                Assert.Same(open, backStage.SelectedTab);
            }
        }

        [Fact]
        public void ThePanelsMinimizeButtonFoldsTheRibbonToItsHeaderAndATabClickUnfoldsIt()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var ribbon = new RibbonControlAdv();
                var home = new ToolStripTabItem { Text = "Home" };
                home.Panel.Controls.Add(new ToolStripEx { Text = "Clipboard" });
                ribbon.Header.AddMainItem(home);
                form.Controls.Add(ribbon);
                form.Show();
                int height = ribbon.Height;
                AccessibleObject panel = home.Panel.AccessibilityObject;
                // The panel's accessibility object exposes two children, and the second is named
                // Minimize Button.
                Assert.Equal(2, panel.GetChildCount());
                Assert.Equal("Minimize Button", panel.GetChild(1).Name);

                // A click at the bottom middle of the panel leaves the ribbon's height unchanged.
                Mouse.Click(home.Panel, new Point(home.Panel.Width / 2, home.Panel.Height - 8));
                Assert.Equal(height, ribbon.Height);
                // A click 13 pixels from the right and 8 from the bottom folds the ribbon to its
                // header's height and hides the panel.
                Mouse.Click(home.Panel, new Point(home.Panel.Width - 13, home.Panel.Height - 8));
                Assert.Equal(ribbon.Header.Height, ribbon.Height);
                Assert.False(home.Panel.Visible);
                // Clicking the tab brings back the height recorded before the ribbon was folded.
                Mouse.Click(ribbon.Header, Mouse.Centre(home.Bounds));
                Assert.Equal(height, ribbon.Height);
                Assert.True(home.Panel.Visible);
            }
        }

        [Fact]
        public void TheQuickAccessStripsCloneReachesTheCallerNamedAndInTheRibbonsMode()
        {
            var ribbon = new RibbonControlAdv();
            var node = new TreeNodeAdv("Quick access");
            node.Nodes.Add(new TreeNodeAdv("Clipboard"));
            ToolStripEx clone = null;
            // The helper fills clone through the ref argument. The clone takes the name of the
            // node's child and is registered with the ribbon in Normal display mode.
            SimplifiedHelper.UpdateQATToolStripDisplayMode(new ToolStripTabItem { Text = "Home" }, new ToolStripEx(), ref clone, node, 0, ribbon);
            Assert.Equal("Clipboard", clone.Name);
            Assert.Equal(RibbonItemDisplayMode.Normal, ribbon.GetDisplayMode(clone));
            ribbon.Dispose();
        }
    }
}
