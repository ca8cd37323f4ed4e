using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The navigation tools' windows of the example: a tree, tab controls and XP menus.
    /// </summary>
    public partial class MainForm
    {
        private void AddNavigationButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("TreeViewAdv", () => new TreeWindow()));
        }
    }

    /// <summary>
    /// A TreeViewAdv of folders: a click on a node's arrow, a double click or the arrow keys show
    /// and hide its children.
    /// </summary>
    public class TreeWindow : Form
    {
        public TreeWindow()
        {
            Text = "TreeViewAdv";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 300);
            Tree = new TreeViewAdv { Dock = DockStyle.Fill, Style = VisualStyle.Office2016White };
            Tree.Nodes.Add(new TreeNodeAdv("Documents", new[]
            {
                new TreeNodeAdv("Reports", new[] { new TreeNodeAdv("2023.docx"), new TreeNodeAdv("2024.docx") }),
                new TreeNodeAdv("Letters", new[] { new TreeNodeAdv("Welcome.docx") })
            }));
            Tree.Nodes.Add(new TreeNodeAdv("Pictures", new[] { new TreeNodeAdv("Holiday.png"), new TreeNodeAdv("Logo.png") }));
            Tree.Nodes.Add(new TreeNodeAdv("Music"));
            Tree.Nodes[0].Expanded = true;
            Controls.Add(Tree);
        }

        public TreeViewAdv Tree { get; private set; }
    }
}
