using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The tree bound to a data source. A table (DataTable or DataView) is shown through
    /// <see cref="DataRelations"/> when it has any (each level the rows of the next table that share
    /// the key of their parent row), else through <see cref="ParentMember"/> and
    /// <see cref="ChildMember"/> when both are set (a row is the child of the row whose ChildMember
    /// value its ParentMember column holds; rows whose ParentMember is
    /// <see cref="SelfRelationRootValue"/> are the top nodes), else as a flat list. A list of objects
    /// is shown through the backslash-separated property paths of ChildMember and DisplayMember.
    /// Children are added when their parent is first expanded; a change of the checked state of a
    /// node is written back to its row, and a change of a row updates its node.
    /// </summary>
    public partial class TreeViewAdv
    {
        #region Fields

        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private string checkedMember = string.Empty;
        private string parentMember = string.Empty;
        private string childMember = string.Empty;
        private string selfRelationRootValue = string.Empty;
        private bool interactiveCheckBoxes;
        private readonly DataRelationCollection dataRelations = new DataRelationCollection();
        private readonly List<IBindingList> notifyingLists = new List<IBindingList>();
        private DataSourceCollectionViewBase view;
        private bool updatingFromSource;

        #endregion

        #region Properties

        /// <summary>
        /// The bound data: a DataTable, a DataView, an IListSource or an IList of objects; null
        /// unbinds the tree (its nodes stay).
        /// </summary>
        [Category("Data"), DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshBinding();
            }
        }

        /// <summary>
        /// The column or property (a backslash-separated path, one segment a level, for objects)
        /// the node texts come from.
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; }
        }

        /// <summary>
        /// The column the node values come from.
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; }
        }

        /// <summary>
        /// The boolean column the checked states come from.
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string CheckedMember
        {
            get { return checkedMember; }
            set { checkedMember = value ?? string.Empty; }
        }

        /// <summary>
        /// The column that names a row's parent (self-relational tables), or the key column of the
        /// top table (nested tables).
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string ParentMember
        {
            get { return parentMember; }
            set { parentMember = value ?? string.Empty; }
        }

        /// <summary>
        /// The column that identifies a row to its children (self-relational tables), or the
        /// backslash-separated path of the child lists (objects).
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string ChildMember
        {
            get { return childMember; }
            set { childMember = value ?? string.Empty; }
        }

        /// <summary>
        /// The ParentMember text of the top rows of a self-relational table.
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string SelfRelationRootValue
        {
            get { return selfRelationRootValue; }
            set { selfRelationRootValue = value ?? string.Empty; }
        }

        /// <summary>
        /// Whether checking a node checks its children (those there and those added later).
        /// </summary>
        [Category("Behavior"), DefaultValue(false)]
        public bool InteractiveCheckBoxes
        {
            get { return interactiveCheckBoxes; }
            set { interactiveCheckBoxes = value; }
        }

        /// <summary>
        /// The levels of a tree bound to nested tables.
        /// </summary>
        [Category("Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataRelationCollection DataRelations
        {
            get { return dataRelations; }
        }

        /// <summary>
        /// The view that builds the nodes of the bound data, or null while unbound.
        /// </summary>
        internal DataSourceCollectionViewBase View
        {
            get { return view; }
        }

        #endregion

        #region Binding

        /// <summary>
        /// Builds the nodes of the data source again.
        /// </summary>
        public virtual void RefreshBinding()
        {
            foreach (IBindingList list in notifyingLists)
            {
                list.ListChanged -= OnBoundListChanged;
            }
            notifyingLists.Clear();
            view = null;
            if (dataSource == null)
            {
                return;
            }
            Nodes.Clear();
            object source = GetSourceList(dataSource);
            if (source is DataView)
            {
                AddNotifyListeners((IList)source);
                if (dataRelations.Count == 0 && parentMember.Length > 0 && childMember.Length > 0)
                {
                    view = new DataTableSelfRelationalCollectionView(this, source);
                }
                else
                {
                    view = new DataTableNestedCollectionView(this, source);
                }
            }
            else if (source is IList)
            {
                view = new ObjectRelationalDataBindingView(this, source);
            }
            OnNodesChanged();
        }

        /// <summary>
        /// The list behind a data source: the default view of a table, the list of an IListSource,
        /// else the source itself.
        /// </summary>
        internal object GetSourceList(object source)
        {
            DataTable table = source as DataTable;
            if (table != null)
            {
                return table.DefaultView;
            }
            IListSource listSource = source as IListSource;
            if (listSource != null && !(source is DataView))
            {
                return listSource.GetList();
            }
            return source;
        }

        /// <summary>
        /// The rows of the child table of a relation.
        /// </summary>
        internal object GetSourceList(DataRelation relation)
        {
            return relation == null ? null : GetSourceList(relation.DataSource);
        }

        /// <summary>
        /// Listens to the changes of a bound list: a changed row updates its node, other changes
        /// build the nodes again.
        /// </summary>
        internal void AddNotifyListeners(IList list)
        {
            IBindingList bindingList = list as IBindingList;
            if (bindingList != null && bindingList.SupportsChangeNotification && !notifyingLists.Contains(bindingList))
            {
                bindingList.ListChanged += OnBoundListChanged;
                notifyingLists.Add(bindingList);
            }
        }

        private void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (updatingFromSource)
            {
                return;
            }
            DataView dataView = sender as DataView;
            if (e.ListChangedType == ListChangedType.ItemChanged && dataView != null)
            {
                if (e.NewIndex >= 0 && e.NewIndex < dataView.Count)
                {
                    UpdateNodeFromRow(dataView[e.NewIndex].Row);
                }
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemAdded ||
                e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemMoved ||
                e.ListChangedType == ListChangedType.Reset)
            {
                RefreshBinding();
            }
        }

        /// <summary>
        /// Shows the changed values of a row in its node.
        /// </summary>
        private void UpdateNodeFromRow(DataRow row)
        {
            bool found = false;
            TreeNodeAdv node = null;
            DataTableSelfRelationalCollectionView selfView = view as DataTableSelfRelationalCollectionView;
            DataTableNestedCollectionView nestedView = view as DataTableNestedCollectionView;
            if (selfView != null)
            {
                selfView.FindNodeFromDataRow(Nodes, row, ref found, ref node);
            }
            else if (nestedView != null)
            {
                nestedView.FindNodeFromDataRow(Nodes, row, ref found, ref node);
            }
            if (node == null)
            {
                return;
            }
            updatingFromSource = true;
            try
            {
                node.isDataChanged = false;
                if (selfView != null)
                {
                    selfView.UpdateDataSourceMemberValue(this, node);
                }
                else
                {
                    nestedView.UpdateDataSourceMemberValue(this, node);
                }
            }
            finally
            {
                updatingFromSource = false;
            }
        }

        /// <summary>
        /// Asks the view, once, whether the node has children to load.
        /// </summary>
        private void EnsureChildSource(TreeNodeAdv node)
        {
            if (view == null || node.childSourceQueried || node.Data == null || node == root)
            {
                return;
            }
            node.childSourceQueried = true;
            if (view is DataTableSelfRelationalCollectionView)
            {
                ((DataTableSelfRelationalCollectionView)view).GetChildSource(node, GetSourceList(dataSource));
            }
            else if (view is DataTableNestedCollectionView)
            {
                ((DataTableNestedCollectionView)view).GetChildSource(node, node.Data as DataRow, dataRelations[node.Level - 1]);
            }
            else if (view is ObjectRelationalDataBindingView)
            {
                ((ObjectRelationalDataBindingView)view).GetChildSource(node);
            }
        }

        /// <summary>
        /// Whether the node has children or children to load: it shows the expand glyph.
        /// </summary>
        internal bool NodeHasChildren(TreeNodeAdv node)
        {
            EnsureChildSource(node);
            return node.HasChildren;
        }

        /// <summary>
        /// Adds the children of a bound node the first time it is expanded.
        /// </summary>
        private void LoadChildNodes(TreeNodeAdv node)
        {
            EnsureChildSource(node);
            if (view == null || node.ChildDataSource == null || node.ChildNodeAdded)
            {
                return;
            }
            if (view is ObjectRelationalDataBindingView && node.childSource == null)
            {
                return;
            }
            view.AddChildNodes(node);
            node.ChildNodeAdded = true;
        }

        /// <summary>
        /// Called by a node when its checked state changed: the state is written back to its row or
        /// item, and with <see cref="InteractiveCheckBoxes"/> passed on to its children.
        /// </summary>
        internal void OnNodeCheckedChanged(TreeNodeAdv node)
        {
            if (!updatingFromSource && node.Data != null)
            {
                updatingFromSource = true;
                try
                {
                    if (view is DataTableSelfRelationalCollectionView)
                    {
                        ((DataTableSelfRelationalCollectionView)view).UpdateDataSourceBasedOnNode(node, node.Data as DataRow);
                    }
                    else if (view is DataTableNestedCollectionView)
                    {
                        ((DataTableNestedCollectionView)view).UpdateDataSourceBasedOnNode(node, node.Data as DataRow);
                    }
                }
                finally
                {
                    updatingFromSource = false;
                }
            }
            if (interactiveCheckBoxes)
            {
                foreach (TreeNodeAdv child in node.Nodes.nodeList)
                {
                    child.Checked = node.Checked;
                }
            }
        }

        #endregion
    }
}
