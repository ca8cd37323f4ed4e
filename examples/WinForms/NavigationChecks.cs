using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The navigation tools' part of the run without a user.
    /// </summary>
    public partial class CheckScript
    {
        private void RunNavigation()
        {
            RunTree();
        }

        private void RunTree()
        {
            var window = Open(new TreeWindow());
            var tree = window.Tree;
            string before = ShownNodes(tree);
            // A click on the arrow of "Pictures" expands it.
            TreeNodeAdv pictures = tree.Nodes[1];
            Rectangle text = pictures.Bounds;
            Click(tree, text.Left - 10, text.Top + text.Height / 2);
            Application.DoEvents();
            string after = ShownNodes(tree);
            Report("tree", "shown " + before + "; after a click on the arrow of Pictures: " + after);
            Save(window, "TreeViewAdv");
            if (!pictures.Expanded || !after.Contains("Holiday.png") || before.Contains("Holiday.png") || !before.Contains("Letters"))
            {
                failures++;
            }
            window.Close();
        }

        /// <summary>
        /// The texts of the nodes whose rows show, in order.
        /// </summary>
        private static string ShownNodes(TreeViewAdv tree)
        {
            var texts = new List<string>();
            for (int y = 1; y < tree.ClientSize.Height; y += tree.ItemHeight)
            {
                TreeNodeAdv node = tree.GetNodeAtPoint(1, y);
                if (node == null)
                {
                    break;
                }
                texts.Add(node.Text);
            }
            return string.Join(", ", texts);
        }

        /// <summary>
        /// A click of the left button at the point of the control: its MouseDown handlers run as
        /// for a real click.
        /// </summary>
        private static void Click(Control control, int x, int y)
        {
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }
    }
}
