using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// What a node holds when its tree is bound to a data source: the item it stands for, its value
    /// and checked state, the source of its children (loaded when it is first expanded) and the texts
    /// of its other columns.
    /// </summary>
    public partial class TreeNodeAdv
    {
        #region Fields

        private object data;
        private string nodeValue;
        private bool isChecked;
        private bool showPlusMinus = true;
        private readonly TreeNodeAdvSubItemCollection subItems = new TreeNodeAdvSubItemCollection();

        /// <summary>
        /// The expand glyph of a node whose children are not loaded yet.
        /// </summary>
        internal readonly PlusMinusInfo plusMinus = new PlusMinusInfo();

        /// <summary>
        /// The child rows of a node bound to a table, as a view over the child table.
        /// </summary>
        internal DataView childDataView;

        /// <summary>
        /// The child items of a node bound to a list of objects.
        /// </summary>
        internal IList childSource;

        /// <summary>
        /// True once the node was refreshed from its item; cleared when the item changes.
        /// </summary>
        internal bool isDataChanged;

        /// <summary>
        /// True once the view asked for the node's child source.
        /// </summary>
        internal bool childSourceQueried;

        #endregion

        #region Properties

        /// <summary>
        /// The bound item the node stands for (a DataRow or a list item), or any object the
        /// program keeps with the node.
        /// </summary>
        [Browsable(false)]
        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// The value of the node (the ValueMember of its item when bound).
        /// </summary>
        [DefaultValue(null)]
        public string Value
        {
            get { return nodeValue; }
            set { nodeValue = value; }
        }

        /// <summary>
        /// Whether the node is checked. A change is written back to the bound item.
        /// </summary>
        [DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                TreeViewAdv tree = TreeView;
                if (tree != null)
                {
                    tree.OnNodeCheckedChanged(this);
                }
                Refresh();
            }
        }

        /// <summary>
        /// Whether the node may show its expand glyph.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowPlusMinus
        {
            get { return showPlusMinus; }
            set
            {
                showPlusMinus = value;
                Refresh();
            }
        }

        /// <summary>
        /// The expand glyph shown before the children of a bound node are loaded.
        /// </summary>
        [Browsable(false)]
        public PlusMinusInfo PlusMinus
        {
            get { return plusMinus; }
        }

        /// <summary>
        /// The source of the node's children, taken when the node is first expanded; null when it
        /// has none.
        /// </summary>
        [Browsable(false)]
        public object ChildDataSource { get; set; }

        /// <summary>
        /// True once the children of the <see cref="ChildDataSource"/> were added.
        /// </summary>
        [Browsable(false)]
        public bool ChildNodeAdded { get; set; }

        /// <summary>
        /// The texts the node shows in the columns after the first one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeNodeAdvSubItemCollection SubItems
        {
            get { return subItems; }
        }

        /// <summary>
        /// True while the node has children, or children not loaded yet.
        /// </summary>
        internal bool HasChildren
        {
            get { return nodes.Count > 0 || (showPlusMinus && plusMinus.Visible && !ChildNodeAdded); }
        }

        #endregion

        /// <summary>
        /// The expand glyph of a node.
        /// </summary>
        public class PlusMinusInfo
        {
            /// <summary>
            /// Whether the glyph is shown although no child node was added yet.
            /// </summary>
            public bool Visible { get; set; }
        }
    }

    /// <summary>
    /// A text a node shows in one column of a multi-column tree.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeNodeAdvSubItem
    {
        public TreeNodeAdvSubItem()
        {
        }

        public TreeNodeAdvSubItem(string text)
        {
            Text = text;
        }

        /// <summary>
        /// The text shown.
        /// </summary>
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// The column texts of a node, the first for the second column.
    /// </summary>
    public class TreeNodeAdvSubItemCollection : CollectionBase
    {
        public TreeNodeAdvSubItem this[int index]
        {
            get { return (TreeNodeAdvSubItem)List[index]; }
        }

        public int Add(TreeNodeAdvSubItem item)
        {
            return List.Add(item);
        }
    }
}
