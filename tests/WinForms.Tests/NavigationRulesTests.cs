/*
 * Checks the finer behaviour that the navigation jobs rely on: tree keys and selection, moving
 * nodes and disabled nodes, tool bar click rules and overflow, combo box items and sub-menus, and
 * floating and re-docking a command bar. Tree builds A{A1{A1a}, A2} and B on a shown form.
 * ItemBounds reads the layout a tool bar gave an item. Input goes through the NavigationJobTests
 * helpers, and through UserInput for the gripper drag.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using WinFormsExample;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The rules the navigation tools' jobs rest on.
    /// </summary>
    [Collection("Windows")]
    public class NavigationRulesTests
    {
        private static TreeViewAdv Tree(Form form)
        {
            var tree = new TreeViewAdv { Dock = DockStyle.Fill };
            tree.Nodes.Add(new TreeNodeAdv("A", new[] { new TreeNodeAdv("A1", new[] { new TreeNodeAdv("A1a") }), new TreeNodeAdv("A2") }));
            tree.Nodes.Add(new TreeNodeAdv("B"));
            form.ClientSize = new Size(200, 300);
            form.Controls.Add(tree);
            form.Show();
            return tree;
        }

        [Fact]
        public void TreeKeysExpandStepInCollapseAndStepOut()
        {
            using (var form = new Form())
            {
                TreeViewAdv tree = Tree(form);
                tree.SelectedNode = tree.Nodes[0];

                // Right on the collapsed node A expands it, and a second Right moves to its first
                // child, A1. A1 stays collapsed, so Down skips A1a and reaches A2, then B.
                NavigationJobTests.KeyDown(tree, Keys.Right);
                Assert.True(tree.Nodes[0].Expanded);
                NavigationJobTests.KeyDown(tree, Keys.Right);
                Assert.Equal("A1", tree.SelectedNode.Text);
                NavigationJobTests.KeyDown(tree, Keys.Down);
                Assert.Equal("A2", tree.SelectedNode.Text);
                NavigationJobTests.KeyDown(tree, Keys.Down);
                Assert.Equal("B", tree.SelectedNode.Text);
                NavigationJobTests.KeyDown(tree, Keys.Up);
                // Up returns to A2. A2 is a leaf, so Left moves to its parent A. Left on the
                // expanded A then collapses it, leaving only A and B shown.
                NavigationJobTests.KeyDown(tree, Keys.Left);
                Assert.Equal("A", tree.SelectedNode.Text);
                NavigationJobTests.KeyDown(tree, Keys.Left);
                Assert.False(tree.Nodes[0].Expanded);
                Assert.Equal(new[] { "A", "B" }, NavigationJobTests.ShownNodes(tree));
            }
        }

        [Fact]
        public void TreeSelectionMovesToACollapsedParentAndLeavesARemovedNode()
        {
            using (var form = new Form())
            {
                TreeViewAdv tree = Tree(form);
                int selections = 0;
                tree.AfterSelect += (s, e) => selections++;
                TreeNodeAdv a1a = tree.Nodes[0].Nodes[0].Nodes[0];
                // Selecting A1a expands A and A1 so that it is shown, which is the first
                // selection.
                tree.SelectedNode = a1a;
                Assert.True(tree.Nodes[0].Expanded && tree.Nodes[0].Nodes[0].Expanded);
                Assert.Equal(new[] { "A", "A1", "A1a", "A2", "B" }, NavigationJobTests.ShownNodes(tree));

                // Collapsing A hides the selected A1a, so the selection moves up to A, the second
                // selection.
                tree.Nodes[0].Expanded = false;
                Assert.Same(tree.Nodes[0], tree.SelectedNode);

                // Removing A, which holds the selection, clears it. That is the third selection,
                // to null.
                tree.Nodes.RemoveAt(0);
                Assert.Null(tree.SelectedNode);
                Assert.Equal(3, selections);
                Assert.Equal(new[] { "B" }, NavigationJobTests.ShownNodes(tree));
            }
        }

        [Fact]
        public void TreeMovesANodeBetweenParentsAndClicksSkipDisabledNodes()
        {
            using (var form = new Form())
            {
                TreeViewAdv tree = Tree(form);
                TreeNodeAdv a2 = tree.Nodes[0].Nodes[1];
                // Adding A2 to B's collection moves it out of A's collection. Its Level of 2 under
                // the top-level B shows that top-level nodes count as level 1.
                tree.Nodes[1].Nodes.Add(a2);
                Assert.Single(tree.Nodes[0].Nodes);
                Assert.Same(tree.Nodes[1], a2.Parent);
                Assert.Null(tree.Nodes[1].Parent);
                Assert.Equal(2, a2.Level);

                // A mouse down on a disabled node selects nothing, so SelectedNode stays null.
                tree.Nodes[1].Enabled = false;
                Rectangle b = tree.Nodes[1].Bounds;
                NavigationJobTests.MouseDown(tree, b.Left + 2, b.Top + 2);
                Assert.Null(tree.SelectedNode);
            }
        }
    
        /// <summary>
        /// The bounds the tool bar gave the item (its layout is internal to the tool bar).
        /// </summary>
        private static Rectangle ItemBounds(XPToolBar toolBar, BarItem item)
        {
            // The tool bar keeps its layout in a non-public BarRenderer property. The renderer of
            // the given item holds float bounds, which are rounded here to a Rectangle.
            var renderer = (BarRenderer)typeof(XPToolBar).GetProperty("BarRenderer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolBar, null);
            var itemRenderer = renderer.BarItemRenderers.Cast<BarItemRenderer>().First(r => r.BarItem == item);
            return Rectangle.Round(itemRenderer.Bounds);
        }

        [Fact]
        public void ToolBarClicksAnItemReleasedOverItAndNotADisabledOne()
        {
            using (var form = new Form { ClientSize = new Size(300, 100) })
            {
                var toolBar = new XPToolBar();
                var open = new BarItem("Open");
                var save = new BarItem("Save") { Enabled = false };
                int opens = 0, saves = 0;
                open.Click += (s, e) => opens++;
                save.Click += (s, e) => saves++;
                toolBar.Items.Add(open);
                toolBar.Items.Add(save);
                form.Controls.Add(toolBar);
                form.Show();

                Rectangle o = ItemBounds(toolBar, open);
                // A press and release inside Open counts as one click. A press on Open released 50
                // px past its right edge counts as none. The disabled Save gets no click. The
                // result is opens 1 and saves 0.
                NavigationJobTests.MouseDown(toolBar, o.Left + 2, o.Top + 2);
                NavigationJobTests.MouseUp(toolBar, o.Left + 3, o.Top + 3);
                NavigationJobTests.MouseDown(toolBar, o.Left + 2, o.Top + 2);
                NavigationJobTests.MouseUp(toolBar, o.Right + 50, o.Top + 3);
                Rectangle s2 = ItemBounds(toolBar, save);
                NavigationJobTests.MouseDown(toolBar, s2.Left + 2, s2.Top + 2);
                NavigationJobTests.MouseUp(toolBar, s2.Left + 3, s2.Top + 3);

                Assert.Equal(1, opens);
                Assert.Equal(0, saves);
            }
        }

        [Fact]
        public void ToolBarLeavesOutTheItemsThatDoNotFitAndThoseAfterThemUnlessReorderingIsAllowed()
        {
            using (var form = new Form { ClientSize = new Size(400, 100) })
            {
                // Dock None lets the Width set here take effect. 400 px fits all three items.
                var toolBar = new XPToolBar { Dock = DockStyle.None, Width = 400 };
                var wide = new BarItem(new string('W', 15));
                var small = new BarItem("S");
                toolBar.Items.Add(new BarItem("A"));
                toolBar.Items.Add(wide);
                toolBar.Items.Add(small);
                form.Controls.Add(toolBar);
                form.Show();
                Assert.Empty(toolBar.HiddenItems);

                // needed is the wide item's right edge. At needed - 5 the wide item no longer
                // fits, and the small item after it is hidden too.
                int needed = ItemBounds(toolBar, wide).Right;
                toolBar.Width = needed - 5;
                Assert.Equal(new[] { wide, small }, toolBar.HiddenItems);

                toolBar.Bar.AllowItemsReorderOnShrunk = true;
                // With reordering allowed, at needed - 4 the wide item still does not fit, but
                // only it is hidden. The small item is shown in its place.
                toolBar.Width = needed - 4;
                Assert.Equal(new[] { wide }, toolBar.HiddenItems);
            }
        }

        [Fact]
        public void ComboBoxItemChoosesFromItsListAndSubMenusOpenBesideTheirParent()
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                var toolBar = new XPToolBar();
                var zoom = new ComboBoxBarItem("Zoom");
                zoom.ChoiceList.AddRange(new[] { "50%", "100%" });
                int clicks = 0;
                zoom.Click += (s, e) => clicks++;
                var file = new ParentBarItem("File");
                var recent = new ParentBarItem("Recent");
                recent.Items.Add(new BarItem("a.txt"));
                file.Items.Add(recent);
                toolBar.Items.Add(file);
                toolBar.Items.Add(zoom);
                form.Controls.Add(toolBar);
                form.Show();

                Rectangle z = ItemBounds(toolBar, zoom);
                // The press is 5 px left of the item's right edge, on its drop-down part, and it
                // opens the choice list as a popup.
                NavigationJobTests.MouseDown(toolBar, z.Right - 5, z.Top + z.Height / 2);
                PopupHost list = NavigationJobTests.OpenPopups();
                var box = (ListBox)list.Controls[0].Controls[0];
                Assert.Equal(2, box.Items.Count);
                box.SelectedIndex = 1;
                // OnClick is protected and is called through reflection after index 1 is selected.
                // It sets the item's text to "100%", raises the item's Click once and closes the
                // list.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { System.EventArgs.Empty });
                Assert.Equal("100%", zoom.TextBoxValue);
                Assert.Equal(1, clicks);
                Assert.False(list.Visible);

                toolBar.ShowMenu(file);
                PopupHost menu = NavigationJobTests.OpenPopups();
                Control panel = menu.Controls[0];
                int row = panel.Font.Height + 8;
                // Moving the pointer with no button pressed over the middle of the first row,
                // Recent, opens its sub-menu. DoEvents lets it show, and it is found as a visible
                // PopupHost other than the main menu.
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.None, 0, 20, 2 + row / 2, 0) });
                Application.DoEvents();
                PopupHost sub = Application.OpenForms.OfType<PopupHost>().FirstOrDefault(f => f.Visible && f != menu);
                Assert.NotNull(sub);
                // The sub-menu opens to the right of its parent, with at most 4 px of overlap.
                Assert.True(sub.Left >= menu.Right - 4);
                // Releasing over a.txt closes the sub-menu and the menu above it.
                NavigationJobTests.MouseUp(sub.Controls[0], 20, 2 + row / 2);
                Assert.False(menu.Visible || sub.Visible);
            }
        }
    
        [Fact]
        public void CommandBarFloatsWhenItsGripperIsDraggedAndDocksAgainOnADoubleClick()
        {
            using (var form = new Form { ClientSize = new Size(400, 200) })
            {
                // The controller puts the bar in a parent docked at the top of the form. The bar
                // is wider than its 100 px text box, and the box starts right of the bar's left
                // edge.
                var bar = new CommandBar { Text = "Format", AttachedControl = new TextBox { Width = 100 } };
                var controller = new CommandBarController { HostForm = form };
                controller.CommandBars.Add(bar);
                form.Show();
                Assert.Equal(DockStyle.Top, bar.Parent.Dock);
                Assert.True(bar.Width > 100 && bar.AttachedControl.Left > 0);

                // The display's pointer pressed on the gripper and moved past ten pixels.
                Point gripper = bar.PointToScreen(new Point(3, 5));
                UserInput.MoveTo(gripper, 1);
                UserInput.Button(1, true);
                // A move of 37 px right and 25 px down, with the button held, undocks the bar into
                // its own visible form.
                UserInput.MoveTo(new Point(gripper.X + 37, gripper.Y + 25), 1);
                Assert.Equal(CommandBarDockState.Float, bar.DockState);
                Assert.NotSame(form, bar.FindForm());
                Assert.True(bar.FindForm().Visible);
                // It follows the mouse until the button is released.
                Point floated = bar.FindForm().Location;
                // The further move of (50, 20), from (37, 25) to (87, 45), moves the floating form
                // by exactly (50, 20).
                UserInput.MoveTo(new Point(gripper.X + 87, gripper.Y + 45), 2);
                Assert.Equal(new Point(floated.X + 50, floated.Y + 20), bar.FindForm().Location);
                UserInput.Button(1, false);

                // OnMouseDoubleClick is protected and is called through reflection with a
                // two-click left event. The bar docks at the top again, back inside the form.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 5, 0) });
                Assert.Equal(CommandBarDockState.Top, bar.DockState);
                Assert.Same(form, bar.FindForm());
            }
        }
    }
}
