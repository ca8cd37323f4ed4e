/*
 * Builds and keeps in step the nodes of a TreeViewAdv from DataTable rows. Root nodes come from
 * the rows of the bound view's table, and deeper nodes come from filtered DataViews chosen through
 * the tree's DataRelations, which are indexed by node level. Level 1 nodes read their display,
 * value and checked columns from the tree's own member names, while deeper nodes read them from
 * the relation for their level. Edits move one field at a time, either from a node into its row or
 * from the row into the node. Each node keeps its row in Data, and that is what lets a node be
 * found again from a row.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Keeps no state of its own; everything it reads or changes goes through the TreeView
    /// property, so TreeView must be set before any other member is used.
    /// </summary>
    internal class DataTableNestedCollectionView : DataSourceCollectionViewBase
    {
        /// <summary>
        /// Leaves TreeView unassigned, so the caller must set it before SetSourceList or
        /// AddChildNodes runs.
        /// </summary>
        public DataTableNestedCollectionView()
        {
        }
        public DataTableNestedCollectionView(TreeViewAdv treeViewAdv, object source)
        {
            // TreeView has to be assigned before SetSourceList, because loading the rows reads
            // member names from it and adds nodes to it.
            this.TreeView = treeViewAdv;
            this.SetSourceList(source);
        }
        /// <summary>
        /// Every row of the view's underlying table is enumerated, so the view's row filter and
        /// sort order do not apply to the root level; a deleted row, whose values can no longer be
        /// read, is skipped. Layout is suspended so the nodes are added as one batch.
        /// </summary>
        internal override void SetSourceList(object source)
        {
            if (source != null)
            {
                this.TreeView.SuspendLayout();
                {
                    // The source must be a DataView; anything else makes the as-cast yield null,
                    // and reading Table then throws.
                    foreach (DataRow dataRow in (source as DataView).Table.Rows)
                    {
                        if (dataRow.RowState != DataRowState.Deleted)
                        {
                            this.AddNodesToTreeViewAdv(dataRow);
                        }
                    }
                }
                this.TreeView.ResumeLayout();
            }
        }
        internal override void AddChildNodes(TreeNodeAdv parentNode)
        {
            // Root nodes are level 1, so a root's children use relation 0. A parent at level 3
            // uses relation 2.
            var parentIndex = (parentNode.Level - 1);
            var relation = this.TreeView.DataRelations[parentIndex];
            var childList = this.TreeView.GetSourceList(relation);
            this.TreeView.SuspendLayout();
            // Children are added only after GetChildSource has stored a matching DataView. When no
            // matches were found, ChildDataSource is null and the node gets no children.
            if (parentNode.ChildDataSource is DataView)
            {
                foreach (DataRowView dr in parentNode.childDataView)
                {
                    this.AddChildNodesToParent(dr.Row, parentNode, relation);
                }
            }
            this.TreeView.ResumeLayout();
        }
        /// <summary>
        /// A row becomes a root node only when its table has the tree's ParentMember column;
        /// otherwise the row is silently skipped. The value is stored as text, and Data keeps the
        /// row itself for later lookups and write-backs.
        /// </summary>
        internal void AddNodesToTreeViewAdv(DataRow row)
        {
            if (row.Table.Columns.Contains(this.TreeView.ParentMember))
            {
                TreeNodeAdv node = new TreeNodeAdv();
                if (row.Table.Columns.Contains(this.TreeView.DisplayMember))
                {
                    node.Text = row[this.TreeView.DisplayMember].ToString();
                }
                // Checking the cell's runtime type first means a DBNull or non-bool cell leaves
                // the node at its default checked state instead of failing on the cast.
                if (row.Table.Columns.Contains(this.TreeView.CheckedMember) && row[this.TreeView.CheckedMember].GetType() == typeof(bool))
                {
                    node.Checked = (bool)row[this.TreeView.CheckedMember];
                }
                if (row.Table.Columns.Contains(this.TreeView.ValueMember))
                {
                    node.Value = row[this.TreeView.ValueMember].ToString();
                }
                node.Data = row;
                this.TreeView.Nodes.Add(node);
            }
        }
        /// <summary>
        /// Unlike root nodes, child nodes need no ParentMember column; their column names come from
        /// the relation rather than from the tree.
        /// </summary>
        internal void AddChildNodesToParent(DataRow dataRow, TreeNodeAdv parentNode, DataRelation relation)
        {
            TreeNodeAdv node = new TreeNodeAdv();
            if (dataRow.Table.Columns.Contains(relation.DisplayMember))
            {
                node.Text = dataRow[relation.DisplayMember].ToString();
            }
            if (dataRow.Table.Columns.Contains(relation.CheckedMember) && dataRow[relation.CheckedMember].GetType() == typeof(bool))
            {
                node.Checked = (bool)dataRow[relation.CheckedMember];
            }
            if (dataRow.Table.Columns.Contains(relation.ValueMember))
            {
                node.Value = dataRow[relation.ValueMember].ToString();
            }
            // When check boxes are interactive, a checked parent forces the child to checked,
            // overriding the row's value. An unchecked parent leaves the row's own value in place.
            if (parentNode.Checked && this.TreeView.InteractiveCheckBoxes)
            {
                node.Checked = true;
            }
            node.Data = dataRow;
            parentNode.Nodes.Add(node);
        }
        internal void GetChildSource(TreeNodeAdv parentNode, DataRow dataRow, DataRelation relation)
        {
            // The relation must be one of the tree's DataRelations; if it is not, the index is -1
            // and nothing on the node changes.
            object childList = this.TreeView.GetSourceList(relation);
            var relationIndex = this.TreeView.DataRelations.IndexOf(relation);
            if (dataRow != null && relationIndex >= 0)
            {
                string parentMember = null;
                parentMember = this.TreeView.DataRelations[relationIndex].ParentMember.ToString();
                if (dataRow.Table.Columns.Contains(parentMember))
                {
                    // The parent row's value in the relation's ParentMember column, taken as text,
                    // is matched against the child list to produce the child view.
                    DataView childView = PopulateDataViewWithMatches(dataRow[parentMember].ToString(), childList as DataView, parentMember, true);
                    if (childView.Count > 0)
                    {
                        // ChildDataSource and childDataView are set to the same view, because
                        // AddChildNodes tests the first and enumerates the second.
                        parentNode.ChildDataSource = childView;
                        parentNode.childDataView = childView;
                        parentNode.plusMinus.Visible = true;
                    }
                    else if (parentNode.ChildDataSource != null || parentNode.Nodes.Count > 0)
                    {
                        // The children and the expander are cleared only when the node had a child
                        // source or children before. A node that never had children is left as it
                        // is.
                        parentNode.Nodes.Clear();
                        parentNode.ShowPlusMinus = false;
                        parentNode.ChildDataSource = null;
                    }
                }
            }
        }
        internal void UpdateDataSourceBasedOnNode(TreeNodeAdv node, DataRow dataRow)
        {
            // Copies at most one field per call from the node into its row, in the order text,
            // value, checked. For example, if both the text and the check state differ, only the
            // text is written on this call.
            if (dataRow != null && this.TreeView.View is DataTableNestedCollectionView)
            {
                if (node.Level == 1)
                {
                    if (dataRow.Table.Columns.Contains(this.TreeView.DisplayMember) && node.Text != dataRow[this.TreeView.DisplayMember].ToString())
                    {
                        dataRow[this.TreeView.DisplayMember] = node.Text;
                    }
                    else if (dataRow.Table.Columns.Contains(this.TreeView.ValueMember) && node.Value != dataRow[this.TreeView.ValueMember].ToString())
                    {
                        dataRow[this.TreeView.ValueMember] = node.Value;
                    }
                    else if (dataRow.Table.Columns.Contains(this.TreeView.CheckedMember) && dataRow[this.TreeView.CheckedMember].GetType() == typeof(bool)
                        && node.Checked != (bool)dataRow[this.TreeView.CheckedMember])
                    {
                        dataRow[this.TreeView.CheckedMember] = node.Checked;
                    }
                }
                else if (node.Level > 1 && this.TreeView.DataRelations[node.Level - 2] != null && dataRow != null)
                {
                    DataRelation relation = (this.TreeView.DataRelations[node.Level - 2]);
                    if (dataRow.Table.Columns.Contains(relation.DisplayMember) && node.Text != dataRow[relation.DisplayMember].ToString())
                    {
                        dataRow[relation.DisplayMember] = node.Text;
                    }
                    else if (dataRow.Table.Columns.Contains(relation.ValueMember) && node.Value != dataRow[relation.ValueMember].ToString()
                        && relation.ValueMember != relation.DisplayMember)
                    {
                        dataRow[relation.ValueMember] = node.Value;
                    }
                    else if (dataRow.Table.Columns.Contains(relation.CheckedMember) && dataRow[relation.CheckedMember].GetType() == typeof(bool) && node.Checked != (bool)dataRow[relation.CheckedMember])
                    {
                        dataRow[relation.CheckedMember] = node.Checked;
                    }
                }
                // Reassigns the same row that was just edited, so Data keeps pointing at it.
                node.Data = dataRow;
            }
        }
        internal void UpdateDataSourceMemberValue(TreeViewAdv TreeView, TreeNodeAdv node)
        {
            // Once a call sets isDataChanged, later calls do nothing while the flag stays true.
            // The flag is set even when Data is not a DataRow.
            if (!node.isDataChanged)
            {
                // The view check uses this.TreeView, but the member names below come from the
                // TreeView parameter, which hides the property inside this method.
                if ((node.Data is DataRow) && (this.TreeView.View is DataTableNestedCollectionView))
                {
                    if (node.Level == 1)
                    {
                        // Mirrors UpdateDataSourceBasedOnNode in the other direction: only the
                        // first differing field, in the order text, value, checked, is copied from
                        // the row into the node.
                        if ((node.Data as DataRow).Table.Columns.Contains(TreeView.DisplayMember) && node.Text != (node.Data as DataRow)[TreeView.DisplayMember].ToString())
                        {
                            node.Text = (node.Data as DataRow)[TreeView.DisplayMember].ToString();
                        }
                        else if ((node.Data as DataRow).Table.Columns.Contains(TreeView.ValueMember) && node.Value != (node.Data as DataRow)[TreeView.ValueMember].ToString())
                        {
                            node.Value = (node.Data as DataRow)[TreeView.ValueMember].ToString();
                        }
                        else if ((node.Data as DataRow).Table.Columns.Contains(TreeView.CheckedMember) && (node.Data as DataRow)[TreeView.CheckedMember].GetType() == typeof(bool)
                            && node.Checked != (bool)(node.Data as DataRow)[TreeView.CheckedMember])
                        {
                            node.Checked = (bool)(node.Data as DataRow)[TreeView.CheckedMember];
                        }
                    }
                    else if (node.Level > 1 && TreeView.DataRelations[node.Level - 2] != null && node.Data is DataRow)
                    {
                        DataRelation relation = (TreeView.DataRelations[node.Level - 2]);
                        var source = node.Data as DataRow;
                        if (source.Table.Columns.Contains(relation.DisplayMember) && node.Text != source[relation.DisplayMember].ToString())
                        {
                            node.Text = source[relation.DisplayMember].ToString();
                        }
                        else if (source.Table.Columns.Contains(relation.ValueMember) && node.Value != source[relation.ValueMember].ToString())
                        {
                            node.Value = source[relation.ValueMember].ToString();
                        }
                        else if (source.Table.Columns.Contains(relation.CheckedMember) && source[relation.CheckedMember].GetType() == typeof(bool) && node.Checked != (bool)source[relation.CheckedMember])
                        {
                            node.Checked = (bool)source[relation.CheckedMember];
                        }
                    }
                }
                node.isDataChanged = true;
            }            
        }
        /// <summary>
        /// Searches depth-first and checks a node before its descendants, so the first node in tree
        /// order whose Data equals the row wins. Every node visited must have Data set, because
        /// Equals is called on it.
        /// </summary>
        internal void FindNodeFromDataRow(TreeNodeAdvCollection Nodes, DataRow dataRow, ref bool isfounded, ref TreeNodeAdv matchedNode)
        {
            // The ref flag lets recursive calls stop every outer loop as soon as one branch finds
            // a match.
            if (isfounded)
            {
                return;
            }
            foreach (TreeNodeAdv node in Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    if (node.Data.Equals(dataRow))
                    {
                        matchedNode = node;
                        isfounded = true;
                        return;
                    }
                    // Descends only into nodes that already have children; nodes whose children
                    // were never loaded are compared but not searched below.
                    FindNodeFromDataRow(node.Nodes, dataRow, ref isfounded, ref matchedNode);
                    if (isfounded)
                    {
                        return;
                    }
                }
                else
                {
                    if (isfounded)
                    {
                        return;
                    }
                    if (node.Data.Equals(dataRow))
                    {
                        matchedNode = node;
                        isfounded = true;
                        return;
                    }

                }
            }
        }
    }
}
