using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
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

                NavigationJobTests.KeyDown(tree, Keys.Right);
                Assert.True(tree.Nodes[0].Expanded);
                NavigationJobTests.KeyDown(tree, Keys.Right);
                Assert.Equal("A1", tree.SelectedNode.Text);
                NavigationJobTests.KeyDown(tree, Keys.Down);
                Assert.Equal("A2", tree.SelectedNode.Text);
                NavigationJobTests.KeyDown(tree, Keys.Down);
                Assert.Equal("B", tree.SelectedNode.Text);
                NavigationJobTests.KeyDown(tree, Keys.Up);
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
                tree.SelectedNode = a1a;
                Assert.True(tree.Nodes[0].Expanded && tree.Nodes[0].Nodes[0].Expanded);
                Assert.Equal(new[] { "A", "A1", "A1a", "A2", "B" }, NavigationJobTests.ShownNodes(tree));

                tree.Nodes[0].Expanded = false;
                Assert.Same(tree.Nodes[0], tree.SelectedNode);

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
                tree.Nodes[1].Nodes.Add(a2);
                Assert.Single(tree.Nodes[0].Nodes);
                Assert.Same(tree.Nodes[1], a2.Parent);
                Assert.Null(tree.Nodes[1].Parent);
                Assert.Equal(2, a2.Level);

                tree.Nodes[1].Enabled = false;
                Rectangle b = tree.Nodes[1].Bounds;
                NavigationJobTests.MouseDown(tree, b.Left + 2, b.Top + 2);
                Assert.Null(tree.SelectedNode);
            }
        }
    }
}
