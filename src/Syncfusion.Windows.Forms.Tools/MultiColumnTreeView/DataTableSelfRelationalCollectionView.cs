/*
 * Builds a tree from one DataTable whose rows point at each other: a row belongs under the row
 * whose ChildMember value equals its ParentMember value. SetSourceList may create columns, then
 * adds a node under Root for each row whose ParentMember text equals SelfRelationRootValue.
 * GetChildSource filters the source into a view of a node's child rows and stores it on the node,
 * and AddChildNodes later turns that view into nodes, so GetChildSource must run first for each
 * parent. Each node keeps its DataRow in Data, which the two Update methods use to sync text and
 * checked state and FindNodeFromDataRow uses to locate a row's node.
 */
#region Namespaces
using System;
using System.Data;
#endregion
namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    internal class DataTableSelfRelationalCollectionView : DataSourceCollectionViewBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableSelfRelationalCollectionView"/> class.
        /// </summary>
        public DataTableSelfRelationalCollectionView()
            : base()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableSelfRelationalCollectionView"/> class.        
        /// </summary>
        /// <param name="multiColumnTreeView">Instance of multi column tree view</param>
        /// <param name="source">source that bind to treeview</param>
        public DataTableSelfRelationalCollectionView(MultiColumnTreeView multiColumnTreeView, object source)
        {
            // TreeView must be set before SetSourceList, which reads its members throughout.
            TreeView = multiColumnTreeView;
            this.SetSourceList(source);            
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// When implemented in a derived class, set the bind the data source to treeview
        /// </summary>
        /// <param name="source"> Bind the data source to treeview</param>
        internal override void SetSourceList(object source)
        {
            if (source != null)
            {
                // Layout stays suspended while columns and root nodes are added, and each exit
                // path resumes it.
                this.TreeView.SuspendLayout();
                if (this.TreeView.AutoGenerateColumns)
                {
                    // The source is expected to be a DataView; columns come from its underlying
                    // table.
                    DataTable dataTable = (source as DataView).Table;                    
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        // The two relation columns are not shown. For a table with Id, ParentId
                        // and Name, where ChildMember is Id and ParentMember is ParentId, only a
                        // Name column is generated.
                        if (column.ColumnName != TreeView.ParentMember && column.ColumnName != TreeView.ChildMember)
                        {
                            TreeColumnAdv treeColumn = new TreeColumnAdv(column.ColumnName);
                            TreeView.Columns.Add(treeColumn);
                        }
                    }
                }
                else if (!TreeView.AutoGenerateColumns && !TreeView.HasColumns)
                {
                    // With no generated and no existing columns, no nodes are built.
                    this.TreeView.ResumeLayout();
                    return;
                }               
                // This walks every row of the underlying table, so any filter on the given
                // DataView is not applied to root selection.
                foreach (DataRow dataRow in (source as DataView).Table.Rows)
                {
                    // The comparison is on text: a DBNull parent gives an empty string, so a root
                    // value of "" picks rows with no parent.
                    if (dataRow.Table.Columns.Contains(TreeView.ParentMember) && dataRow[TreeView.ParentMember].ToString() == TreeView.SelfRelationRootValue)
                    {
                        //Get root node
                        this.AddChildNodesToParent(dataRow, TreeView.Root);                   
                    }
                }
                this.TreeView.ResumeLayout();
            }         
        }
        /// <summary>
        /// Get the child source for parent node
        /// </summary>
        /// <param name="parentNode">Parent node</param>
        /// <param name="source">Data source of treeview</param>
        internal void GetChildSource(TreeNodeAdv parentNode, object source)
        {
            // Only nodes bound to a DataRow can get a child source.
            DataRow row = parentNode.Data as DataRow;
            if (row != null)
            {
                // This is an exact match of ParentMember against this row's ChildMember. For a
                // string column it becomes a LIKE filter with wildcards escaped; otherwise an "="
                // filter, e.g. "[ParentId] = '5'" for ChildMember value 5.
                DataView view = this.PopulateDataViewWithMatches(row[TreeView.ChildMember].ToString(), source as DataView, TreeView.ParentMember, true);
                if (view.Count > 0)
                {
                    // Both fields hold the same view: AddChildNodes tests the first and iterates
                    // the second.
                    parentNode.ChildDataSource = view;
                    parentNode.childDataView = view;
                    // The expand button is shown so the user can open the node and trigger
                    // AddChildNodes.
                    parentNode.PlusMinus.Visible = true;
                }
                else
                {
                    if (parentNode.ChildDataSource != null)
                    {
                        // A node whose rows no longer have children loses any earlier child view.
                        parentNode.ChildDataSource = null;
                    }
                }
            }
        }
        /// <summary>
        /// Add child nodes to parent node
        /// </summary>
        /// <param name="parentNode">Parent node that child nodes are going to be added</param>
        internal override void AddChildNodes(TreeNodeAdv parentNode)
        {
            this.TreeView.SuspendLayout();
            // Nodes already present are removed unless ChildNodeAdded is set, so the view's rows
            // replace them instead of being added twice.
            if (parentNode.ChildNodeAdded == false && parentNode.Nodes.Count > 0)
                parentNode.Nodes.Clear();            
            if (parentNode.ChildDataSource is DataView)
            {
                foreach (DataRowView childDataRow in parentNode.childDataView)
                {                    
                    // Each child node is added without its own children; those need their own
                    // GetChildSource call.
                    this.AddChildNodesToParent(childDataRow.Row, parentNode);
                }
            }
            this.TreeView.ResumeLayout();
        }
        /// <summary>
        /// Add child nodes to parent node
        /// </summary>
        /// <param name="dataRow">DataRow to add child node</param>
        /// <param name="parentNode">parent node that child nodes are going to be added</param>
        internal void AddChildNodesToParent(DataRow dataRow, TreeNodeAdv parentNode)
        {
            // Builds one node from a row. Text comes from DisplayMember when that column exists.
            TreeNodeAdv childNode = new TreeNodeAdv();
            if (dataRow.Table.Columns.Contains(TreeView.DisplayMember))
            {
                childNode.Text = dataRow[TreeView.DisplayMember].ToString();
            }
            // Checked is set only when the value is a real Boolean, so DBNull cells leave the
            // default.
            if (dataRow.Table.Columns.Contains(TreeView.CheckedMember) && dataRow[TreeView.CheckedMember].GetType() == typeof(Boolean))
            {
                childNode.Checked = (Boolean)dataRow[TreeView.CheckedMember];
            }
            // The row reference is what GetChildSource, the Update methods and FindNodeFromDataRow
            // read back.
            childNode.Data = dataRow;
            if (TreeView.HasColumns)
            {
                foreach (TreeColumnAdv treeColumn in TreeView.Columns)
                {
                    // One sub item is added per tree column whose header text names a table
                    // column, in column order; the DisplayMember column is skipped because it is
                    // already the node text.
                    if (dataRow.Table.Columns.Contains(treeColumn.Text) && treeColumn.Text != TreeView.DisplayMember)
                    {
                        TreeNodeAdvSubItem subItem = new TreeNodeAdvSubItem(dataRow[treeColumn.Text].ToString());
                        childNode.SubItems.Add(subItem);
                    }
                }
            }
            parentNode.Nodes.Add(childNode);
        }
        /// <summary>
        /// Update Data based on node
        /// </summary>
        /// <param name="node">TreeNodeAdv</param>
        /// <param name="dataRow">Data row</param>
        internal void UpdateDataSourceBasedOnNode(TreeNodeAdv node, DataRow dataRow)
        {
            // Copies node edits into the row, and only while the tree's current view is of this
            // type.
            if (dataRow != null && TreeView.View is DataTableSelfRelationalCollectionView)
            {
                // Because of the else-if, one call writes either the text or the checked state: if
                // both differ, only the text is stored.
                if (dataRow.Table.Columns.Contains(TreeView.DisplayMember) && node.Text != dataRow[TreeView.DisplayMember].ToString())
                {
                    dataRow[TreeView.DisplayMember] = node.Text;
                }
                else if (dataRow.Table.Columns.Contains(TreeView.CheckedMember) && dataRow[TreeView.CheckedMember].GetType() == typeof(Boolean) && node.Checked != (Boolean)dataRow[TreeView.CheckedMember])
                {
                    dataRow[TreeView.CheckedMember] = node.Checked;
                }
                node.Data = dataRow;
            }
        }
        /// <summary>
        /// Update the data source member value
        /// </summary>
        /// <param name="TreeView">The tree view</param>
        /// <param name="node">The tree node adv</param>
        internal void UpdateDataSourceMemberValue(MultiColumnTreeView TreeView, TreeNodeAdv node)
        {
            // The reverse of UpdateDataSourceBasedOnNode: row values are copied onto the node,
            // with the same text-before-checked priority.
            DataRow dataRow = node.Data as DataRow;
            if (dataRow != null && TreeView.View is DataTableSelfRelationalCollectionView)
            {
                if (dataRow.Table.Columns.Contains(TreeView.DisplayMember) && node.Text != dataRow[TreeView.DisplayMember].ToString())
                {
                    node.Text = dataRow[TreeView.DisplayMember].ToString();
                }
                else if (dataRow.Table.Columns.Contains(TreeView.CheckedMember) && dataRow[TreeView.CheckedMember].GetType() == typeof(Boolean) && node.Checked != (Boolean)dataRow[TreeView.CheckedMember])
                {
                    node.Checked = (Boolean)(node.Data as DataRow)[TreeView.CheckedMember];
                }
            }
        }       
        /// <summary>
        /// Find the node from data Row
        /// </summary>
        /// <param name="Nodes">Tree Node</param>
        /// <param name="dataRow">The data row</param>
        /// <param name="isfounded">bool value - is founded</param>
        /// <param name="matchedNode">Matched TreeNodeAdv</param>
        internal void FindNodeFromDataRow(TreeNodeAdvCollection Nodes, DataRow dataRow, ref bool isfounded, ref TreeNodeAdv matchedNode)
        {
            // Depth-first search; the shared isfounded flag stops every recursion level once a
            // match is set.
            if (isfounded)
                return;
            foreach(TreeNodeAdv node in Nodes)
            {
                if (isfounded)
                    return;
                DataRow curDataRow=node.Data as DataRow;
                if (node.Nodes.Count > 0)
                {
                    // DataRow does not override Equals, so this matches the same row instance, not
                    // equal values.
                    if(curDataRow.Equals(dataRow))
                    {
                        matchedNode=node;
                        isfounded=true;
                        return;
                    }
                    // The node itself is tested before its subtree, so a parent is found before
                    // any of its children.
                    this.FindNodeFromDataRow(node.Nodes, dataRow, ref isfounded, ref matchedNode);
                    if (isfounded)
                        return;
                }
                else
                {
                    if (curDataRow.Equals(dataRow))
                    {
                        matchedNode = node;
                        isfounded = true;
                        return;
                    }
                    else
                    {
                        isfounded = false;
                    }
                }
            }            
        }
        #endregion
    }
}
