/*
 * Binds the multi-column tree and the plain tree view to a self-related table, to two related
 * tables and to lists of objects, then checks the nodes that result. Each test builds its own
 * form, adds the tree, shows the form and only then sets DataSource. Children are read after
 * setting Expanded or after a simulated click. Files supplies the self-related rows. Bind names
 * the display, parent, child and checked columns. Texts turns a level of nodes into an array of
 * strings, so a whole level is checked with one assertion.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The multi-column tree bound to data, and the rules of the bound tree: which rows become
    /// the children of a node, how checked states and row changes travel between rows and nodes.
    /// </summary>
    [Collection("Windows")]
    public class MultiColumnTreeTests
    {
        /// <summary>
        /// Each row's ParentId holds the Id of its parent row, or an empty string for a top-level
        /// row. Four of the five top-level rows have exactly one child. "empty" has none.
        /// </summary>
        private static DataTable Files()
        {
            var table = new DataTable("Files");
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("ParentId", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Size", typeof(string));
            table.Columns.Add("Keep", typeof(bool));
            // Rows with an empty ParentId become the root nodes, in row order: Documents,
            // Pictures, O'Brien, Other, Empty.
            table.Rows.Add("docs", "", "Documents", "", false);
            table.Rows.Add("r1", "docs", "Report.docx", "24 KB", false);
            // "pics*" and "picsX" differ only in their last character, so an asterisk read as a
            // wildcard would also match the child of picsX.
            table.Rows.Add("pics*", "", "Pictures", "", false);
            table.Rows.Add("p1", "pics*", "Holiday.png", "2 MB", false);
            table.Rows.Add("o'b", "", "O'Brien", "", false);
            // This is the only row that starts with Keep set to true, so the node for Notes.txt
            // loads checked.
            table.Rows.Add("n1", "o'b", "Notes.txt", "1 KB", true);
            table.Rows.Add("picsX", "", "Other", "", false);
            table.Rows.Add("x1", "picsX", "Draft.txt", "", false);
            table.Rows.Add("empty", "", "Empty", "", false);
            return table;
        }

        /// <summary>
        /// The columns used for keys and for the check box are named here. The tree turns the
        /// remaining columns into its own columns, as the first test asserts.
        /// </summary>
        private static MultiColumnTreeView Bind(Form form, DataTable table)
        {
            // ShowCheckBox puts a 16-pixel check box to the left of each node's text. The click
            // offsets in the first test are measured from it.
            var tree = new MultiColumnTreeView { Dock = DockStyle.Fill, ShowCheckBox = true };
            tree.DisplayMember = "Name";
            tree.ParentMember = "ParentId";
            tree.ChildMember = "Id";
            tree.CheckedMember = "Keep";
            form.ClientSize = new Size(400, 300);
            form.Controls.Add(tree);
            // All tests keep this order: add the tree to the form, show the form, then set
            // DataSource.
            form.Show();
            tree.DataSource = table;
            return tree;
        }

        /// <summary>
        /// Keeps the order of the collection, so a level of nodes compares with one array.
        /// </summary>
        private static string[] Texts(TreeNodeAdvCollection nodes)
        {
            return nodes.Cast<TreeNodeAdv>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void BoundTreeShowsTheTableInColumnsLoadsChildrenOnAClickOnTheArrowAndKeepsAClickedCheck()
        {
            using (var form = new Form())
            {
                DataTable table = Files();
                MultiColumnTreeView tree = Bind(form, table);
                // The key columns Id and ParentId do not become tree columns. That leaves Name,
                // Size and Keep.
                Assert.Equal(new[] { "Name", "Size", "Keep" }, tree.Columns.Cast<TreeColumnAdv>().Select(c => c.Text).ToArray());
                Assert.Equal(new[] { "Documents", "Pictures", "O'Brien", "Other", "Empty" }, Texts(tree.Nodes));
                // Children are not made before a node expands, so the first root starts with no
                // child nodes.
                Assert.Empty(tree.Nodes[0].Nodes);

                Rectangle text = tree.Nodes[0].Bounds;
                // Bounds covers only the text. 16 pixels to its left is the check box, and a
                // further 10 pixels reaches the expand arrow, at the vertical middle of the row.
                // For example, text starting at x=60 puts the click at x=34.
                Mouse.Click(tree, new Point(text.Left - 16 - 10, text.Top + text.Height / 2));
                Assert.True(tree.Nodes[0].Expanded);
                TreeNodeAdv report = tree.Nodes[0].Nodes.Cast<TreeNodeAdv>().Single();
                Assert.Equal("Report.docx", report.Text);
                // Cell 1 is the Size column, so its text comes from the child row's Size field.
                Assert.Equal("24 KB", tree.GetCellText(report, 1));

                Rectangle reportText = report.Bounds;
                // This click lands 4 pixels into the check box. For example, text starting at x=80
                // puts the click at x=68.
                Mouse.Click(tree, new Point(reportText.Left - 16 + 4, reportText.Top + reportText.Height / 2));
                Assert.True(report.Checked);
                // Rows[1] is the Report.docx row. The check went back to its Keep column through
                // CheckedMember.
                Assert.True((bool)table.Rows[1]["Keep"]);
            }
        }

        [Fact]
        public void SelfRelationMatchesParentKeysLiterallyAndALeafHasNothingToExpand()
        {
            using (var form = new Form())
            {
                MultiColumnTreeView tree = Bind(form, Files());
                // "pics*" is no wildcard: only Holiday.png is its child, not picsX's Draft.txt.
                tree.Nodes[1].Expanded = true;
                Assert.Equal(new[] { "Holiday.png" }, Texts(tree.Nodes[1].Nodes));
                // A quote in the key is matched too.
                tree.Nodes[2].Expanded = true;
                Assert.Equal(new[] { "Notes.txt" }, Texts(tree.Nodes[2].Nodes));
                // This node is checked because its row's Keep value was true when it was bound.
                Assert.True(tree.Nodes[2].Nodes[0].Checked);
                // A row no other row names as parent gets no children.
                tree.Nodes[4].Expanded = true;
                Assert.Empty(tree.Nodes[4].Nodes);
            }
        }

        [Fact]
        public void RowChangesShowInTheNodesAndInteractiveChecksReachTheChildRows()
        {
            using (var form = new Form())
            {
                DataTable table = Files();
                // As a table filled from a database: a deleted row stays in it, marked deleted.
                table.AcceptChanges();
                MultiColumnTreeView tree = Bind(form, table);
                // With interactive check boxes, checking a parent also checks its children, as the
                // assertions below show.
                tree.InteractiveCheckBoxes = true;
                TreeNodeAdv documents = tree.Nodes[0];
                // The parent is expanded first so that the child node exists and can show the row
                // change.
                documents.Expanded = true;

                // The row is edited directly in the table, and the child node's text follows
                // without any rebinding.
                table.Rows[1]["Name"] = "Report 2024.docx";
                Assert.Equal("Report 2024.docx", documents.Nodes[0].Text);

                // The check is written to Keep on the Documents row. It then passes down to the
                // Report.docx node and its row.
                documents.Checked = true;
                Assert.True((bool)table.Rows[0]["Keep"]);
                Assert.True(documents.Nodes[0].Checked);
                Assert.True((bool)table.Rows[1]["Keep"]);

                // Rows[3] is Holiday.png, the only child of Pictures. After AcceptChanges, Delete
                // only marks the row as deleted and leaves it in the table, and the tree must skip
                // it.
                table.Rows[3].Delete();
                // A new row with an empty ParentId is added to the end of the roots.
                table.Rows.Add("new", "", "Music", "", false);
                Assert.Equal(new[] { "Documents", "Pictures", "O'Brien", "Other", "Empty", "Music" }, Texts(tree.Nodes));
                tree.Nodes[1].Expanded = true;
                Assert.Empty(tree.Nodes[1].Nodes);
            }
        }

        [Fact]
        public void NestedTablesGiveEachLevelTheRowsOfItsRelationWithTheParentsKey()
        {
            // Customers are the roots and their orders are the children. The Pens order names
            // customer 3, which has no row, so it appears under no node.
            var customers = new DataTable();
            customers.Columns.Add("CustomerId", typeof(int));
            customers.Columns.Add("Name", typeof(string));
            customers.Rows.Add(1, "Alfa");
            customers.Rows.Add(2, "Beta");
            var orders = new DataTable();
            orders.Columns.Add("CustomerId", typeof(int));
            orders.Columns.Add("Order", typeof(string));
            orders.Rows.Add(1, "Paper");
            orders.Rows.Add(1, "Ink");
            orders.Rows.Add(3, "Pens");
            using (var form = new Form())
            {
                var tree = new TreeViewAdv { Dock = DockStyle.Fill, DisplayMember = "Name", ParentMember = "CustomerId" };
                // The child nodes show the Order column of the related rows, as asserted below.
                tree.DataRelations.Add(new Syncfusion.Windows.Forms.Tools.DataRelation(orders, "CustomerId", "Order"));
                form.Controls.Add(tree);
                form.Show();
                tree.DataSource = customers;

                Assert.Equal(new[] { "Alfa", "Beta" }, Texts(tree.Nodes));
                tree.Nodes[0].Expanded = true;
                Assert.Equal(new[] { "Paper", "Ink" }, Texts(tree.Nodes[0].Nodes));
                tree.Nodes[1].Expanded = true;
                // Beta is customer 2, and no order names customer 2, so expanding it adds nothing.
                Assert.Empty(tree.Nodes[1].Nodes);
            }
        }

        public class Folder
        {
            public string Title { get; set; }

            /// <summary>
            /// Items is initialised, so a Folder made without items has an empty list rather than
            /// null.
            /// </summary>
            public List<Item> Items { get; set; } = new List<Item>();
        }

        public class Item
        {
            public string Caption { get; set; }
        }

        [Fact]
        public void ObjectListsGiveChildrenThroughTheMemberPathsAndAnAddedItemShows()
        {
            // A BindingList raises ListChanged, so the Add further down reaches the tree without
            // rebinding.
            var folders = new BindingList<Folder>
            {
                new Folder { Title = "Inbox", Items = { new Item { Caption = "Hello" }, new Item { Caption = "Invoice" } } }
            };
            using (var form = new Form())
            {
                // The backslash-separated segments pair up by level. Roots show Title and take
                // their children from Items. The children show Caption.
                var tree = new TreeViewAdv { Dock = DockStyle.Fill, ChildMember = "Folders\\Items", DisplayMember = "Title\\Caption" };
                form.Controls.Add(tree);
                form.Show();
                tree.DataSource = folders;

                Assert.Equal(new[] { "Inbox" }, Texts(tree.Nodes));
                tree.Nodes[0].Expanded = true;
                Assert.Equal(new[] { "Hello", "Invoice" }, Texts(tree.Nodes[0].Nodes));

                folders.Add(new Folder { Title = "Sent" });
                Assert.Equal(new[] { "Inbox", "Sent" }, Texts(tree.Nodes));
            }
        }

        public class Shelf
        {
            public string Title { get; set; }

            /// <summary>
            /// Children held in an array. The array stays null when it is not set.
            /// </summary>
            public Item[] Items { get; set; }
        }

        [Fact]
        public void AnEmptyPlainListBindsAndChildArraysShowTheirItems()
        {
            using (var form = new Form())
            {
                var tree = new TreeViewAdv { Dock = DockStyle.Fill, ChildMember = "Shelves\\Items", DisplayMember = "Title\\Caption" };
                form.Controls.Add(tree);
                form.Show();
                // An empty ArrayList binds and gives no nodes at all.
                tree.DataSource = new System.Collections.ArrayList();
                Assert.Empty(tree.Nodes);

                // Binding the same tree again replaces its nodes. Children held in an array expand
                // like children held in a list.
                tree.DataSource = new[] { new Shelf { Title = "Top", Items = new[] { new Item { Caption = "Atlas" } } } };
                tree.Nodes[0].Expanded = true;
                Assert.Equal(new[] { "Atlas" }, Texts(tree.Nodes[0].Nodes));
            }
        }

        public class Box
        {
            public string Title { get; set; }

            /// <summary>
            /// Children held in a HashSet, which is not a list.
            /// </summary>
            public HashSet<Item> Items { get; set; }
        }

        [Fact]
        public void ChildSetsThatAreNoListsShowNoExpandGlyph()
        {
            using (var form = new Form())
            {
                var tree = new TreeViewAdv { Dock = DockStyle.Fill, ChildMember = "Boxes\\Items", DisplayMember = "Title\\Caption" };
                form.Controls.Add(tree);
                form.Show();
                tree.DataSource = new[] { new Box { Title = "Set", Items = new HashSet<Item> { new Item { Caption = "Atlas" } } } };
                tree.Nodes[0].Expanded = true;
                // Even with one item inside, a HashSet of children gives the node no visible
                // expand glyph.
                Assert.False(tree.Nodes[0].PlusMinus.Visible);
            }
        }

        [Fact]
        public void AnItemWithNoDisplayValueBindsWithAnEmptyText()
        {
            using (var form = new Form())
            {
                var tree = new TreeViewAdv { Dock = DockStyle.Fill, ChildMember = "Shelves\\Items", DisplayMember = "Title\\Caption" };
                form.Controls.Add(tree);
                form.Show();
                // The first shelf has a null Title and gets an empty text. Its Items is also null,
                // but it is never expanded here.
                tree.DataSource = new[] { new Shelf(), new Shelf { Title = "Top" } };
                Assert.Equal(new[] { "", "Top" }, Texts(tree.Nodes));
            }
        }
    }
}
