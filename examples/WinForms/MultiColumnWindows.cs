using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace WinFormsExample
{
    /// <summary>
    /// The multi-column tools' windows of the example.
    /// </summary>
    public partial class MainForm
    {
        private void AddMultiColumnButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("MultiColumnTreeView", () => new MultiColumnTreeWindow()));
        }
    }

    /// <summary>
    /// A multi-column tree bound to a table of folders and files: each row names its parent folder,
    /// the columns show the name, type and size, a check box marks the files kept.
    /// </summary>
    public class MultiColumnTreeWindow : Form
    {
        public MultiColumnTreeWindow()
        {
            Text = "MultiColumnTreeView";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 300);
            Table = new DataTable("Files");
            Table.Columns.Add("Id", typeof(int));
            Table.Columns.Add("ParentId", typeof(int));
            Table.Columns.Add("Name", typeof(string));
            Table.Columns.Add("Type", typeof(string));
            Table.Columns.Add("Size", typeof(string));
            Table.Columns.Add("Keep", typeof(bool));
            Table.Rows.Add(1, 0, "Documents", "Folder", "", false);
            Table.Rows.Add(2, 1, "Report.docx", "Document", "24 KB", true);
            Table.Rows.Add(3, 1, "Budget.xlsx", "Workbook", "12 KB", false);
            Table.Rows.Add(4, 0, "Pictures", "Folder", "", false);
            Table.Rows.Add(5, 4, "Holiday.png", "Image", "2 MB", false);
            Table.Rows.Add(6, 0, "Notes.txt", "Text", "1 KB", true);

            Tree = new MultiColumnTreeView { Dock = DockStyle.Fill, Style = VisualStyle.Office2016White, ShowCheckBox = true };
            Tree.DisplayMember = "Name";
            Tree.ParentMember = "ParentId";
            Tree.ChildMember = "Id";
            Tree.SelfRelationRootValue = "0";
            Tree.CheckedMember = "Keep";
            Tree.DataSource = Table;
            Tree.Columns[0].Width = 180;
            Controls.Add(Tree);
        }

        public DataTable Table { get; private set; }

        public MultiColumnTreeView Tree { get; private set; }
    }
}
