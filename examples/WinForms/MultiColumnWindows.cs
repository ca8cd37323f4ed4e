/*
 * Opens two example windows whose controls are bound to DataTables built in their constructors.
 * MultiColumnTreeWindow turns a flat table into a tree by linking each row's ParentId to another
 * row's Id, and binds a boolean column to the node check boxes. MultiColumnComboWindow binds a
 * table of countries to a combo box and echoes the picked row's code in a label. The partial
 * MainForm adds one launch button per window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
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
            buttons.Controls.Add(ToolButton("MultiColumnComboBox", () => new MultiColumnComboWindow()));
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
            // Keep drives the check boxes through CheckedMember, so Report.docx and Notes.txt
            // start checked.
            Table.Columns.Add("Keep", typeof(bool));
            // ParentId 0 matches no Id and equals SelfRelationRootValue, so Documents, Pictures
            // and Notes.txt are roots; rows 2 and 3 sit under Documents and row 5 under Pictures.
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
            // The root value is given as the string "0" while ParentId holds ints.
            Tree.SelfRelationRootValue = "0";
            Tree.CheckedMember = "Keep";
            Tree.DataSource = Table;
            // Only the first column's width is set; the others keep their defaults.
            Tree.Columns[0].Width = 180;
            Controls.Add(Tree);
        }

        public DataTable Table { get; private set; }

        public MultiColumnTreeView Tree { get; private set; }
    }

    /// <summary>
    /// A multi-column combo box of countries: its drop-down lists code, country and capital; the
    /// country picked shows in the box and its code below.
    /// </summary>
    public class MultiColumnComboWindow : Form
    {
        public MultiColumnComboWindow()
        {
            Text = "MultiColumnComboBox";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 240);
            var countries = new DataTable("Countries");
            countries.Columns.Add("Code", typeof(string));
            countries.Columns.Add("Country", typeof(string));
            countries.Columns.Add("Capital", typeof(string));
            countries.Rows.Add("FR", "France", "Paris");
            countries.Rows.Add("DE", "Germany", "Berlin");
            countries.Rows.Add("IT", "Italy", "Rome");
            countries.Rows.Add("ES", "Spain", "Madrid");
            // DisplayMember puts the country name in the box and ValueMember makes SelectedValue
            // the code; DataSource comes last in the initializer, after both member names.
            Combo = new MultiColumnComboBox { Location = new Point(16, 16), Width = 200, DisplayMember = "Country", ValueMember = "Code", DataSource = countries };
            Code = new Label { Location = new Point(16, 56), AutoSize = true, Text = "Code: none" };
            // Picking Italy shows Code: IT; while SelectedValue is null the label falls back to
            // none, as at the start.
            Combo.SelectedIndexChanged += (sender, e) => Code.Text = "Code: " + (Combo.SelectedValue ?? "none");
            Controls.Add(Combo);
            Controls.Add(Code);
        }

        public MultiColumnComboBox Combo { get; private set; }

        public Label Code { get; private set; }
    }
}
