/*
 * Drives a TreeViewAdv, an XP tool bar menu and a context PopupMenu the way a program uses them.
 * The internal helpers are shared with NavigationRulesTests. MouseDown, MouseUp and KeyDown build
 * event args and pass them, with the name of a protected handler, to TabBarTests.Raise. OpenPopups
 * returns the visible PopupHost form that holds an open menu. ShownNodes lists visible node texts
 * by hit-testing row by row. The context-menu test uses UserInput to send input through the
 * display instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using WinFormsExample;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The navigation tools' jobs of the example (tree, tab controls, XP menus), through the
    /// controls as a program uses them.
    /// </summary>
    [Collection("Windows")]
    public class NavigationJobTests
    {
        [Fact]
        public void TreeViewAdvShowsNodesAndExpandsOneByAClickOnItsArrow()
        {
            using (var form = new Form { ClientSize = new Size(300, 300) })
            {
                var tree = new TreeViewAdv { Dock = DockStyle.Fill };
                tree.Nodes.Add(new TreeNodeAdv("Documents", new[] { new TreeNodeAdv("Reports") }));
                tree.Nodes.Add(new TreeNodeAdv("Pictures", new[] { new TreeNodeAdv("Holiday.png"), new TreeNodeAdv("Logo.png") }));
                form.Controls.Add(tree);
                form.Show();
                // While both nodes are collapsed, only the two top-level nodes are shown.
                Assert.Equal(new[] { "Documents", "Pictures" }, ShownNodes(tree));

                Rectangle text = tree.Nodes[1].Bounds;
                // This tree has no check boxes, so 10 px left of the text lands on the expand
                // arrow. A single MouseDown is enough to expand the node.
                MouseDown(tree, text.Left - 10, text.Top + text.Height / 2);

                Assert.True(tree.Nodes[1].Expanded);
                Assert.Equal(new[] { "Documents", "Pictures", "Holiday.png", "Logo.png" }, ShownNodes(tree));
            }
        }

        [Fact]
        public void XPMenuShowsTheItemsOfAParentItemAndClicksTheOneChosen()
        {
            string clicked = null;
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                var toolBar = new XPToolBar();
                var file = new ParentBarItem("File");
                foreach (string text in new[] { "New", "Open", "Save" })
                {
                    var item = new BarItem(text);
                    // The foreach variable is fresh on each pass, so each item's handler records
                    // its own text.
                    item.Click += (s, e) => clicked = text;
                    file.Items.Add(item);
                }
                toolBar.Items.Add(file);
                form.Controls.Add(toolBar);
                form.Show();

                toolBar.ShowMenu(file);
                PopupHost menu = OpenPopups();
                Assert.NotNull(menu);
                Control panel = menu.Controls[0];
                // Each menu row is the font height plus 8 px, and the panel has a 2 px edge at the
                // top and the bottom. With a 13 px font: row = 21, and the height is 2 + 63 + 2 =
                // 67.
                int row = panel.Font.Height + 8;
                Assert.Equal(2 + 3 * row + 2, panel.Height);

                // y = 2 + 2·row + row/2 is the middle of the third row, Save. Releasing there
                // clicks Save and closes the menu.
                MouseUp(panel, 20, 2 + 2 * row + row / 2);
                Assert.Equal("Save", clicked);
                Assert.False(menu.Visible);
            }
        }

        [Fact]
        public void AContextMenuClosesOnEscapeAndOnAClickBesideIt()
        {
            // A manual position puts the form at a fixed place on the screen, so the screen points
            // taken from PointToScreen land on the page.
            using (var form = new Form { ClientSize = new Size(400, 300), StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
            {
                var page = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                var items = new ParentBarItem("Page");
                items.Items.AddRange(new[] { new BarItem("Cut"), new BarItem("Copy") });
                var menu = new PopupMenu { ParentBarItem = items };
                // The menu opens only on a right-button release, at the release point in page
                // coordinates.
                page.MouseUp += (s, e) =>
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        menu.Show(page, e.Location);
                    }
                };
                form.Show();
                // DoEvents lets the form finish showing before its screen position is read.
                Application.DoEvents();
                Point at = page.PointToScreen(new Point(60, 50));

                // The display's own keys and pointer: a right click opens the menu, Escape closes it.
                UserInput.Click(at, 3);
                Assert.True(menu.IsShowing);
                UserInput.Key(0xff1b);
                Assert.False(menu.IsShowing);

                // A left click on the page beside the menu closes it too.
                UserInput.Click(at, 3);
                Assert.True(menu.IsShowing);
                // This click lands on the page, 250 px right of and 150 px below where the menu
                // opened. In page coordinates that is (310, 200), still inside the 400 × 300
                // client area.
                UserInput.Click(new Point(at.X + 250, at.Y + 150), 1);
                Assert.False(menu.IsShowing);
                // The PopupMenu is not in the form's Controls, so disposing the form would not
                // reach it.
                menu.Dispose();
            }
        }

        /// <summary>
        /// Pumps messages first so a menu that was just asked for is on screen. Then it returns the
        /// first visible PopupHost among the open forms, or null when there is none.
        /// </summary>
        internal static PopupHost OpenPopups()
        {
            Application.DoEvents();
            foreach (Form f in Application.OpenForms)
            {
                if (f is PopupHost && f.Visible)
                {
                    return (PopupHost)f;
                }
            }
            return null;
        }

        internal static void MouseUp(Control control, int x, int y)
        {
            TabBarTests.Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        internal static string[] ShownNodes(TreeViewAdv tree)
        {
            var texts = new System.Collections.Generic.List<string>();
            // Hit-tests at x = 1, one ItemHeight further down on each step, starting at y = 1. It
            // stops at the first row with no node, so it gives the shown nodes from top to bottom.
            for (int y = 1; y < tree.ClientSize.Height; y += tree.ItemHeight)
            {
                TreeNodeAdv node = tree.GetNodeAtPoint(1, y);
                if (node == null)
                {
                    break;
                }
                texts.Add(node.Text);
            }
            return texts.ToArray();
        }

        internal static void MouseDown(Control control, int x, int y)
        {
            TabBarTests.Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        internal static void KeyDown(Control control, Keys key)
        {
            TabBarTests.Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }
    }
}
