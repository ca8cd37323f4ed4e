/*
 * Builds and maintains a TreeViewAdv from a DataView over a self-referencing DataTable, where a
 * row's ParentMember value links it to the row whose ChildMember value matches. SetSourceList adds
 * the rows whose ParentMember text equals SelfRelationRootValue as root nodes. Children are loaded
 * lazily: GetChildSource first stores a DataView of a node's child rows on the node, and
 * AddChildNodes later turns those rows into nodes. Each node keeps its DataRow in Data. That lets
 * the two update methods copy Text, Value and Checked between node and row in either direction,
 * and lets FindNodeFromDataRow locate a node by its row.
 */
using System.Data;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class DataTableSelfRelationalCollectionView : DataSourceCollectionViewBase
    {
        #region Constructor

        /// <summary>
        /// Leaves TreeView unassigned, so it must be set before SetSourceList or any other method
        /// here that reads the tree's member names is called.
        /// </summary>
        public DataTableSelfRelationalCollectionView() : base() { }

        public DataTableSelfRelationalCollectionView(TreeViewAdv treeViewAdv, object source) : base()
        {
            // TreeView is assigned before SetSourceList because that method reads ParentMember,
            // SelfRelationRootValue and the other member names from it.
            TreeView = treeViewAdv;
            SetSourceList(source);
        }

        #endregion

        #region Internal Methods

        internal override void SetSourceList(object source)
        {
            if (source != null)
            {
                // Layout is suspended while all root nodes are added and resumed afterwards. A
                // null source adds no nodes and touches no layout.
                TreeView.SuspendLayout();
                System.Data.DataTable table = (source as System.Data.DataView).Table;
                // Every row of the underlying table is scanned, not only the rows visible through
                // the view's filter; a deleted row, whose values can no longer be read, is skipped.
                foreach (DataRow row in table.Rows)
                {
                    //Checked the condition whether the row is having the parent node and has the self relation root value.
                    if (row.RowState != DataRowState.Deleted && row.Table.Columns.Contains(TreeView.ParentMember) && row[TreeView.ParentMember].ToString() == TreeView.SelfRelationRootValue)
                    {
                        //root nodes were added in this loop
                        AddChildNodesToParent(row, TreeView.Root);
                    }
                }
                TreeView.ResumeLayout();
            }
        }

        internal void GetChildSource(TreeNodeAdv parentNode, object source)
        {
            var dataRow = parentNode.Data as DataRow;
            if (dataRow == null)
                return;
            // Child rows are those whose ParentMember column matches this row's ChildMember value,
            // compared as text; rows are looked up in the given source view.
            var dataView = PopulateDataViewWithMatches(dataRow[TreeView.ChildMember].ToString(), source as DataView, TreeView.ParentMember, true);
            // With no matching rows, the node is left without a child source, so a later
            // AddChildNodes call adds nothing for it.
            if (dataView.Count > 0)
            {
                // Both fields are set because AddChildNodes tests the type of ChildDataSource but
                // enumerates childDataView. GetChildSource therefore has to run for a node before
                // AddChildNodes.
                parentNode.ChildDataSource = dataView;
                parentNode.childDataView = dataView;
                parentNode.plusMinus.Visible = true;
            }
            else
            {
                if (parentNode.ChildDataSource != null)
                    parentNode.ChildDataSource = null;                
            }
        }

        internal override void AddChildNodes(TreeNodeAdv parentNode)
        {
            TreeView.SuspendLayout();
            // Existing nodes are cleared only while ChildNodeAdded is false; if it is true, the
            // rows below are appended to the nodes already present.
            if (!parentNode.ChildNodeAdded && parentNode.Nodes.Count > 0)
                parentNode.Nodes.Clear();
            if (parentNode.ChildDataSource is DataView)
            {
                foreach (DataRowView dataView in parentNode.childDataView)
                {
                    AddChildNodesToParent(dataView.Row, parentNode);
                }
            }
            TreeView.ResumeLayout();
        }

        internal void AddChildNodesToParent(DataRow dataRow, TreeNodeAdv parentNode)
        {
            var childNode = new TreeNodeAdv();
            if (dataRow.Table.Columns.Contains(TreeView.DisplayMember))
            {
                childNode.Text = dataRow[TreeView.DisplayMember].ToString();
            }
            // Checked is copied only when the stored value is a bool; DBNull or any other type
            // leaves Checked at its default unless the parent rule below applies.
            if (dataRow.Table.Columns.Contains(TreeView.CheckedMember) && dataRow[TreeView.CheckedMember].GetType() == typeof(bool))
            {
                childNode.Checked = (bool)dataRow[TreeView.CheckedMember];
            }
            if (dataRow.Table.Columns.Contains(TreeView.ValueMember))
            {
                childNode.Value = dataRow[TreeView.ValueMember].ToString();
            }
            // A checked parent forces the child checked when InteractiveCheckBoxes is on,
            // overriding whatever the row held.
            if (parentNode.Checked && TreeView.InteractiveCheckBoxes)
                childNode.Checked = true;
            childNode.Data = dataRow;
            parentNode.Nodes.Add(childNode);
        }

        internal void UpdateDataSourceBasedOnNode(TreeNodeAdv node, DataRow dataRow)
        {
            if (dataRow != null && TreeView.View is DataTableSelfRelationalCollectionView)
            {
                // The else-if chain writes at most one column per call. For example, if both Text
                // and Value differ from the row, only the DisplayMember column is updated, and
                // Value is written on a later call.
                if (dataRow.Table.Columns.Contains(TreeView.DisplayMember) && node.Text != dataRow[TreeView.DisplayMember].ToString())
                    dataRow[TreeView.DisplayMember] = node.Text;
                else if (dataRow.Table.Columns.Contains(TreeView.ValueMember) && node.Value != dataRow[TreeView.ValueMember].ToString())
                        dataRow[TreeView.ValueMember] = node.Value;
                else if (dataRow.Table.Columns.Contains(TreeView.CheckedMember) && dataRow[TreeView.CheckedMember].GetType() == typeof(bool) && node.Checked != (bool)dataRow[TreeView.CheckedMember])
                        dataRow[TreeView.CheckedMember] = node.Checked;
                node.Data = dataRow;
            }
        }

        internal void UpdateDataSourceMemberValue(TreeViewAdv TreeView, TreeNodeAdv node)
        {
            // The isDataChanged flag makes this a one-time copy per node. It is set even when the
            // node has no DataRow, so later calls do nothing. As with the reverse update, only the
            // first differing field is copied.
            if (!node.isDataChanged)
            {
                var dataRow = node.Data as DataRow;
                if (dataRow != null && TreeView.View is DataTableSelfRelationalCollectionView)
                {
                    if (dataRow.Table.Columns.Contains(TreeView.DisplayMember) && node.Text != dataRow[TreeView.DisplayMember].ToString())
                        node.Text = dataRow[TreeView.DisplayMember].ToString();
                    else if (dataRow.Table.Columns.Contains(TreeView.ValueMember) && node.Value != dataRow[TreeView.ValueMember].ToString())
                            node.Value = dataRow[TreeView.ValueMember].ToString();
                    else if (dataRow.Table.Columns.Contains(TreeView.CheckedMember) && dataRow[TreeView.CheckedMember].GetType() == typeof(bool) && node.Checked != (bool)dataRow[TreeView.CheckedMember])
                            node.Checked = (bool)(node.Data as DataRow)[TreeView.CheckedMember];
                }
                node.isDataChanged = true;
            }
        }

        /// <summary>
        /// Depth-first search that compares every node's DataRow to dataRow with Equals, checking a
        /// node before its descendants. The shared ref flag stops every level of the recursion once
        /// a match is stored in matchedNode, and matchedNode is left unchanged when nothing
        /// matches.
        /// </summary>
        internal void FindNodeFromDataRow(TreeNodeAdvCollection Nodes, DataRow dataRow, ref bool isfounded, ref TreeNodeAdv matchedNode)
        {
            if (isfounded)
                return;
            foreach (TreeNodeAdv childNode in Nodes)
            {
                if (isfounded)
                    return;
                var childDatarow = childNode.Data as DataRow;
                if (childNode.Nodes.Count > 0)
                {
                    if (childDatarow.Equals(dataRow))
                    {
                        matchedNode = childNode;
                        isfounded = true;
                        return;
                    }
                    else
                    {
                        FindNodeFromDataRow(childNode.Nodes, dataRow, ref isfounded, ref matchedNode);
                        if (isfounded)
                            return;
                    }
                }
                else
                {
                    if (childDatarow.Equals(dataRow))
                    {
                        matchedNode = childNode;
                        isfounded = true;
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
