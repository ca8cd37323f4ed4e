using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace WinFormsExample
{
    /// <summary>
    /// The multi-column tools' part of the run without a user.
    /// </summary>
    public partial class CheckScript
    {
        private void RunMultiColumn()
        {
            RunMultiColumnTree();
            RunMultiColumnCombo();
        }

        /// <summary>
        /// The combo box of countries: dropped down it lists the table's columns and rows, a click
        /// on the third row picks Italy, typing Spain selects its row.
        /// </summary>
        private void RunMultiColumnCombo()
        {
            var window = Open(new MultiColumnComboWindow());
            MultiColumnComboBox combo = window.Combo;
            combo.ShowDropDown();
            Application.DoEvents();
            ListView list = combo.ListControl;
            string columns = string.Join(", ", list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            int rows = list.Items.Count;
            bool dropped = combo.DroppedDown;
            Save(combo.PopupControl, "MultiColumnComboBox_DropDown");
            Rectangle italy = list.Items[2].Bounds;
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, italy.X + 5, italy.Y + italy.Height / 2, 0) });
            Application.DoEvents();
            string picked = combo.Text + ", " + window.Code.Text + ", closed: " + !combo.DroppedDown;
            combo.Text = "Spain";
            string typed = window.Code.Text;
            Report("multi-column combo box", "dropped down: " + dropped + ", columns " + columns + ", " + rows + " rows; clicked the third: " + picked + "; typed Spain: " + typed);
            Save(window, "MultiColumnComboBox");
            if (!dropped || columns != "Code, Country, Capital" || rows != 4 || picked != "Italy, Code: IT, closed: True" || typed != "Code: ES")
            {
                failures++;
            }
            window.Close();
        }

        /// <summary>
        /// The tree bound to its table: the columns come from the table, a click on the arrow of
        /// "Documents" loads its files, a click on a check box is written to the row, a changed row
        /// shows in its node and a click on a header selects its column.
        /// </summary>
        private void RunMultiColumnTree()
        {
            var window = Open(new MultiColumnTreeWindow());
            MultiColumnTreeView tree = window.Tree;
            string columns = string.Join(", ", tree.Columns.Cast<TreeColumnAdv>().Select(c => c.Text));
            string before = string.Join(", ", tree.Nodes.Cast<TreeNodeAdv>().Select(n => n.Text));

            // Each node's check box takes the 16 pixels before its text; the arrow is left of it.
            const int checkBox = 16;
            TreeNodeAdv documents = tree.Nodes[0];
            Rectangle text = documents.Bounds;
            Click(tree, text.Left - checkBox - 10, text.Top + text.Height / 2);
            Application.DoEvents();
            string files = string.Join(", ", documents.Nodes.Cast<TreeNodeAdv>().Select(n => n.Text + " (" + tree.GetCellText(n, 1) + ", " + tree.GetCellText(n, 2) + ")"));

            TreeNodeAdv budget = documents.Nodes.Count > 1 ? documents.Nodes[1] : null;
            bool kept = false;
            if (budget != null)
            {
                Rectangle budgetText = budget.Bounds;
                Click(tree, budgetText.Left - checkBox + 4, budgetText.Top + budgetText.Height / 2);
                kept = (bool)window.Table.Rows[2]["Keep"];
            }

            window.Table.Rows[3]["Name"] = "Photos";
            string renamed = tree.Nodes[1].Text;

            int selected = -1;
            tree.SelectedColumnChanged += (sender, e) => selected = e.ColumnIndex;
            Click(tree, tree.Columns[0].Width + 10, 4);

            Report("multi-column tree", "columns " + columns + "; top nodes " + before + "; Documents expanded to " + files +
                "; Budget.xlsx checked, its row kept: " + kept + "; Pictures renamed in the table, node shows " + renamed +
                "; header click selected column " + selected);
            Save(window, "MultiColumnTreeView");
            if (columns != "Name, Type, Size, Keep" || before != "Documents, Pictures, Notes.txt" || !files.Contains("Budget.xlsx (Workbook, 12 KB)") ||
                !kept || renamed != "Photos" || selected != 1)
            {
                failures++;
            }
            window.Close();
        }
    }
}
